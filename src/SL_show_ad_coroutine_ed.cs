/*
 * Grows this object's Y scale in half-second steps over about 14.5 seconds, then loads the
 * "master" scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SL_show_ad_coroutine_ed : MonoBehaviour {

	private float SL_times_tested_if_ads_rdy;
    
	// Use this for initialization
	void Start () {

		SL_times_tested_if_ads_rdy = 1;
		StartCoroutine ("TestAndShowAd");
	}

	IEnumerator TestAndShowAd(){

		while (SL_times_tested_if_ads_rdy < 30.0f) {

			// The counter runs from 1 to 29, giving Y scales from 1/30 up to 29/30. A scale of
			// 30/30 is never applied.
			transform.localScale = new Vector3 (1.0f, (SL_times_tested_if_ads_rdy / 30.0f), 1.0f);

				SL_times_tested_if_ads_rdy++;

			yield return new WaitForSeconds(0.5f);
		}

		SceneManager.LoadScene ("master");
	}
}
