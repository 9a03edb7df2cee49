using UnityEngine;
using Vuforia;

/// <summary>
/// The recorder's HUD when SL_RPK is off: ends a clip for TimerTester and switches the fairy.
/// </summary>
public class SL_HUD : MonoBehaviour {

	//hent infoscript
	private SL_persistent_stuff reference;

	public GameObject flyby;
	public GameObject coin;
	public GameObject escape;

	void Start () {

		//hent infoscript
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
	}

	/// <summary>
	/// Ends the clip as SL_replaykit_controller.SL_RK_Stopped does and counts it for the ads and
	/// the rating; SL_autostop does the rest.
	/// </summary>
	public void SL_user_clicked_on_stop_recording_android() {

		CameraDevice.Instance.SetFlashTorchMode(false);
		this.BroadcastMessage ("STOP_FAIRY");
		reference.SL_number_of_recordings++;
	}

	void SL_switch_to_flyby () {
		SL_switch_to("flyby", flyby);
	}

	void SL_switch_to_coin () {
		SL_switch_to("coin", coin);
	}

	void SL_switch_to_escape () {
		SL_switch_to("escape", escape);
	}

	// Only the chosen fairy stays active, as in SL_RPK_or_EP.
	void SL_switch_to (string SL_animation, GameObject SL_fairy) {
		reference.SL_current_animation = SL_animation;
		flyby.SetActive(SL_fairy == flyby);
		coin.SetActive(SL_fairy == coin);
		escape.SetActive(SL_fairy == escape);
	}
}
