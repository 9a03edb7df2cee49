/*
 * Picks a menu field of view from the device name in the shared persistent component and writes it
 * to the main camera every frame. Unlisted devices keep the value set previously, 45 from Start.
 */
using UnityEngine;

public class SL_FOV_adjust_menu : MonoBehaviour {

	
	private SL_persistent_stuff reference;
	public float SL_menu_fieldOfView;
	
	
	// Use this for initialization
	void Start () {
	
		SL_menu_fieldOfView = 45f;
		
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (reference.SL_DEVICE == "iPad3Gen" || reference.SL_DEVICE == "iPad4Gen") {
			SL_menu_fieldOfView = 46f;
		}
		
		if (reference.SL_DEVICE == "iPadMini2Gen" || reference.SL_DEVICE == "iPadMini3Gen" || reference.SL_DEVICE == "iPadMini4Gen") {
			SL_menu_fieldOfView = 46f;
		}
		
		if (reference.SL_DEVICE == "iPhone4S") {
			SL_menu_fieldOfView = 35f;
		}
		
		if (reference.SL_DEVICE == "iPhone6") {
			SL_menu_fieldOfView = 35f;
		}
		
		if (reference.SL_DEVICE == "iPhone6Plus") {
			SL_menu_fieldOfView = 35f;
		}
		
		// Reapplied every frame, so this overrides any other writer of the main camera's field of
		// view.
		Camera.main.fieldOfView = SL_menu_fieldOfView;
	
	}
}
