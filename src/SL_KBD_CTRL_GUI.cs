/*
 * Finds the ready-to-record canvas by its scene name at start and turns it back on when the public
 * method is called.
 */
using UnityEngine;
using Vuforia;



public class SL_KBD_CTRL_GUI : MonoBehaviour {

	public GameObject canvas_ready_to_recordX;


	void Start () {
		
		canvas_ready_to_recordX = GameObject.Find("canvas_ready_to_record");
	}
	
	
	public void SL_show_canvas_ready_to_record() {

		canvas_ready_to_recordX.SetActive(true);

	}

	void Update () {


	}
}
