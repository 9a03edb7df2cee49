/*
 * Deactivates its own game object at start unless the shared persistent_info object has screenshot
 * mode turned on.
 */
using UnityEngine;

public class SL_disable_if_not_screenshot : MonoBehaviour {

	private SL_persistent_stuff reference;

	// Use this for initialization
	void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

		if (reference.SL_screenshots == false) {
			this.gameObject.SetActive(false);
		}
	}
}
