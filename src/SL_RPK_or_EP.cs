/*
 * At start, configures this object from flags in the shared persistent_info component. When SL_RPK
 * is false, the SL_replaykit_controller on the same object is disabled; when it is true, SL_HUD is
 * disabled, so only one of the two stays enabled. It then activates whichever of the three
 * animation objects matches SL_current_animation and deactivates the other two.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Vuforia;


public class SL_RPK_or_EP : MonoBehaviour {

	//hent infoscript
	private SL_persistent_stuff reference;

	public GameObject flyby;
	public GameObject coin;
	public GameObject escape;

	void Start () {
		
		//hent infoscript
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

		if (reference.SL_RPK == false) {

			gameObject.GetComponent<SL_replaykit_controller> ().enabled = false;
		}

		if (reference.SL_RPK == true) {

			gameObject.GetComponent<SL_HUD> ().enabled = false;
		}


	    // If SL_current_animation is none of the three names, all three objects keep their scene
	    // state.
	    if (reference.SL_current_animation == "flyby")
	    {

	        flyby.SetActive(true);
	        coin.SetActive(false);
	        escape.SetActive(false);
		}

	    if (reference.SL_current_animation == "coin")
	    {

	        flyby.SetActive(false);
	        coin.SetActive(true);
	        escape.SetActive(false);
		}

	    if (reference.SL_current_animation == "escape")
	    {

	        flyby.SetActive(false);
	        coin.SetActive(false);
	        escape.SetActive(true);
		}
	}
}
