using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Vuforia;

/// <summary>
/// Only looks up the persistent info object.
/// </summary>
public class SL_disable_RPK : MonoBehaviour {

	//hent infoscript
	private SL_persistent_stuff reference;

	// Use this for initialization
	void Start () {

		//hent infoscript
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

	}

}
