/*
 * The same tuning buttons as the uniform scaler, but only the Y axis follows the tuned value. X
 * and Z stay fixed at 1, so the object stretches or squashes vertically.
 */
using UnityEngine;

public class SL_scale_unstretch_old_video_plane : MonoBehaviour {

	public float SL_scale = 1.3f;
    
	// Use this for initialization
	void Start () {
		
	}

	void OnGUI() {
		if (GUI.Button(new Rect(Screen.width / 8f, Screen.height / 18, Screen.width / 8, Screen.height / 8), "LARGER"))
		{
			SL_scale = SL_scale + 0.01f;
		}
		if (GUI.Button(new Rect(Screen.width / 4f, Screen.height / 18, Screen.width / 8, Screen.height / 8), "SMALLER"))
		{
			SL_scale = SL_scale - 0.01f;
		}
		if (GUI.Button(new Rect(Screen.width / 1.5f, Screen.height / 18, Screen.width / 8, Screen.height / 8), "WHAT" + SL_scale))
		{

		}
		// Starting from 1.3, three clicks of LARGER give a scale of (1, 1.33, 1).
		gameObject.transform.localScale = new Vector3(1.0f, SL_scale, 1.0f);
	}
}
