/*
 * Loads a saved field of view into the shared SL_persistent_stuff component, applies it to the
 * cameras, and decides after short delays whether to broadcast a request for the calibration
 * dialogue. The dialogue's YES answer starts calibration mode and its NO answer stores an opt-out
 * in PlayerPrefs. The increment and decrement methods step the shared value by one between 20 and
 * 45 and notify parent objects so the fairy's scaling follows. PlayerPrefs key
 * "SL_user_adjusted_POV" holds the stored value, and its presence alone suppresses the prompt.
 */
using UnityEngine;
using System.Collections;

public class SL_FOV_adjust : MonoBehaviour {
	
		public Camera cam;
		public Camera vuf_cam;
		
		public GameObject REF_calibration_scaler;
		public GameObject REF_cylinder;
		public GameObject REF_fairy;
		
		public GameObject SL_dialogue_calibration_canvas;
		public GameObject SL_dialogue_calibration_text;
		public GameObject recording_start_Button;
		public GameObject recording_start_Button_greyed;
	
		private bool SL_user_wants_to_adjust_FOV = false;
	
		private SL_persistent_stuff reference;
	
	
	// Use this for initialization
	void Start () {
			
			// Every other method reads and writes the field of view through this shared component,
			// so it must be found before anything else runs.
			reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
			
			cam = GameObject.Find("Main Camera").GetComponent<Camera>();
			vuf_cam = GameObject.Find("Camera").GetComponent<Camera>();
			
			// Runs before the copies below so a stored value replaces the shared one; with no
			// stored key the shared value is applied unchanged.
			READ_LOCAL_FOV();
			Camera.main.fieldOfView = reference.SL_fieldOfView;
			cam.fieldOfView = reference.SL_fieldOfView;
		
		StartCoroutine("SL_Check_if_the_user_should_be_asked_to_calibrate");
	}
	
	
	IEnumerator SL_Check_if_the_user_should_be_asked_to_calibrate() {
		
		// Delays the flag checks by 0.02 seconds instead of running them inside Start.
		yield return new WaitForSeconds(0.02f);
			
		// This branch applies when the device FOV is not known; the branch below covers the
		// pretend case and skips the known-FOV test. Both need no prompt yet this session, nothing
		// playing or recording, no stored FOV and no opt-out.
		if (reference.SL_pretend_to_not_know_FOV_of_device == false && reference.SL_user_is_adjusting_FOV == false && reference.SL_calibration_request_shown_in_this_session < 1
				&& reference.SL_currently_playing == false && reference.SL_rec_button_has_been_pressed == false && reference.SL_FOV_is_known == false 
				&& PlayerPrefs.HasKey("SL_user_adjusted_POV") == false && PlayerPrefs.HasKey("SL_user_clicked_on_does_not_want_to_be_reminded_to_calibrate") == false)
				{
					
					// Prompts when a password is saved and entered, or when none is saved; a saved
					// but unentered password gets no prompt.
					if (reference.Password_has_been_saved == true && reference.Password_has_been_entered == true)
					{
						
						// Yielding on the nested coroutine makes the check below wait until the
						// ask has finished.
						yield return StartCoroutine( Ask_if_user_wants_to_adjust_FOV() );
						
					}
					
					if (reference.Password_has_been_saved == false) {
						
						yield return StartCoroutine( Ask_if_user_wants_to_adjust_FOV() );
						
					}
					
				}
		
			
			
			if (reference.SL_pretend_to_not_know_FOV_of_device == true && reference.SL_user_is_adjusting_FOV == false && reference.SL_calibration_request_shown_in_this_session < 1
				&& reference.SL_currently_playing == false && reference.SL_rec_button_has_been_pressed == false
				&& PlayerPrefs.HasKey("SL_user_adjusted_POV") == false && PlayerPrefs.HasKey("SL_user_clicked_on_does_not_want_to_be_reminded_to_calibrate") == false)
				{
					
					if (reference.Password_has_been_saved == true && reference.Password_has_been_entered == true)
					{
						
						yield return StartCoroutine( Ask_if_user_wants_to_adjust_FOV() );
						
					}
					
					if (reference.Password_has_been_saved == false) {
						
						yield return StartCoroutine( Ask_if_user_wants_to_adjust_FOV() );
						
					}
					
				}
			
			
		// Once the user has calibrated or opted out, the dialogue is hidden and its active flag
		// cleared.
		if (PlayerPrefs.HasKey("SL_user_adjusted_POV") == true || PlayerPrefs.HasKey("SL_user_clicked_on_does_not_want_to_be_reminded_to_calibrate") == true)
		{
			
			SL_dialogue_calibration_canvas.SetActive(false);
			SL_dialogue_calibration_text.SetActive(false);
			reference.SL_homemade_dialogue_active = false;
			
		}
			
			
			
	}
	
	
	public void SL_FOV_inc () {
	
	// Caps at 45: from 44 one call gives 45, and later calls keep 45 but still reapply it and
	// notify.
	if (reference.SL_fieldOfView < 45) {
	reference.SL_fieldOfView = reference.SL_fieldOfView + 1;
	}
	
	cam.fieldOfView = reference.SL_fieldOfView;
	
	SendMessageUpwards("BROADCASTER_UpdateScalingOfFairy");
	
	}
	
	public void SL_FOV_dec () {
		
		// Floor is 20, mirroring the cap in SL_FOV_inc.
		if (reference.SL_fieldOfView > 20) {
		reference.SL_fieldOfView = reference.SL_fieldOfView - 1;
		}
	
	cam.fieldOfView = reference.SL_fieldOfView;
		
	SendMessageUpwards("BROADCASTER_UpdateScalingOfFairy");
	}
	
	
	/// <summary>
	/// Results other than YES and NO do nothing.
	/// </summary>
	void OnDialogClose(MNDialogResult result)
    {
        switch(result) {
            case MNDialogResult.YES:
                Debug.Log("Yes button pressed");
                SL_USER_DECIDED_TO_ADJUST_FOV();
                break;
            case MNDialogResult.NO:
                Debug.Log("No button pressed");
				SL_user_wants_to_adjust_FOV = false;
				// This key makes both prompt branches skip on later runs.
				PlayerPrefs.SetInt("SL_user_clicked_on_does_not_want_to_be_reminded_to_calibrate",1);
                break;
            }
    }
	
	
	
	
	void OnGUI() {
			
			// The readout appears only while adjusting in the private test version; its click
			// result is ignored.
			if (reference.SL_user_is_adjusting_FOV == true && reference.SL_this_is_private_test_version == true) {
				
			GUI.Button(new Rect(Screen.width/2,Screen.height/8, Screen.width/8,Screen.height/8),"FOV IS\n"+reference.SL_fieldOfView);
			}
			
			
		}
	
	
	
	public void SL_USER_DECIDED_TO_ADJUST_FOV () {
	
	SL_user_wants_to_adjust_FOV = true;
	reference.SL_user_is_adjusting_FOV = true;
	
	SL_dialogue_calibration_canvas.SetActive(false);
	SL_dialogue_calibration_text.SetActive(false);
	
	// Flyby is switched on and the fairy hidden before rescaling and starting the calibration
	// video.
	BroadcastMessage("SL_switch_to_flyby");
	REF_fairy.SetActive(false);
	
	REF_calibration_scaler.BroadcastMessage("UpdateScalingOfFairy");
	
	// enter calibration video scene
	BroadcastMessage("SL_start_calibration_video");
	
	}
	
	
	/// <summary>
	/// The key's existence, not its value, is what stops the calibration prompt.
	/// </summary>
	public void STORE_FOV_LOCALLY () {
			PlayerPrefs.SetFloat("SL_user_adjusted_POV", reference.SL_fieldOfView);
	}
	
	public void READ_LOCAL_FOV () {
			
			if (PlayerPrefs.HasKey("SL_user_adjusted_POV")) {
			reference.SL_fieldOfView = PlayerPrefs.GetFloat("SL_user_adjusted_POV");
			}
	}
	
	
	
	IEnumerator Ask_if_user_wants_to_adjust_FOV() {
		
		
		yield return new WaitForSeconds(1.75f);
		
		// Rechecked after the 1.75-second wait, since playback may have started meanwhile.
		if (reference.SL_currently_playing == false && reference.SL_app_should_suggest_calibrating == true) {
		BroadcastMessage("SL_show_calibration_dialogue");
		}
		
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
