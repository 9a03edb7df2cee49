/*
 * Deactivates its own game object at start when the persistent_info object reports that screenshot
 * mode is on.
 */
using UnityEngine;

public class SL_disable_if_screenshot : MonoBehaviour {

	private SL_persistent_stuff reference;

	// Use this for initialization
	void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

		if (reference.SL_screenshots == true) {
			this.gameObject.SetActive(false);
		}
	}
}
