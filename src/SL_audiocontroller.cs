using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;



/// <summary>
/// Sends each fairy's audio to that fairy's video plane and starts or stops playback through
/// messages.
/// </summary>
public class SL_audiocontroller : MonoBehaviour {


	//hent infoscript
	private SL_persistent_stuff reference;

	public GameObject SL_audioSourceGroup;
	public GameObject SL_audioFlyby;
	public GameObject SL_audioCoin;
	public GameObject SL_audioEscape;

	public GameObject SL_flybyplane;
	public GameObject SL_coinplane;
	public GameObject SL_escapeplane;
	public GameObject SL_VirtualCamera;



	// Use this for initialization
	void Start () {		

		//hent infoscript
	    reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

		// Find only returns active objects, so these objects must be active at scene start.
		SL_audioSourceGroup = GameObject.Find("AudioSourceGroup");
		SL_audioFlyby = GameObject.Find("audioFlyby");
		SL_audioCoin = GameObject.Find("audioCoin");
		SL_audioEscape = GameObject.Find("audioEscape");

		SL_flybyplane = GameObject.Find("flyby_video_Plane");
		SL_coinplane = GameObject.Find("coin_video_Plane");
		SL_escapeplane = GameObject.Find("escape_video_Plane");
		SL_VirtualCamera = GameObject.Find("VirtualCamera");
	}

	public void PLAY_FAIRY() {

	    // Nothing plays when audio is turned off or the animation name matches none of the three.
	    if (reference.SL_current_animation == "flyby" && reference.SL_app_should_play_audio == true)
	    {
				    					
								//activate audiosource
								SL_audioFlyby.BroadcastMessage ("SL_playAudio");
				
								//attach audio to fairyplane
								SL_audioSourceGroup.transform.parent = SL_flybyplane.transform;
				
								//play audio
								SL_audioFlyby.BroadcastMessage ("SL_playAudio");
				
								//set position to zero
								SL_audioSourceGroup.transform.localPosition = new Vector3 (0,0,0);
					
					//Broadcast to VirtualCamera - start audio from within!
					    SL_VirtualCamera.BroadcastMessage("SL_connect_audio");

		}

  		if (reference.SL_current_animation == "coin" && reference.SL_app_should_play_audio == true)
	    {
									//activate audiosource
									SL_audioCoin.BroadcastMessage ("SL_playAudio");
								
									//attach audio to fairyplane
									SL_audioSourceGroup.transform.parent = SL_coinplane.transform;
								
									//play audio
									SL_audioCoin.BroadcastMessage ("SL_playAudio");
								
									//set position to zero
									SL_audioSourceGroup.transform.localPosition = new Vector3 (0,0,0);
					
					//Broadcast to VirtualCamera - start audio from within!
					   SL_VirtualCamera.BroadcastMessage("SL_connect_audio");


		}

  		if (reference.SL_current_animation == "escape" && reference.SL_app_should_play_audio == true)
	    {
									//activate audiosource
									SL_audioEscape.BroadcastMessage ("SL_playAudio");
								
									//attach audio to fairyplane
									SL_audioSourceGroup.transform.parent = SL_escapeplane.transform;
								
									//play audio
									SL_audioEscape.BroadcastMessage ("SL_playAudio");
								
									//set position to zero
									SL_audioSourceGroup.transform.localPosition = new Vector3 (0,0,0);
				
				//Broadcast to VirtualCamera - start audio from within!
				   SL_VirtualCamera.BroadcastMessage("SL_connect_audio");

		}
    }



	/// <summary>
	/// Stops all three sounds, whatever animation is current.
	/// </summary>
	public void STOP_FAIRY() {

				//Flyby
				SL_audioFlyby.BroadcastMessage("SL_stopAudio");

				//Coin
				SL_audioCoin.BroadcastMessage("SL_stopAudio");

				//Escape
				SL_audioEscape.BroadcastMessage("SL_stopAudio");

}



	// Update is called once per frame
	void Update () {


	}

}
