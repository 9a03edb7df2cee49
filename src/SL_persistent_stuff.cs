/*
 * Holds app-wide settings, purchase flags, device tuning values and counters in public fields.
 * Other scripts reach them by finding the GameObject named "persistent_info" and reading or
 * writing the fields directly. Start keeps the object across scene loads and overwrites many
 * inspector defaults with fixed values. It also restores volume, password, suggested speed
 * multiplier and a launch count from PlayerPrefs. SL_recognize_device writes some of the same
 * fields in its own Start, such as smoothing time and volume, so the final value depends on which
 * Start runs last.
 */
using UnityEngine;

public class SL_persistent_stuff : MonoBehaviour {
	public bool SL_RPK;
	public bool SL_RPK_and_EP;
	public bool SL_SHOPPING_AVAILABLE;
	public int frameIndicator;
	public int Indicator;
	public int index;
	
	public bool SL_use_dreamlo;
	

	/// <summary>
	/// These inspector values are replaced in Start on every launch: warmup 1, prerecord 0.5, and a
	/// countdown of 4 rather than the 3 shown here.
	/// </summary>
	public float SL_RPK_warmup_time = 1f;
	public float SL_RPK_record_time;
	public float SL_prerecord_time = 0.5f;
	public float SL_testfloat = 0.25f;
	public float SL_smoothing_multiplier = 1f;
	public int SL_countdownInt = 3;
	public bool SL_screenshots;
	public bool SL_flash;
	public bool SL_screenshots_minus_particles;
	public string SL_DEVICE;
	public string SL_DEVICE_MODEL;
	public string SL_current_animation;
	public bool SL_remove_watermark_purchased;
	public bool SL_remove_end_screen_purchased;
	public bool SL_remove_ads_all_purchased;
	public bool SL_save_recording_purchased;
	public bool SL_ads;
	public int SL_number_of_recordings;
	public int SL_number_of_ads_shown;
	public int SL_number_of_rating_requests_shown;
	public int SL_rating_request_shown_in_this_session;
	public int SL_calibration_request_shown_in_this_session;
	public bool SL_1st_run_done;
	public bool SL_enable_1st_fade_in;
	public bool SL_user_forced_to_store;
	public bool SL_measure_lense;
	
	/// <summary>
	/// Start sets this false on every launch and reads no stored purchase for it.
	/// </summary>
	public bool SL_fairies_purchased = true;
	public bool SL_ipad;
	public bool SL_done_checking_what_device;
	public bool SL_user_is_adjusting_FOV;
	public bool SL_user_has_saved_FOV;
	public bool SL_FOV_is_known = true;
	public float SL_fieldOfView;
	public bool SL_app_should_suggest_calibrating;
	public float SL_Screenheight;
	public float SL_Screenwidth;
	
	public float SL_aspect_multiplier = 1f;
	public bool SL_app_should_play_audio;
	public float SL_volume = .5f;
	public float SL_volume_max = .5f;
	public float SL_volume_off;

	public bool SL_device_is_weak;
	public bool SL_device_can_rpk;
	public string SL_last_error = string.Empty;
	public bool SL_currently_playing;
	public bool SL_rec_button_has_been_pressed;
	public bool SL_save_to_camera_roll;
	public bool SL_explain_how_to_stop = true;

	public bool SL_RPK_prerecording_done;

	public bool SL_just_exited_from_shop;
	public bool SL_1st_shop_nag;
	public bool SL_1st_shop_nag_has_just_been_shown;
	
	public bool SL_currently_explaining_how_to_stop;
	public int SL_film_roll_clicked_on;
	public int SL_film_roll_shown;
	public bool SL_dont_explain_ios_settings_again;
	public int SL_app_has_run;
	
	public float SL_speed_multiplier = 1f;
	public float SL_slowest_measured_FPS;
	public float SL_suggested_speed_multiplier = 1f;
	public float SL_smoothing_time = 0.01f;
	public float SL_delay_escape_time_android_a = 0.1f;
	public float SL_delay_escape_time_android_b = 0.125f;
	public float SL_delay_escape_time;
	
	public bool SL_device_is_running_ios;
	public bool SL_device_is_running_android;

	public bool SL_homemade_dialogue_active;
	public bool SL_record_in_slomo;
	public bool SL_GUI_is_set_to_record_in_slomo;
	
	public string SL_DateTime;
	public bool SL_this_android_device_has_JUST_been_speed_tested;
	public bool SL_this_android_device_has_been_speed_tested;
	
	public bool SL_pretend_to_not_know_FOV_of_device;
	public bool SL_currently_saving;
	public bool SL_currently_loading_a_fairy;
	
	public bool SL_this_is_public_release_version;
	public bool SL_this_is_public_test_version;
	public bool SL_this_is_private_test_version;
	
	
	
	public string Text;
	public string Password;
	public bool Password_has_been_saved;
	public bool Password_has_been_entered;
	
	void Start () {
		
		// Volume falls back to 0.015 when nothing is saved. A saved "SL_volume" replaces both the
		// current level and SL_volume_max, so the maximum equals the saved level.
		SL_volume = 0.015f;
		SL_volume_max = 0.015f;
		SL_volume_off = 0f;
		
		if (PlayerPrefs.HasKey("SL_volume")) {
			SL_volume = PlayerPrefs.GetFloat("SL_volume");
			SL_volume_max = SL_volume;
		}
		
		SL_homemade_dialogue_active = false;
		Debug.Log("Time is: ");
		Debug.Log(System.DateTime.UtcNow.ToString("yyyyMMddHHmmss"));
		Debug.Log("XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
		
		// Keeps this GameObject, and so every value held here, alive across later
		// SceneManager.LoadScene calls.
		DontDestroyOnLoad(transform.gameObject);
		Debug.Log("SETTING PURCHASED STUFF TO FALSE!!!");
		SL_currently_playing = false;
		SL_ipad = false;
		
		SL_1st_run_done = false;
		SL_enable_1st_fade_in = false;
		// Purchase flags are reset on each launch, not restored from PlayerPrefs; only
		// SL_save_recording_purchased is forced true further down.
		SL_remove_watermark_purchased = false;
		SL_remove_end_screen_purchased = false;
		SL_remove_ads_all_purchased = false;
		SL_ads = true;
		SL_number_of_recordings = 0;
		SL_number_of_ads_shown = 0;
		SL_number_of_rating_requests_shown = 0;
		SL_user_forced_to_store = false;
		
		SL_RPK_warmup_time = 1f;
		SL_prerecord_time = 0.5f;
		SL_countdownInt = 4;
		SL_pretend_to_not_know_FOV_of_device = false;
		
		SL_this_is_public_release_version = true;
		SL_this_is_public_test_version = false;
		
		SL_app_should_play_audio = false;
		SL_use_dreamlo = false;
		SL_this_is_private_test_version = false;

		SL_app_should_suggest_calibrating = false;
		// The flag was just set false, so this always marks the calibration request as already
		// shown for the session.
		if (!SL_app_should_suggest_calibrating) {
			SL_calibration_request_shown_in_this_session = 1;
		}

		SL_smoothing_time = 0.075f;

		// Platform is fixed, not detected: Android true, iOS false.
		SL_device_is_running_ios = false;
		SL_device_is_running_android = true;
		SL_SHOPPING_AVAILABLE = true;
		
		SL_aspect_multiplier = 1.1f;
		
		
		SL_save_to_camera_roll = true;
		SL_save_recording_purchased = true;
		SL_fairies_purchased = false;
		
		
		SL_speed_multiplier = 1f;

		// A saved password is loaded and flagged as saved; Password_has_been_entered is left
		// untouched.
		if (PlayerPrefs.HasKey("SL_password")) {
			Password = PlayerPrefs.GetString("SL_password");
			Password_has_been_saved = true;
		}
		// A stored suggested speed multiplier marks the device as already speed tested.
		if (PlayerPrefs.HasKey("SL_suggested_speed_multiplier")) {
			SL_suggested_speed_multiplier = PlayerPrefs.GetFloat("SL_suggested_speed_multiplier");
			SL_this_android_device_has_been_speed_tested = true;
		}
		
		
		// On later launches the stored count is read, incremented and saved, e.g. 3 becomes 4.
		// When the key is absent the block below runs instead, writing 1 and also storing
		// SL_explain_how_to_stop as 1. The two checks cannot both run, and on that first launch
		// the SL_app_has_run field itself stays 0.
		if (PlayerPrefs.HasKey("SL_app_has_run")) {
			SL_app_has_run = PlayerPrefs.GetInt("SL_app_has_run");
			SL_app_has_run++;
			PlayerPrefs.SetInt("SL_app_has_run",SL_app_has_run);
		}

		if (!PlayerPrefs.HasKey("SL_app_has_run")) {
			PlayerPrefs.SetInt("SL_app_has_run",1);
			PlayerPrefs.SetInt("SL_explain_how_to_stop",1);
			Debug.Log("APPPPPP HAS RUN ");
			Debug.Log(SL_app_has_run);
			Debug.Log(" TIMES.........");

		}
		
	}
}
