using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;



/// <summary>
/// Shows or hides the camera background by toggling VideoBackgroundBehaviour on this object.
/// </summary>
public class SL_VUF_refresh_camera : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	public void SL_VUF_CAM_START() {


		gameObject.GetComponent<VideoBackgroundBehaviour> ().enabled = true;

	}

	public void SL_VUF_CAM_STOP() {


		gameObject.GetComponent<VideoBackgroundBehaviour> ().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {


	}
}
