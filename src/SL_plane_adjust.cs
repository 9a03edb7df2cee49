/*
 * Sets the attached object's local scale from the screen resolution, taken in landscape order by
 * swapping width and height on portrait screens. Known resolutions pick a fixed pair of values for
 * the X and Z axes, while Y stays constant. Any other resolution keeps the default pair, which is
 * the same one the 1920x1080 entry uses.
 */
using UnityEngine;

public class SL_plane_adjust : MonoBehaviour {
	
	private SL_persistent_stuff reference;
	
	public float SL_Screenheight;
	public float SL_Screenwidth;
	
	public float SL_plane_scaleX;
	public float SL_plane_scaleY;
	
	void Start () {
		reference = GameObject.Find ("persistent_info").GetComponent<SL_persistent_stuff>();

		
		//CALIBRATE
		SL_plane_scaleX = -95.01582f;
		SL_plane_scaleY = 53.44635f;

		
		
		
		SL_Screenwidth = Screen.width;
		SL_Screenheight = Screen.height;
		
		
		if (SL_Screenwidth < SL_Screenheight) {
			SL_Screenwidth = Screen.height;
			SL_Screenheight = Screen.width;
		} 
		if (SL_Screenwidth == 960 && SL_Screenheight == 640) {
			SL_plane_scaleX = -88.50303f;
			SL_plane_scaleY = 49.78291f;
		}
		if (SL_Screenwidth == 1136 && SL_Screenheight == 640) {
			SL_plane_scaleX = -89.07109f;
			SL_plane_scaleY = 50.10243f;
		}
		if (SL_Screenwidth == 1334 && SL_Screenheight == 750) {
			SL_plane_scaleX = -89.07109f;
			SL_plane_scaleY = 50.10243f;
		}
		if (SL_Screenwidth == 1920 && SL_Screenheight == 1080) {
			SL_plane_scaleX = -95.01582f;
			SL_plane_scaleY = 53.44635f;
		}
		if (SL_Screenwidth == 1024 && SL_Screenheight == 768) {
			SL_plane_scaleX = -88.46732f;
			SL_plane_scaleY = 49.76283f;
		}
		if (SL_Screenwidth == 2048 && SL_Screenheight == 1536) {
			SL_plane_scaleX = -88.46732f;
			SL_plane_scaleY = 49.76283f;
		}
		if (SL_Screenwidth == 2732 && SL_Screenheight == 2048) {
			SL_plane_scaleX = -88.46732f;
			SL_plane_scaleY = 49.76283f;
		}
		// E.g. a 640x1136 portrait screen swaps to 1136x640 and gets X -89.07109 and Z 50.10243;
		// the negative X mirrors the object along X.
		transform.localScale = new Vector3(SL_plane_scaleX,59.38483f,SL_plane_scaleY);
		
		
	}
}
