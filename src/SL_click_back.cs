/*
 * Returns to the master scene when this object's collider is clicked. OnMouseDown only raises a
 * flag, and Update turns it into one coroutine run. That run flashes a clicked indicator, fades
 * the camera to black, sets the shared return flags and loads the scene after about 0.65 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;



public class SL_click_back : MonoBehaviour {

	//hent infoscript
	private SL_persistent_stuff reference;

	public GameObject back_clicked;
	public GameObject camera;

	public bool back_is_clicked = false;

	// Use this for initialization
	void Start () {		

	    reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
	}


	void OnMouseDown() {

	    Debug.Log("KLIKKELTY");

		back_is_clicked = true;

	}

	// Update is called once per frame
	void Update () {

	    if (back_is_clicked == true) {


			// The coroutine clears back_is_clicked before its first yield, so each click starts it
			// only once.
			StartCoroutine ("SL_back_is_clicked");
		}
	}

	private IEnumerator SL_back_is_clicked() {

		//show clicked
		back_clicked.SetActive(true);

        camera.BroadcastMessage ("FADE_TO_BLACK");
        reference.SL_RPK_prerecording_done = false;
        reference.SL_just_exited_from_shop = true;
        back_is_clicked = false;


        yield return new WaitForSeconds (.05f);
		back_clicked.SetActive(false);

        yield return new WaitForSeconds (.6f);

    SceneManager.LoadScene ("master");
}


}
