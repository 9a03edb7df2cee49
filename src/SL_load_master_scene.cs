/*
 * Clears the SL_privacypolicy01 key at start. A click on this object swaps the button texts, sets
 * the key to 1, shows the logo and loads the master scene about 0.9 seconds later.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SL_load_master_scene : MonoBehaviour {

	public GameObject highlight_button;

	public GameObject continue_text;

	public GameObject hangon_text;
	public GameObject SL_PrivacyParticles;

	public GameObject SL_TFC_LOGO;

	
	void OnMouseOver () {

		// OnMouseOver runs on every frame the pointer is over the collider, so the button-down
		// check turns it into one click.
		if (Input.GetMouseButtonDown(0)) {
			highlight_button.SetActive(true);
			continue_text.SetActive(false);
			hangon_text.SetActive(true);

			StartCoroutine("SL_Delayed_load_master_scene");
			DOTween.PlayForward("DOT_PRIVACY_ACCEPTED");

		}
	}


	// Use this for initialization
	void Start () {

	SL_TFC_LOGO.SetActive(false);
		PlayerPrefs.DeleteKey("SL_privacypolicy01"); 


		
	}

	IEnumerator SL_Delayed_load_master_scene () {
		PlayerPrefs.SetInt("SL_privacypolicy01" , 1);
		SL_TFC_LOGO.SetActive(true);
		DOTween.PlayForward("DOT_TFC_LOGO_ON");
		yield return new WaitForSeconds(0.1f);
		highlight_button.SetActive(false);
		yield return new WaitForSeconds(0.8f);
		Application.LoadLevel("master"); 
	}
}
