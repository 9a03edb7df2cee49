using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;



/// <summary>
/// The start and stop hooks take the same messages as the other camera refresh scripts, so the
/// calls are accepted here without effect.
/// </summary>
public class SL_VUF_refresh_BG_plane : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	public void SL_VUF_CAM_START() {



	}

	public void SL_VUF_CAM_STOP() {


	}

	// Update is called once per frame
	void Update () {


	}
}
