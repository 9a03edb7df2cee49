/*
 * Runs the same back sequence as the shop version, triggered from a canvas button. The coroutine
 * resets the dialogue, prerecording and FOV flags in persistent_info, sets the just-exited flag,
 * shows the logo without its progress frame, plays the logo tween and loads master after 0.65 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Vuforia;
using DG.Tweening;


public class SL_click_back_on_canvas : MonoBehaviour {

	//hent infoscript
	private SL_persistent_stuff reference;

	public GameObject SL_canvas_recording;
	public GameObject SL_canvas_ready_to_record;

	//Back to camera on TFC logo
	public GameObject SL_TFC_LOGO;
	public GameObject SL_TFC_LOGO_progress_frame;

	void Start () {

	    reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
	}

	public void SL_back_is_clicked() {
		// The coroutine is started by string name, so StopCoroutine with the same string on this
		// component can cancel it before the load.
		StartCoroutine ("SL_back_is_clicked_coroutine");
	}

	public IEnumerator SL_back_is_clicked_coroutine() {

		//Back to camera on TFC logo

	    reference.SL_homemade_dialogue_active = false;

	    SL_TFC_LOGO.SetActive (true);
	    SL_TFC_LOGO_progress_frame.SetActive (false);
	    DOTween.PlayForward ("DOT_TFC_LOGO_ON");

        reference.SL_RPK_prerecording_done = false;
        reference.SL_just_exited_from_shop = true;
        reference.SL_user_is_adjusting_FOV = false;


        yield return new WaitForSeconds (.65f);

        SceneManager.LoadScene ("master");
}
}
