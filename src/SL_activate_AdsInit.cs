/*
 * Every frame, hides the AdsInit object while the space key is held and shows it again otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;



public class SL_activate_AdsInit : MonoBehaviour {

	public GameObject AdsInit;


	// Update is called once per frame
	void Update () {

		
	    if (Input.GetKey(KeyCode.Space))
	    {
	        AdsInit.SetActive(false);
	    }
	    else {

	        AdsInit.SetActive(true);
		}
	}
}
