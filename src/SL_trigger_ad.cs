/*
 * Callback for when an ad is closed. Depending on the persistent ads flag, it either counts toward
 * a rating request or sends the user to the "Vertical" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SL_trigger_ad : MonoBehaviour {

    private SL_persistent_stuff reference;

	public int videoId, SL_EP_number;

    void Awake()
    {
        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
    }

    void OnDestroy()
    {
        
    }

    public void WasClosedDelegate(){
		Debug.Log ("WAS CLOSED");
		// Without ads: once there are more than 3 recordings and no rating request has been shown,
		// the count resets and one rating request is recorded. Because the limit is below 1, this
		// fires at most once.
		if (!reference.SL_ads && reference.SL_number_of_recordings > 3 && reference.SL_number_of_rating_requests_shown < 1) { //TIME TO SHOW RATING
			reference.SL_number_of_recordings = 0;
			reference.SL_number_of_rating_requests_shown++;
		}
		// With ads: after more than 2 recordings, and up to 10 times in total, the count resets
		// and "Vertical" loads. The two branches test SL_ads with opposite senses, so only one of
		// them can run.
		if (reference.SL_ads && reference.SL_number_of_recordings > 2 && reference.SL_number_of_ads_shown < 10) { //TIME TO SHOW AD INSTEAD OF RATING
			reference.SL_number_of_recordings = 0;
			reference.SL_number_of_ads_shown++;
			reference.SL_user_forced_to_store = true;
			SceneManager.LoadScene ("Vertical");
		}
	}
}
