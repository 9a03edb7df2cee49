/*
 * Sets a uniform local scale for the attached object from a device name and from the screen
 * resolution, taken in landscape order by swapping width and height on portrait screens. An
 * unlisted resolution on an unmatched device leaves the scale as it was. E.g. a 1080x1920 screen
 * becomes 1920x1080 and gets 1.25.
 */
using UnityEngine;

public class SL_scale_FAQ : MonoBehaviour {
	
	private SL_persistent_stuff reference;
	
	public float SL_Screenheight;
	public float SL_Screenwidth;
	
	void Start () {
		reference = GameObject.Find ("persistent_info").GetComponent<SL_persistent_stuff>();
		
			
			SL_Screenwidth = Screen.width;
			SL_Screenheight = Screen.height;
			
			
			if (SL_Screenwidth < SL_Screenheight) {
				SL_Screenwidth = Screen.height;
				SL_Screenheight = Screen.width;
			}

		// Depends on SL_DEVICE being set by SL_recognize_device; if this Start runs first, the
		// field still holds its earlier value. Any matching resolution check below replaces the
		// scale this sets.
		if (reference.SL_DEVICE == "iPhone5S") {
			transform.localScale = new Vector3(0.750f,0.750f,0.750f);
		}

		if (SL_Screenwidth == 1136 && SL_Screenheight == 640) {
			transform.localScale = new Vector3(0.750f,0.750f,0.750f);
		}
		
		if (SL_Screenwidth == 1920 && SL_Screenheight == 1080) {
			transform.localScale = new Vector3(1.250f,1.250f,1.250f);
		}
		
		if (SL_Screenwidth == 1024 && SL_Screenheight == 768) {
			transform.localScale = new Vector3(0.750f,0.750f,0.750f);
		}
		
		if (SL_Screenwidth == 2048 && SL_Screenheight == 1536) {
			transform.localScale = new Vector3(1.8f,1.8f,1.8f);
		}
		
		if (SL_Screenwidth == 2732 && SL_Screenheight == 2048) {
			transform.localScale = new Vector3(2.5f,2.5f,2.5f);
		}

	}		
}
