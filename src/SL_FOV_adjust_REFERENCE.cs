/*
 * Sets the main camera's field of view each frame from the screen's height-to-width ratio,
 * defaulting to 45.
 */
using UnityEngine;

public class SL_FOV_adjust_REFERENCE : MonoBehaviour {

	public float SL_fieldOfView;
	public float SL_Screenheight;
	public float SL_Screenwidth;
	public float SL_screenAspect;
	
	// Use this for initialization
	void Start () {
	
		SL_fieldOfView = 45f;
		SL_Screenwidth = Screen.width;
		SL_Screenheight = Screen.height;
		
		// For example, 1080 high by 1920 wide gives 0.5625, which falls in the range below and
		// selects 32.
		SL_screenAspect = SL_Screenheight/SL_Screenwidth;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (SL_screenAspect == 0.75) {
		SL_fieldOfView = 45f;
		}
		
		if (SL_screenAspect >=0.562 && SL_screenAspect <= 0.5626) {
		SL_fieldOfView = 32f;
		}
	
	Camera.main.fieldOfView = SL_fieldOfView;
	
	Debug.Log(SL_screenAspect);
	
	}
}
