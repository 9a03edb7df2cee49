/*
 * Chooses a uniform scale for this text from the landscape-normalized screen resolution, with one
 * value per listed resolution, ranging from 0.84 to 2.245. An unlisted resolution keeps the editor
 * scale. The listed resolutions are all distinct, so at most one branch applies.
 */
using UnityEngine;

public class SL_scale_slate_text : MonoBehaviour {

	public float SL_Screenwidth, SL_Screenheight;

    private SL_persistent_stuff reference;

	// Use this for initialization
	void Start () {

		SL_Screenwidth = Screen.width;
		SL_Screenheight = Screen.height;

		// Swapping makes width the longer side, so portrait and landscape use the same table
		// entry. For example, 750 x 1334 becomes 1334 x 750 and gets scale 1.0.
		if (SL_Screenwidth < SL_Screenheight) {
			SL_Screenwidth = Screen.height;
			SL_Screenheight = Screen.width;
		}

		//IPHONE 4S
		if (SL_Screenwidth == 960 && SL_Screenheight == 640) {
			gameObject.transform.localScale = new Vector3 (0.8545f, 0.8545f, 0.8545f);
		}
		//IPHONE 5 - 5S et al
		if (SL_Screenwidth == 1136 && SL_Screenheight == 640) {
			gameObject.transform.localScale = new Vector3 (0.8577f, 0.8577f, 0.8577f);
		}
		//IPHONE 6 7 8
		if (SL_Screenwidth == 1334 && SL_Screenheight == 750) {
			gameObject.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
		}
		//IPHONE 6 PLUS - 7 PLUS
		if (SL_Screenwidth == 1920 && SL_Screenheight == 1080) {
			gameObject.transform.localScale = new Vector3 (1.46f, 1.46f, 1.46f);
		}
		//IPAD MINI
		if (SL_Screenwidth == 1024 && SL_Screenheight == 768) {
			gameObject.transform.localScale = new Vector3 (0.84f, 0.84f, 0.84f);
		}
		//IPAD RETINA AIR
		if (SL_Screenwidth == 2048 && SL_Screenheight == 1536) {
			gameObject.transform.localScale = new Vector3 (1.681f, 1.681f, 1.681f);
		}
		//IPAD PRO
		if (SL_Screenwidth == 2732 && SL_Screenheight == 2048) {
			gameObject.transform.localScale = new Vector3 (2.245f, 2.245f, 2.245f);
		}
	}
}
