/*
 * On PLAY_FAIRY, plays the FLY animation and turns on the Vuforia camera torch when the shared
 * flash flag is set. On STOP_FAIRY, turns the torch off and returns to a rewound IDLE state.
 */
using UnityEngine;
using Vuforia;

public class SL_fbx_anim_controller : MonoBehaviour {

	private SL_persistent_stuff reference;


	// Use this for initialization
	public void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
	
	}

	void PLAY_FAIRY () {

		GetComponent<Animation>().Play("FLY");
		if (reference.SL_flash == true) {
		CameraDevice.Instance.SetFlashTorchMode(true);}
		Debug.Log("HEY! BESKED MODTAGET!!!"); 
		
		}

	void STOP_FAIRY () {
		
		CameraDevice.Instance.SetFlashTorchMode(false);
		GetComponent<Animation>().Stop("FLY");
		GetComponent<Animation>().Rewind("FLY");
		GetComponent<Animation>().Play("IDLE");
		Debug.Log("HEY! STOP BESKED MODTAGET!!!"); 
		
		}
	
}
