/*
 * When persistent_info says the user was forced to the store, hides the back button behind a
 * countdown and brings it back after 15 seconds, or after 30 once more than one ad has been shown.
 * Otherwise the back button shows at once and the countdown objects are hidden.
 */
using UnityEngine;
using System.Collections;

public class SL_nudge_nudge : MonoBehaviour {

	private SL_persistent_stuff reference;

	public GameObject SL_BackButton;
	public GameObject SL_countdown_plane;
	public GameObject SL_countdown_VideoManager;
	public GameObject SL_countdown_VideoManager_slower;

	void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
		
		if (reference.SL_user_forced_to_store == true) {
			SL_BackButton.SetActive(false);
			SL_countdown_plane.SetActive(true);

			// Ad counts of 0 or 1 take the 15-second path and counts of 2 or more take the slower
			// one, so exactly one coroutine starts.
			if (reference.SL_number_of_ads_shown < 2) {
				StartCoroutine("activate_back_button");
			}
			if (reference.SL_number_of_ads_shown > 1) {
				StartCoroutine("activate_back_button_slower");
			}
		}
	
		if (reference.SL_user_forced_to_store == false) {
			SL_BackButton.SetActive(true);
			SL_countdown_VideoManager.SetActive(false);
			SL_countdown_plane.SetActive(false);
		}

	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator activate_back_button () {
		SL_countdown_VideoManager.SetActive(true);
		// The two waits add up to 15 seconds before the back button returns.
		yield return new WaitForSeconds(1); 
		yield return new WaitForSeconds(14); 
		SL_BackButton.SetActive(true);
		SL_countdown_VideoManager.SetActive(false);
		SL_countdown_plane.SetActive(false);
	}
	/// <summary>
	/// Back button returns after 30 seconds; both countdown objects are turned off afterwards.
	/// </summary>
	IEnumerator activate_back_button_slower () {
		SL_countdown_VideoManager_slower.SetActive(true);
		yield return new WaitForSeconds(1); 
		yield return new WaitForSeconds(29); 
		SL_BackButton.SetActive(true);
		SL_countdown_VideoManager.SetActive(false);
		SL_countdown_VideoManager_slower.SetActive(false);
		SL_countdown_plane.SetActive(false);
	}
}
