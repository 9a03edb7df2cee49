/*
 * Places the countdown plane at a fixed local position chosen by screen resolution. Width and
 * height are first ordered so width is the larger, which makes portrait and landscape readings
 * match. The pair is then compared exactly against seven known resolutions; any other pair leaves
 * the position as set in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Vuforia;

public class SL_compensate_countdown_plane_for_device_ratio : MonoBehaviour {

    //hent infoscript
    private SL_persistent_stuff reference;

	public float SL_Screenheight;
	public float SL_Screenwidth;

	void Start () {
	    SL_Screenwidth = Screen.width;
	    SL_Screenheight = Screen.height;

	    reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

	    //compensate for squares being landscape on iPhone
	    if (SL_Screenwidth < SL_Screenheight){
	        
	        // For example, a portrait 640 by 960 reading becomes 960 by 640 and matches the first
	        // case, x -279.6.
	        SL_Screenwidth = Screen.height;
	        SL_Screenheight = Screen.width;
	    }

		// These checks use exact equality on whole pixel counts, so a screen even one pixel off
		// every listed pair matches no case.
		if (SL_Screenwidth == 960.0f && SL_Screenheight == 640.0f){ //iPhone 4S

	        transform.localPosition = new Vector3(-279.6f, 172.0f, 516.0f);
	    }

	    if (SL_Screenwidth == 1136.0f && SL_Screenheight == 640.0f){//iPhone 5

	        transform.localPosition = new Vector3(-339.3f, 172.0f, 516.0f);
	    }

	    if (SL_Screenwidth == 1334.0f && SL_Screenheight == 750.0f){ //iPhone 6, iPhone 7

	        transform.localPosition = new Vector3(-340.08f, 172.0f, 516.00f);
	    }

	    if (SL_Screenwidth == 1920.0f && SL_Screenheight == 1080.0f){ //iPhone 6+, iPhone 7+

	        transform.localPosition = new Vector3(-340.2f, 172.0f, 516.0f);
	    }

	    if (SL_Screenwidth == 1024.0f && SL_Screenheight == 768.0f){ //iPad 1st gen

	        transform.localPosition = new Vector3(-243.5f, 171.6f, 516.0f);

	    }

	    // The 4:3 resolutions share x near -243.5 and the wide ones sit near -340, so x follows
	    // the aspect ratio rather than the pixel count.
	    if (SL_Screenwidth == 2048.0f && SL_Screenheight == 1536.0f){ //iPad2, iPad3, iPad4

	        transform.localPosition = new Vector3(-243.5f, 171.4f, 516.0f);

	    }

	    if (SL_Screenwidth == 2732.0f && SL_Screenheight == 2048.0f){ //iPad Pro 12.9

	        transform.localPosition = new Vector3(-243.7f, 171.4f, 516.0f);
	    }

	}
}
