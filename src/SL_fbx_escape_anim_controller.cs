/*
 * Handles the same fairy start and stop messages as the plain controller, but PLAY_FAIRY waits for
 * a delay before playing FLY and lighting the torch if flash is enabled.
 */
using UnityEngine;
using System.Collections;
using Vuforia;

public class SL_fbx_escape_anim_controller : MonoBehaviour {
	private SL_persistent_stuff reference;
	public float SL_delay_escape_time;


	// Use this for initialization
	public void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
		// The delay is copied once here, which overwrites any inspector value, and later changes
		// to the persistent value do not reach this object.
		SL_delay_escape_time = reference.SL_delay_escape_time;
	
	}

	void PLAY_FAIRY () {

		StartCoroutine ("delayed_fbx_start");
	
		}

	void STOP_FAIRY () {
		
		StopCoroutine ("delayed_fbx_start");
		// The torch is switched off on every stop, whether or not the flash flag had turned it on.
		CameraDevice.Instance.SetFlashTorchMode(false);
		GetComponent<Animation>().Stop("FLY");
		GetComponent<Animation>().Rewind("FLY");
		GetComponent<Animation>().Play("IDLE");
		Debug.Log("HEY! STOP BESKED MODTAGET!!!"); 
		
		}

	/// <summary>
	/// STOP_FAIRY stops this coroutine, so a pending start does not run after a stop.
	/// </summary>
	IEnumerator delayed_fbx_start () {
		yield return new WaitForSeconds(SL_delay_escape_time);
		gameObject.GetComponent<Animation>().Play("FLY");
		if (reference.SL_flash == true) {
			CameraDevice.Instance.SetFlashTorchMode(true);}
		Debug.Log("HEY! BESKED MODTAGET!!!"); 
		}
}
