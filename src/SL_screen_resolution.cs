/*
 * At startup, switches the app once to full screen at half the resolution stored on the persistent
 * settings object.
 */
using UnityEngine;

public class SL_screen_resolution : MonoBehaviour {

    private SL_persistent_stuff reference;

    public int SL_Screenwidth_int, SL_Screenheight_int;

	// Use this for initialization
	void Start () {

        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

        // The cast happens before the division, so odd sizes round down: 1125 becomes 562, and
        // 2960 x 1440 becomes 1480 x 720.
        SL_Screenwidth_int = (int)(reference.SL_Screenwidth) / 2;
        SL_Screenheight_int = (int)(reference.SL_Screenheight) / 2;

        Screen.SetResolution(SL_Screenwidth_int, SL_Screenheight_int, true);

    }

    // Update is called once per frame
    void Update () {
		
	}

}
