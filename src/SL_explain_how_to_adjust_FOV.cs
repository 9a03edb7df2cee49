/*
 * Drives the field-of-view calibration flow. An explanatory native message leads to the FOV canvas
 * and back button with the HUD switched off, and finishing restores the HUD, marks the FOV as
 * saved and reloads the master scene. Fades and FOV storage are requested by BroadcastMessage,
 * which reaches this object and its children.
 */
using UnityEngine;
using System.Collections;

public class SL_explain_how_to_adjust_FOV : MonoBehaviour {	

	private SL_persistent_stuff reference;

	public GameObject SL_canvas_FOV_adjust;

	public GameObject SL_back_button;

	public GameObject SL_canvas_recording;

	public GameObject SL_canvas_ready_to_record;

	// Use this for initialization
	void Start () {
		
		// Every handler below reads this reference, so Start must run before any of them is
		// called.
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

		SL_back_button.SetActive(false);

		SL_canvas_FOV_adjust.SetActive(false);

	}

	public Texture2D back_button_texture;
	public Texture2D back_button_texture_clicked;


	void  OnMessageClose_show_video() {
		Debug.Log("OK button pressed");
		BroadcastMessage("FADE_FROM_GREY")	; 

		SL_back_button.SetActive(true);

		SL_canvas_FOV_adjust.SetActive(true);

		// The HUD stays off while the FOV canvas is up and is turned back on in
		// DONE_ADJUSTING_FOV.
		GetComponent<SL_HUD>().enabled = false;
	}
	void  OnMessageClose_thanks_for_helping_calibrate() {
		Debug.Log("OK button pressed");
		BroadcastMessage("FADE_FROM_GREY")	; 
		BroadcastMessage("STORE_FOV_LOCALLY")	; 

		// Only test builds unlock all in-app purchases through this PlayerPrefs key.
		if (reference.SL_this_is_private_test_version == true) {
			PlayerPrefs.SetInt("SL_unlock_all_IAP" , 1); 
		}

		reference.SL_user_is_adjusting_FOV = false;
		StartCoroutine("Delayed_Load_Masterscene");
	}


	public void UNPARENT () {
		BroadcastMessage("UNPARENT_A"); 
	}
	
	
	public void DONE_ADJUSTING_FOV () {
		reference.SL_homemade_dialogue_active = false;
		GetComponent<SL_HUD>().enabled = true;
		SL_canvas_ready_to_record.SetActive(true);

		reference.SL_user_is_adjusting_FOV = false;
		reference.SL_user_has_saved_FOV = true;

		// Public release builds skip the thank-you message and go straight to storing the FOV and
		// reloading. Other builds grey the screen, show the message and run the same handler when
		// it closes.
		if (reference.SL_this_is_public_release_version == true) {
			OnMessageClose_thanks_for_helping_calibrate(); 
		}

		if (reference.SL_this_is_public_release_version == false) {
			MobileNativeMessage message4 = new MobileNativeMessage ("Thanks for helping with that!", "For a limited time, all In-App Purchases will be unlocked on your device");
			BroadcastMessage("FADE_TO_GREY"); 
			message4.OnComplete += OnMessageClose_thanks_for_helping_calibrate; 
		}

	}

public void EXPLAIN_HOW_TO_ADJUST_FOV () {

	if (reference.SL_user_is_adjusting_FOV == true) {
		MobileNativeMessage message4 = new MobileNativeMessage ("About to calibrate the app", "Is this dialogue box really necessary ? Maybe just explain how to calibrate the app in a video...");
		BroadcastMessage("SL_disable_timer"); 
		BroadcastMessage("SL_disable_instructions"); 

		BroadcastMessage("FADE_TO_GREY")	; 
		message4.OnComplete += OnMessageClose_show_video; 

	}
}
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator Delayed_Load_Masterscene () {
		BroadcastMessage("FADE_TO_BLACK")	; 
		// The wait gives the fade to black time to run before the master scene replaces this one.
		yield return new WaitForSeconds(0.61f);
		reference.SL_RPK_prerecording_done = false;
		Application.LoadLevel("master");
	}
}
