/*
 * Draws three immediate-mode buttons that drive only the fly video. PLAY shows its video plane,
 * starts it and hides the still plane; RETURN stops it and swaps back; SEEK 0 rewinds it.
 */
using UnityEngine;


public class SL_refresh_EMT : MonoBehaviour {
	
	public GameObject SL_videoplane_fly;
	public GameObject SL_videoplane_coin;
	public GameObject SL_videoplane_escape;
	public GameObject SL_videoplane_SoMe;
	
	public GameObject SL_still_plane_fly;
	public GameObject SL_still_plane_coin;
	public GameObject SL_still_plane_escape;
	public GameObject SL_still_plane_SoMe;

	public MediaPlayerCtrl scrMedia_fly;
	public MediaPlayerCtrl scrMedia_coin;
	public MediaPlayerCtrl scrMedia_escape;
	public MediaPlayerCtrl scrMedia_SoMe;

	void Start () {
		
	}
	

	void OnGUI () {
		// Rects scale with the screen using integer division, e.g. on 1920x1080 SEEK 0 is at (480,
		// 270) sized 240x135, just below RETURN at (480, 135).
		if(GUI.Button(new Rect(Screen.width/4, Screen.height/4, Screen.width/8, Screen.height/8), "SEEK 0")){ 
			scrMedia_fly.SeekTo(0);
		}
		if(GUI.Button(new Rect(Screen.width/4, Screen.height/8, Screen.width/8, Screen.height/8), "RETURN")){ 
			scrMedia_fly.Stop();
			SL_videoplane_fly.SetActive(false);
			SL_still_plane_fly.SetActive(true);
		}
		if(GUI.Button(new Rect(Screen.width/12, Screen.height/4, Screen.width/8, Screen.height/8), "PLAY")){ 
			SL_videoplane_fly.SetActive(true);
			scrMedia_fly.Play();
			SL_still_plane_fly.SetActive(false);
		}
	}


	void Update () {
		
	}
}
