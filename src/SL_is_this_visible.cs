/*
 * While the fairy plays, checks every quarter second whether this renderer is seen by any camera.
 * The first time it is not, it shows the phone or tablet prompt and plays the dot_follow tween.
 * STOP_FAIRY ends the checks, hides the prompt and resets the counters.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SL_is_this_visible : MonoBehaviour {

	private bool is_visible;

	private bool turn_device_anim_is_playing;

	public GameObject SL_device;
	public GameObject SL_phone;
	public GameObject SL_tablet;
	private int SL_times_visibility_is_checked;

	private SL_persistent_stuff reference;

	void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
		turn_device_anim_is_playing = false; 
		SL_times_visibility_is_checked = 0; 
	}

	void PLAY_FAIRY () {
		StartCoroutine("SL_check_is_this_visible");
	}

	void STOP_FAIRY () {
		StopCoroutine("SL_check_is_this_visible");

		DOTween.Rewind("dot_follow", true); 

		SL_device.SetActive(false);

		turn_device_anim_is_playing = false; 

		SL_times_visibility_is_checked = 0; 

	}

	IEnumerator SL_check_is_this_visible () {
		// Checking stops after 32 checks, about eight seconds, or once the prompt has been shown.
		while ((SL_times_visibility_is_checked < 32) && (turn_device_anim_is_playing == false)) {
			yield return new WaitForSeconds(0.25f);

			is_visible = GetComponent<Renderer>().isVisible;

			if (is_visible == true) {Debug.Log("VISIBLE");}
			if (is_visible == false) {
				if (turn_device_anim_is_playing == false) {
					Debug.Log("INVISIBLE");
					if (reference.SL_ipad == false) {SL_phone.SetActive(true);}
					if (reference.SL_ipad == true) {SL_tablet.SetActive(true);}
					SL_device.SetActive(true);

					// Rewinding first makes the tween start from its beginning even if it has
					// already played.
					DOTween.Rewind("dot_follow", true); 

					DOTween.Play("dot_follow");

					turn_device_anim_is_playing = true; 
				}
			}

			SL_times_visibility_is_checked = SL_times_visibility_is_checked + 1; 
		}
	}
}
