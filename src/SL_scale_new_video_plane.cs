/*
 * On-screen tuning tool: two buttons nudge a uniform scale up or down by 0.01, and a third button
 * only displays the current value. The value is written to this object's scale on every GUI pass.
 */
using UnityEngine;

public class SL_scale_new_video_plane : MonoBehaviour {

    public float SL_scale = 0.9f;

	// Use this for initialization
	void Start () {
		
	}

    void OnGUI() {
        // The buttons sit in the top strip at an eighth and a quarter of the screen width. Each
        // click returns true once, so one press moves the scale by exactly 0.01.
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
        // This runs on each OnGUI call, so the starting value 0.9 takes effect as soon as the GUI
        // first draws, even with no click.
        gameObject.transform.localScale = new Vector3(SL_scale, SL_scale, SL_scale);
    }

}
