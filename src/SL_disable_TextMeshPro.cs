/*
 * At start, disables the Canvas on this object when either SL_RPK or SL_measure_lense is set in
 * persistent_info, so the canvas stays enabled only when both are false.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Vuforia;

public class SL_disable_TextMeshPro : MonoBehaviour {

	//hent infoscript
	private SL_persistent_stuff reference;

	// Use this for initialization
	void Start () {

		//hent infoscript
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

		if (reference.SL_RPK == true) {

			gameObject.GetComponent<Canvas> ().enabled = false;
		}



		if (reference.SL_measure_lense == true) {

			gameObject.GetComponent<Canvas> ().enabled = false;
		}


	}

}
