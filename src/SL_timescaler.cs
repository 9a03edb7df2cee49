/*
 * Controls the fairy's play speed through Time.timeScale, using multipliers kept on the persistent
 * settings object. The slow-motion switches only choose the multiplier and volume. PLAY_FAIRY
 * applies the multiplier, and STOP_FAIRY restores normal speed and, after a speed test, stores the
 * suggested multiplier in PlayerPrefs.
 */
using UnityEngine;

public class SL_timescaler : MonoBehaviour {

	private SL_persistent_stuff reference;

    public GameObject SL_VirtualCamera, SL_Camera_viewfinder;

    void Start(){
        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
    }

	public void PLAY_FAIRY() {
		Time.timeScale = (1.0f * reference.SL_speed_multiplier);
		// Scaling fixedDeltaTime with timeScale keeps physics at 50 steps per real second. At
		// multiplier 0.5, the step becomes 0.01.
		Time.fixedDeltaTime = 0.02F * Time.timeScale;

		// At multiplier 0.5 the target frame rate is 15; at 1 it is 30.
		Application.targetFrameRate = Mathf.RoundToInt(30.0f * reference.SL_speed_multiplier);

	}

    public void STOP_FAIRY(){
        Time.timeScale = 1;
        Time.fixedDeltaTime = 0.02F * Time.timeScale;
        // The just-tested flag is cleared after saving, so the result is written, and uploaded,
        // once per test.
        if (reference.SL_this_android_device_has_JUST_been_speed_tested) {
			PlayerPrefs.SetFloat ("SL_suggested_speed_multiplier", reference.SL_suggested_speed_multiplier);
			if (reference.SL_use_dreamlo) {
				BroadcastMessage ("SL_upload_performance");
			}
			reference.SL_this_android_device_has_JUST_been_speed_tested = false;
		}
	}

    /// <summary>
    /// Asks the viewfinder object and its children to sample the frame rate, but only when this
    /// device has not yet been speed tested.
    /// </summary>
    public void Begin() {
	    if (reference.SL_this_android_device_has_been_speed_tested == false) {
		    SL_Camera_viewfinder.BroadcastMessage ("SL_call_sample_FPS");
		}
	}

    public void RECORD_IN_SLOMO_ON()
    {
        reference.SL_speed_multiplier = reference.SL_suggested_speed_multiplier;
    }

    public void RECORD_IN_SLOMO_OFF(){
		reference.SL_speed_multiplier = 1;
	}

    /// <summary>
    /// Sets the multiplier and mutes the volume but does not change Time.timeScale; that waits
    /// until PLAY_FAIRY is called.
    /// </summary>
    public void SWITCH_TO_SLOMO()
    {
        reference.SL_record_in_slomo = true;
        reference.SL_GUI_is_set_to_record_in_slomo = true;
        reference.SL_speed_multiplier = reference.SL_suggested_speed_multiplier;
        reference.SL_volume = reference.SL_volume_off;
    }

    public void SWITCH_TO_SLOMO_OFF()
    {
        reference.SL_volume = reference.SL_volume_max;
        reference.SL_speed_multiplier = 1;
        reference.SL_record_in_slomo = false;
        reference.SL_GUI_is_set_to_record_in_slomo = false;
    }

    void Update () {
		
	}
}
