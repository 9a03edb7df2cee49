// ATTACH TO CAMERA
// MOVES +++

using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Reloads "master" after the app resumes from a pause, unless the shared settings say an animation
/// is playing.
/// </summary>
public class SL_return_to_app_master :  MonoBehaviour
{
	
	
	public bool SL_app_has_just_returned_from_pause;
	public bool SL_1st_run;
	public bool SL_paused;
	
	
	public GameObject SL_videoplane_fly;
	public GameObject SL_videoplane_coin;
	public GameObject SL_videoplane_escape;
	public GameObject SL_videoplane_SoMe;
	
	public GameObject SL_still_plane_fly;
	public GameObject SL_still_plane_coin;
	public GameObject SL_still_plane_escape;
	public GameObject SL_still_plane_SoMe;
	
	public GameObject SL_BG_videoplane;
	
	public MediaPlayerCtrl scrMedia_fly;
	public MediaPlayerCtrl scrMedia_coin;
	public MediaPlayerCtrl scrMedia_escape;
	public MediaPlayerCtrl scrMedia_SoMe;

	public bool SL_focus = true;
	private SL_persistent_stuff reference;
	
	void Start()
	{
		reference = GameObject.Find ("persistent_info").GetComponent<SL_persistent_stuff>();
		
		SL_1st_run = true;
	}
	//////////////////
	void Update()
	{
		// SL_1st_run is cleared on any frame where SL_paused is true. The next frame with it false
		// handles the return once and sets SL_1st_run again, so the block does not repeat every
		// frame.
		if (SL_paused) {
			SL_1st_run = false;
		}
		if (!SL_paused && !SL_1st_run) {
			SL_app_has_just_returned_from_pause = true;
			if (reference.SL_1st_run_done && !reference.SL_currently_playing) {
				
				StartCoroutine("SL_RETURN");
				
			}
			
			SL_1st_run = true;
			
			
			SL_app_has_just_returned_from_pause = false;
			
		}
	}
	
	
	///////////////
	void OnApplicationPause(bool pauseStatus) {
		SL_paused = pauseStatus;
		
		// Fires on every pause change, in addition to the guarded call in Update, but not while an
		// animation is playing, nor before Start has found reference.
		if (reference != null && !reference.SL_currently_playing)
			StartCoroutine("SL_RETURN");

	}
	
	IEnumerator SL_RETURN(){
		// After 0.05 s the recording count and prerecording flag are reset on the persistent
		// object, so the reset survives the reload of "master".
		yield return new WaitForSeconds(0.05f);
		reference.SL_number_of_recordings = 0;
		reference.SL_RPK_prerecording_done = false;
		SceneManager.LoadScene("master");
	}
	
	
	
	void OnApplicationFocus(bool focusStatus) {
		SL_focus = focusStatus;
	}
	
	
	/// <summary>
	/// Loads "1st", then leaves the flags idle: SL_1st_run true and
	/// SL_app_has_just_returned_from_pause false.
	/// </summary>
	public void SL_refresh_android_because_pause() {
		SceneManager.LoadScene("1st");
		
		SL_app_has_just_returned_from_pause = true;
		SL_1st_run = true;
		SL_app_has_just_returned_from_pause = false;
	}
	
}
