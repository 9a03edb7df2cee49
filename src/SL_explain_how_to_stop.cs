/*
 * Shows a native two-button dialog about tapping to stop recording, except while the user is
 * adjusting the FOV, and greys the screen until it closes.
 */
using UnityEngine;

public class SL_explain_how_to_stop : MonoBehaviour {


	private SL_persistent_stuff reference;

	// Use this for initialization
	void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
	}
	
	public void OnDialogClose(MNDialogResult result) {
        //parse result
		switch(result) {
		case MNDialogResult.YES:
			Debug.Log("Yes button pressed");
			BroadcastMessage("FADE_FROM_GREY")	; 
			reference.SL_currently_explaining_how_to_stop = false;

			break;
		// Both buttons fade back and clear the explaining flag. No also stores 0 under
		// SL_explain_how_to_stop and saves PlayerPrefs at once, so the choice is written right
		// away.
		case MNDialogResult.NO:
			Debug.Log("No button pressed");
			BroadcastMessage("FADE_FROM_GREY")	; 
			PlayerPrefs.SetInt("SL_explain_how_to_stop" , 0); 
			PlayerPrefs.Save(); 
			reference.SL_currently_explaining_how_to_stop = false;

			break;
		}
	}	

	public void EXPLAIN_HOW_TO_STOP	() {
		if (reference.SL_user_is_adjusting_FOV == false) {

			MobileNativeDialog dialog =    new MobileNativeDialog(
				"Tap anywhere", 
				"to stop the recording", 
				"OK", 
				"Don't explain again");
			BroadcastMessage("FADE_TO_GREY")	; 
			dialog.OnComplete +=  OnDialogClose;


		}
		
	}



	// Update is called once per frame
	void Update () {
		
	}
}
