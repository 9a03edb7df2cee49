/*
 * Drives the calibration video overlay with two coroutines started together. One switches to the
 * FOV adjust view with only a close button, plays the video from the start, reveals the video
 * planes and disables SL_HUD. The other waits 32.5 s and then tears the overlay down. Closing
 * early stops both by name and runs a faster teardown. Each teardown shows the reference cylinder,
 * fades the background camera to black, reverses the video tween, replays the hide tween, stops
 * and rewinds the video, restores the FOV adjust and back buttons, then fades back in.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;



public class SL_control_calib_instructions : MonoBehaviour {

	//CALIBRATION VIDEO
		public GameObject SL_calibration_video_plane;
		public GameObject SL_hide_video_plane;

	//MAIN MENU
		public GameObject SL_back_button;

	//FAQ/FOV
		public GameObject SL_canvas_FOV_adjust;
		public GameObject SL_canvas_recording;
		public GameObject SL_canvas_ready_to_record;

		public GameObject SL_FOV_adjust_main_buttons;
		public GameObject SL_FOV_adjust_close_button;
		public GameObject SL_FOV_adjust_back_button;

		//Cylinder
		public GameObject REF_cylinder;
		
		//BG Camera
		public GameObject BG_Camera;
	

	//Calibration video
	public MediaPlayerCtrl scrMedia_calibration_video;



// REGULAR STUFF	
	void Start () {		
	}

	/// <summary>
	/// Starts playback and the 32.5 s end timer together; a close cancels what of them is still pending.
	/// </summary>
	public void SL_start_calibration_video() {

		// Both coroutines are started by string name, which is what lets StopCoroutine with the
		// same strings cancel them.
		StartCoroutine("SL_start_calibration_video_coroutine");
		StartCoroutine("stop_calibration_video_when_completed");




	}	


	private IEnumerator SL_start_calibration_video_coroutine() {



		//disable TextMeshPro timer and intructions
		BroadcastMessage ("SL_disable_timer");	

	    BroadcastMessage ("SL_disable_instructions");


	    SL_canvas_ready_to_record.SetActive(false);
	    SL_canvas_FOV_adjust.SetActive(true);

	    SL_FOV_adjust_main_buttons.SetActive(false);
	    SL_FOV_adjust_close_button.SetActive(true);
	    SL_FOV_adjust_back_button.SetActive(false);	



		// play video
		scrMedia_calibration_video.SeekTo(0);
		scrMedia_calibration_video.Play();

        // Playback is already running for 0.25 s before the video plane appears.
        yield return new WaitForSeconds(.25f);


		//toggle video plane




		SL_calibration_video_plane.SetActive(true);


		SL_hide_video_plane.SetActive(true);
        //Animation
        yield return new WaitForSeconds(.002f);

        // If close is pressed before this point, the coroutine is stopped mid-wait, so this tween
        // and the HUD disable below never run.
        DOTween.PlayForward("dot_calib_video");



		//disable HUD
		gameObject.GetComponent<SL_HUD>().enabled = false;



	}



//CLOSE by button clicked
public void SL_stop_calibration_video() {

    // Stopping a coroutine that has already finished has no effect, so close can be pressed at any
    // moment.
    StopCoroutine ("SL_start_calibration_video_coroutine");
    StopCoroutine ("stop_calibration_video_when_completed");
    StartCoroutine ("stop_calibration_video_when_user_click_on_close");

}



	private IEnumerator stop_calibration_video_when_completed() {

		yield return new WaitForSeconds(32.5f);


		REF_cylinder.SetActive(true);		

	    BG_Camera.BroadcastMessage("FADE_TO_BLACK");

	    DOTween.PlayBackwards("dot_calib_video");	    
	    // Rewinding with its delay lets dot_hide_video play from the start on every teardown, even
	    // after an earlier run finished it.
	    DOTween.Rewind("dot_hide_video", includeDelay: true);
	    DOTween.PlayForward("dot_hide_video");



        // The video keeps playing under the fade until this 0.7 s wait ends; the close path waits
        // only 0.05 s.
        yield return new WaitForSeconds(.7f);



		scrMedia_calibration_video.SeekTo(0);
		scrMedia_calibration_video.Stop();
		SL_hide_video_plane.SetActive(false);
		SL_calibration_video_plane.SetActive(false);


	  // Swaps the close button back out for the main and back buttons of the FOV adjust view.
	  SL_canvas_FOV_adjust.SetActive(true);
	  SL_FOV_adjust_main_buttons.SetActive(true);
	  SL_FOV_adjust_close_button.SetActive(false);
	  SL_FOV_adjust_back_button.SetActive(true);

	  SL_back_button.SetActive(true);

	  BG_Camera.BroadcastMessage("FADE_FROM_BLACK");
	}


	private IEnumerator stop_calibration_video_when_user_click_on_close() {

		REF_cylinder.SetActive(true);		

	    BG_Camera.BroadcastMessage("FADE_TO_BLACK");

	    DOTween.PlayBackwards("dot_calib_video");	    
	    DOTween.Rewind("dot_hide_video", includeDelay: true);
	    DOTween.PlayForward("dot_hide_video");



        yield return new WaitForSeconds(.05f);



		scrMedia_calibration_video.SeekTo(0);
		scrMedia_calibration_video.Stop();


		SL_hide_video_plane.SetActive(false);
		SL_calibration_video_plane.SetActive(false);


		SL_canvas_FOV_adjust.SetActive(true);

		SL_FOV_adjust_main_buttons.SetActive(true);
	  	SL_FOV_adjust_close_button.SetActive(false);
	  	SL_FOV_adjust_back_button.SetActive(true);

	  	SL_back_button.SetActive(true);


		BG_Camera.BroadcastMessage("FADE_FROM_BLACK");

	}




	// Update is called once per frame
	void Update () {


	}

}
