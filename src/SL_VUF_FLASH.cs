/*
 * Public methods switch the camera's flash torch on or off through Vuforia's CameraDevice, and
 * start or stop the AR camera by enabling or disabling the VuforiaBehaviour on this object.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;



public class SL_VUF_FLASH : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	public void SL_FLASH_ON() {

		CameraDevice.Instance.SetFlashTorchMode(true);

	}

	public void SL_FLASH_OFF() {

		CameraDevice.Instance.SetFlashTorchMode(false);

	}

	public void SL_VUF_CAM_START() {

		gameObject.GetComponent<VuforiaBehaviour> ().enabled = true;
	}

	public void SL_VUF_CAM_STOP() {

		gameObject.GetComponent<VuforiaBehaviour> ().enabled = false;
	}

	// Update is called once per frame
	void Update () {


	}
}
