/*
 * Picks a uniform scale for this plane from the screen resolution: the listed phone resolutions
 * get 74.05, tablet resolutions get 61, and any unlisted resolution keeps the editor scale. The
 * local width and height are normalized to landscape first. The final check reads the resolution
 * stored on the persistent settings object instead.
 */
using UnityEngine;

public class SL_scale_payoff_plane : MonoBehaviour {

	public float SL_Screenwidth, SL_Screenheight;

    private SL_persistent_stuff reference;

	// Use this for initialization
	void Start () {

        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

		SL_Screenwidth = Screen.width;
		SL_Screenheight = Screen.height;

		// Swaps the values so width is always the longer side. A portrait 640 x 1136 screen
		// becomes 1136 x 640 and matches the same case as landscape.
		if (SL_Screenwidth < SL_Screenheight) {
			SL_Screenwidth = Screen.height;
			SL_Screenheight = Screen.width;
		}

		//IPHONE 4S
		if (SL_Screenwidth == 960 && SL_Screenheight == 640) {
			gameObject.transform.localScale = new Vector3 (74.05f, 74.05f, 74.05f);
		}
		//IPHONE 5 - 5S et al
		if (SL_Screenwidth == 1136 && SL_Screenheight == 640) {
			gameObject.transform.localScale = new Vector3 (74.05f, 74.05f, 74.05f);
		}
		//IPHONE 6 7 8
		if (SL_Screenwidth == 1334 && SL_Screenheight == 750) {
			gameObject.transform.localScale = new Vector3 (74.05f, 74.05f, 74.05f);
		}
		//IPHONE 6 PLUS - 7 PLUS
		if (SL_Screenwidth == 1920 && SL_Screenheight == 1080) {
			gameObject.transform.localScale = new Vector3 (74.05f, 74.05f, 74.05f);
		}
		//IPAD MINI
		if (SL_Screenwidth == 1024 && SL_Screenheight == 768) {
			gameObject.transform.localScale = new Vector3 (61f, 61f, 61f);
		}
		//IPAD RETINA AIR
		if (SL_Screenwidth == 2048 && SL_Screenheight == 1536) {
			gameObject.transform.localScale = new Vector3 (61f, 61f, 61f);
		}
		//IPAD PRO
		if (SL_Screenwidth == 2732 && SL_Screenheight == 2048) {
			gameObject.transform.localScale = new Vector3 (61f, 61f, 61f);
		}

		// && binds tighter than ||, so this matches any of three width/height pairs taken from the
		// persistent settings. It is tested last, so a match here overrides any scale set above.
		if (reference.SL_Screenwidth == 2960 && reference.SL_Screenheight == 1440 || reference.SL_Screenwidth == 2220 && reference.SL_Screenheight == 1080 || reference.SL_Screenwidth == 1480 && reference.SL_Screenheight == 720) {
			gameObject.transform.localScale = new Vector3 (61f, 61f, 61f);
		}



	}

}
