/*
 * Waits 0.01 s in a coroutine, then creates a webcam texture on the default device, assigns it as
 * this object's material main texture and starts playback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;



public class SL_Video_Feed : MonoBehaviour {

	// Use this for initialization
	void Start () {


		StartCoroutine("SL_ENABLE_VIDEO");


	}


	IEnumerator SL_ENABLE_VIDEO() {


		yield return new WaitForSeconds(.01f);
		WebCamTexture webcamTexture = new WebCamTexture ();
		Renderer renderer = GetComponent<Renderer> ();
		renderer.material.mainTexture = webcamTexture;

		webcamTexture.Play ();

	}
}
