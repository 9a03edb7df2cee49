/*
 * Matches the device model string and writes display size, field of view, smoothing, delay timings
 * and capability flags into the shared settings object named "persistent_info". Start writes a
 * generic default set first. It then runs a series of if-blocks, each matching the model by exact
 * name or ordinal prefix and overwriting that whole set. The blocks are not else-linked, so when
 * two match, the later one's values win. The done flag is raised only after every block has been
 * checked.
 */
using UnityEngine;

public class SL_recognize_device : MonoBehaviour {



	
	
	public float SL_Screenheight;
	public float SL_Screenwidth;
	public float SL_screenAspect;

	private SL_persistent_stuff reference;
	
	void Start () {
		// Width and height go to landscape order, so the aspect is at most 1; e.g. a 1080x1920
		// portrait screen becomes 1920x1080 with aspect 1080/1920 = 0.5625.
		SL_Screenwidth = Screen.width;
		SL_Screenheight = Screen.height;
		
		
		if (SL_Screenwidth < SL_Screenheight) {
			SL_Screenwidth = Screen.height;
			SL_Screenheight = Screen.width;
		}
		SL_screenAspect = (SL_Screenheight/SL_Screenwidth);

		reference = GameObject.Find ("persistent_info").GetComponent<SL_persistent_stuff>();

		
		// Defaults for any model that no block below recognises, written first so an unmatched
		// device still gets a full set.
		reference.SL_fieldOfView = 37.11f;
		reference.SL_Screenwidth = SL_Screenwidth;
		reference.SL_Screenheight = SL_Screenheight;
		
		
		
		// Every block compares against this string with case-sensitive ordinal matching, so a
		// model must match in spelling and case exactly.
		reference.SL_DEVICE_MODEL = SystemInfo.deviceModel;
		reference.SL_DEVICE = "AndroidUnknown";
		reference.SL_fieldOfView = 37.11f;

		//IPAD TRACKING IS DECIDED IN Start ON PERSISTENT INFO OBJECT
		reference.SL_ipad = false;
		
		reference.SL_device_is_weak  = false;
		reference.SL_smoothing_time = 0.055f;
		reference.SL_smoothing_multiplier = 1.8f;
		reference.SL_delay_escape_time_android_a = 0.1f;
		reference.SL_delay_escape_time_android_b = 0.075f;
		
		reference.SL_device_can_rpk = true;
		// Every branch, defaults included, sets SL_FOV_is_known false, overriding its inspector
		// default of true; SL_device_can_rpk is true in all of them.
		reference.SL_FOV_is_known = false;
		
		
		// Prefix block covering every model string that starts with this text. It is the only
		// block that touches volume, raising the level and its maximum to 0.75, and only when
		// PlayerPrefs has no "SL_volume".
		if (reference.SL_DEVICE_MODEL.StartsWith("Sony", System.StringComparison.Ordinal)) {
			reference.SL_DEVICE = "Sony";
			reference.SL_fieldOfView = 45.11f;
			//IPAD TRACKING IS DECIDED IN Start ON PERSISTENT INFO OBJECT
			reference.SL_ipad = false;
			reference.SL_device_is_weak  = true;
			reference.SL_smoothing_time = 0.075f;
			reference.SL_smoothing_multiplier = 1.8f;
			//CHECKED 24 SEPTEMBER
			reference.SL_delay_escape_time_android_a = 0.1f;
			reference.SL_delay_escape_time_android_b = 0.075f;
			
			reference.SL_device_can_rpk = true;

			reference.SL_FOV_is_known = false;
			if (!PlayerPrefs.HasKey("SL_volume")) {
			reference.SL_volume = 0.75f;
			reference.SL_volume_max = reference.SL_volume;
			}
		}
		
		// Exact name that the prefix block above also matches; it re-applies the same values and
		// leaves the volume set there in place.
		if (reference.SL_DEVICE_MODEL == "Sony F8331") {
			reference.SL_DEVICE = "Sony F8331";
			reference.SL_fieldOfView = 45.11f;
			//IPAD TRACKING IS DECIDED IN Start ON PERSISTENT INFO OBJECT
			reference.SL_ipad = false;
			reference.SL_device_is_weak  = true;
			reference.SL_smoothing_time = 0.075f;
			reference.SL_smoothing_multiplier = 1.8f;
			//CHECKED 24 SEPTEMBER
			reference.SL_delay_escape_time_android_a = 0.1f;
			reference.SL_delay_escape_time_android_b = 0.075f;
			
			reference.SL_device_can_rpk = true;
			
			reference.SL_FOV_is_known = false;
		}
		
		
		
		// The prefix blocks below differ only in field of view, smoothing multiplier and the two
		// delay-escape times, e.g. 1.8 with 0.1/0.075 here against 1.5 with 0.125/0.025 in the
		// next block.
		if (reference.SL_DEVICE_MODEL.StartsWith("samsung SM-G950", System.StringComparison.Ordinal)) {
			reference.SL_DEVICE = "samsung SM-G950";
			reference.SL_fieldOfView = 36.11f;
			//IPAD TRACKING IS DECIDED IN Start ON PERSISTENT INFO OBJECT
			reference.SL_ipad = false;
			reference.SL_device_is_weak  = false;
			reference.SL_smoothing_time = 0.045f;
			reference.SL_smoothing_multiplier = 1.8f;
			//CHECKED 24 SEPTEMBER
			reference.SL_delay_escape_time_android_a = 0.1f;
			reference.SL_delay_escape_time_android_b = 0.075f;
			
			reference.SL_device_can_rpk = true;
			
			reference.SL_FOV_is_known = false;
		}
		
		if (reference.SL_DEVICE_MODEL.StartsWith("samsung SM-G930", System.StringComparison.Ordinal)) {
			reference.SL_DEVICE = "samsung SM-G930";
			reference.SL_fieldOfView = 36.11f;
			//IPAD TRACKING IS DECIDED IN Start ON PERSISTENT INFO OBJECT
			reference.SL_ipad = false;
			reference.SL_device_is_weak  = false;
			reference.SL_smoothing_time = 0.045f;
			reference.SL_smoothing_multiplier = 1.5f;
			reference.SL_delay_escape_time_android_a = 0.125f;
			reference.SL_delay_escape_time_android_b = 0.025f;
			
			reference.SL_device_can_rpk = true;
			
			reference.SL_FOV_is_known = false;
		}
		if (reference.SL_DEVICE_MODEL.StartsWith("samsung SM-G920", System.StringComparison.Ordinal)) {
			reference.SL_DEVICE = "samsung SM-G920";
			reference.SL_fieldOfView = 37.11f;
			//IPAD TRACKING IS DECIDED IN Start ON PERSISTENT INFO OBJECT
			reference.SL_ipad = false;
			reference.SL_device_is_weak  = false;
			reference.SL_smoothing_time = 0.045f;
			reference.SL_smoothing_multiplier = 1.5f;
			reference.SL_delay_escape_time_android_a = 0.125f;
			reference.SL_delay_escape_time_android_b = 0.025f;
			
			reference.SL_device_can_rpk = true;
			
			reference.SL_FOV_is_known = false;
		}
		

		
		// Exact comparisons from here on: a model string with any extra text falls through to the
		// generic defaults, unlike the prefix blocks above.
		if (reference.SL_DEVICE_MODEL == "Google Pixel") {
			reference.SL_DEVICE = "Google Pixel";
			//CHECKED 24 SEPTEMBER
			reference.SL_fieldOfView = 36.11f;
			//IPAD TRACKING IS DECIDED IN Start ON PERSISTENT INFO OBJECT
			reference.SL_ipad = false;
			reference.SL_device_is_weak  = false;
			reference.SL_smoothing_time = 0.045f;
			reference.SL_smoothing_multiplier = 1.8f;
			//CHECKED 24 SEPTEMBER
			reference.SL_delay_escape_time_android_a = 0.1f;
			reference.SL_delay_escape_time_android_b = 0.075f;
			
			reference.SL_device_can_rpk = true;
			
			reference.SL_FOV_is_known = false;
		}
		
		if (reference.SL_DEVICE_MODEL == "Google Pixel XL") {
			reference.SL_DEVICE = "Google Pixel XL";
			//CHECKED 24 SEPTEMBER
			reference.SL_fieldOfView = 36.11f;
			//IPAD TRACKING IS DECIDED IN Start ON PERSISTENT INFO OBJECT
			reference.SL_ipad = false;
			reference.SL_device_is_weak  = false;
			reference.SL_smoothing_time = 0.045f;
			reference.SL_smoothing_multiplier = 1.8f;
			//CHECKED 24 SEPTEMBER
			reference.SL_delay_escape_time_android_a = 0.1f;
			reference.SL_delay_escape_time_android_b = 0.075f;
			
			reference.SL_device_can_rpk = true;
			
			reference.SL_FOV_is_known = false;
		}
		
		if (reference.SL_DEVICE_MODEL == "motorola Nexus 6") {
			reference.SL_DEVICE = "motorola Nexus 6";
			//CHECKED SEPT 24
			reference.SL_fieldOfView = 37.11f;
			//IPAD TRACKING IS DECIDED IN Start ON PERSISTENT INFO OBJECT
			reference.SL_ipad = false;
			reference.SL_device_is_weak  = true;
			//CHECKED SEPT 24
			reference.SL_smoothing_time = 0.045f;
			//CHECKED SEPT 24
			reference.SL_smoothing_multiplier = 1.8f;
			//CHECKED 24 SEPTEMBER
			reference.SL_delay_escape_time_android_a = 0.1f;
			reference.SL_delay_escape_time_android_b = 0.075f;

			reference.SL_device_can_rpk = true;
			
			reference.SL_FOV_is_known = false;
		}
		
		if (reference.SL_DEVICE_MODEL == "motorola XT1092") {
			reference.SL_DEVICE = "motorola XT1092";
			reference.SL_fieldOfView = 37.11f;
			//IPAD TRACKING IS DECIDED IN Start ON PERSISTENT INFO OBJECT
			reference.SL_ipad = false;
			reference.SL_device_is_weak  = true;
			reference.SL_smoothing_time = 0.045f;
			reference.SL_smoothing_multiplier = 1.5f;
			reference.SL_delay_escape_time_android_a = 0.125f;
			reference.SL_delay_escape_time_android_b = 0.025f;
			
			reference.SL_device_can_rpk = true;
			
			reference.SL_FOV_is_known = false;
		}


		
		
		// Raised after every block has run, so code that checks this flag sees the final,
		// last-match values.
		reference.SL_done_checking_what_device = true;
		
	}
	

	void Update () {
		
	}
}
