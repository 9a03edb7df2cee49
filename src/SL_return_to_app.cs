// ATTACH TO CAMERA
// MOVES +++

using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Reloads the "1st" scene when the app comes back from a pause.
/// </summary>
public class SL_return_to_app :  MonoBehaviour
{

	
	public bool SL_app_has_just_returned_from_pause;
	public bool SL_1st_run;
	public bool SL_paused;

	public bool SL_focus = true;
	private SL_persistent_stuff reference;

	void Start()
	{
		reference = GameObject.Find ("persistent_info").GetComponent<SL_persistent_stuff>();

		// SL_1st_run blocks the reload until a pause has actually been seen.
		SL_1st_run = true;
	}
	//////////////////
	void Update()
	{
		if (SL_paused) {
			SL_1st_run = false;
		}
		if (!SL_paused && !SL_1st_run) {
			SL_app_has_just_returned_from_pause = true;
		
			
			// Both branches load "1st", so the reload depends only on SL_RPK_and_EP.
			if (!reference.SL_RPK_and_EP) {
				if (reference.SL_1st_run_done) {
				SceneManager.LoadScene("1st");
				}
			}

			if (!reference.SL_RPK_and_EP) {
				if (!reference.SL_1st_run_done) {
				SceneManager.LoadScene("1st");
				}
			}
			
			
			SL_1st_run = true;
			SL_app_has_just_returned_from_pause = false;
		}
	}
	
	///////////////
	void OnApplicationPause(bool pauseStatus) {
	SL_paused = pauseStatus;
	// Runs on both pause and resume, so "1st" is loaded after 0.15 s either way, alongside the
	// reload in Update and under its SL_RPK_and_EP guard; not before Start has found reference.
	if (reference != null && !reference.SL_RPK_and_EP)
		StartCoroutine("SL_RETURN");
	}
	
	
	void OnApplicationFocus(bool focusStatus) {
		SL_focus = focusStatus;
	}
	/////////

		IEnumerator SL_RETURN(){
		reference.Password_has_been_entered = false;
		reference.SL_number_of_recordings = 0;
		reference.SL_RPK_prerecording_done = false;
		reference.SL_homemade_dialogue_active = false;

		// The session flags are cleared before the delay, so they are already reset when the scene
		// loads.
		yield return new WaitForSeconds(0.15f);
 		reference.Password_has_been_entered = false;
		SceneManager.LoadScene("1st");
	}
	
	
}
