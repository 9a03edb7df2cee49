/*
 * Handles the shop's back action. SL_back_is_clicked starts a coroutine by name, which clears the
 * homemade-dialogue, prerecording and FOV-adjust flags in persistent_info and marks the shop as
 * just exited. It also shows the logo with its progress frame hidden and plays DOT_TFC_LOGO_ON.
 * After 0.65 s it loads the master scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Vuforia;
using DG.Tweening;


public class SL_click_back_in_shop : MonoBehaviour {

	//hent infoscript
	private SL_persistent_stuff reference;

	//Back to camera on TFC logo
	public GameObject SL_TFC_LOGO;
	public GameObject SL_TFC_LOGO_progress_frame;


	void Start () {		

		Debug.Log ("OKOK 1");
	    reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

		Debug.Log ("OKOK 2");
	}


	public void SL_back_is_clicked() {

		Debug.Log ("OKOK 3");
		StartCoroutine ("SL_back_is_clicked_coroutine");
		Debug.Log ("OKOK 4");
	}

	public IEnumerator SL_back_is_clicked_coroutine() {

		//Back to camera on TFC logo
		Debug.Log ("OKOK 5");

	    reference.SL_homemade_dialogue_active = false;

	    SL_TFC_LOGO.SetActive (true);
	    SL_TFC_LOGO_progress_frame.SetActive (false);
	    DOTween.PlayForward ("DOT_TFC_LOGO_ON");

	    Debug.Log ("OKOK 6");


        reference.SL_RPK_prerecording_done = false;
        reference.SL_just_exited_from_shop = true;
        reference.SL_user_is_adjusting_FOV = false;

        // The wait gives the logo tween time on screen before the scene load replaces everything.
        yield return new WaitForSeconds (.65f);


	    Debug.Log ("OKOK 7");

        SceneManager.LoadScene ("master");
}

}
