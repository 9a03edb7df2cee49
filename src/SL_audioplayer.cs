using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;



/// <summary>
/// Receives SL_playAudio and SL_stopAudio messages for the AudioSource on this object.
/// </summary>
public class SL_audioplayer : MonoBehaviour {

	private AudioSource SL_AudioSource;

	// Use this for initialization
	void Start () {		

	    SL_AudioSource = GetComponent<AudioSource>();
	}


	public void SL_playAudio() {
	
	    // Play restarts from the beginning if the clip is already playing.
	    SL_AudioSource.Play();

}

	public void SL_stopAudio() {
	
	    SL_AudioSource.Stop();	
	}

	// Update is called once per frame
	void Update () {


	}

}
