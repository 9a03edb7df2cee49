using UnityEngine;

/// <summary>
/// Speed test: from SL_call_sample_FPS until STOP_FAIRY, keeps the slowest frame rate and the
/// speed multiplier it suggests, which SL_timescaler saves at STOP_FAIRY.
/// </summary>
public class SL_sample_FPS : MonoBehaviour {

	private SL_persistent_stuff reference;
	private bool SL_sampling;

	void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
	}

	void SL_call_sample_FPS () {
		SL_sampling = true;
		reference.SL_slowest_measured_FPS = float.MaxValue;
	}

	void Update () {

		if (SL_sampling) {
			float SL_FPS = 1f / Time.unscaledDeltaTime;
			if (SL_FPS < reference.SL_slowest_measured_FPS) {
				reference.SL_slowest_measured_FPS = SL_FPS;
			}
			// SL_timescaler aims at 30 frames a second with a multiplier of 1.
			reference.SL_suggested_speed_multiplier = Mathf.Min(1f, reference.SL_slowest_measured_FPS / 30f);
			reference.SL_this_android_device_has_been_speed_tested = true;
			reference.SL_this_android_device_has_JUST_been_speed_tested = true;
		}
	}

	void STOP_FAIRY () {
		SL_sampling = false;
	}
}
