/*
 * Draws an immediate-mode GUI overlay. While CubeVisibleGUI is positive (SL_cubeVisible writes it)
 * and the recorder is ready, it shows an instruction label, a right-side panel, a home button that
 * loads the menu scene, and a flash toggle. SL_flash decides which of the two flash buttons is
 * drawn, so one click swaps them on the next GUI pass.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;
using DG.Tweening;


public class SL_anim_controller : MonoBehaviour {

	//hent infoscript
	private SL_persistent_stuff reference;

	public GUIStyle customBox;		
	public GUIStyle customBox2;		
	public GUIStyle customBox3;	

	//texture
	public Texture2D record_button_ready_texture;
	public Texture2D record_button_recording_texture;
	public Texture2D restart_button_texture;
	public Texture2D home_button_texture;
	public Texture2D flash_off_button_texture;
	public Texture2D flash_on_button_texture;

	private bool SL_record_recording = false;
	private bool SL_record_ready = true;
	private bool SL_flash = false;

	public int SL_has_been_activated;
	public SL_destruction target;
	public int CubeVisibleGUI = 0;



	void Start () {		

		//hent infoscript
	    reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
	}


	void OnGUI() {


		// The label offset is reset on every GUI pass and is lowered to 100 px only while the
		// overlay shows.
		GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width/2, 200);


	    if (CubeVisibleGUI > 0){

			if (SL_record_ready == true) {

				GetComponent<GUIText> ().pixelOffset = new Vector2 (Screen.width / 2, 100);
				GetComponent<GUIText> ().text = "POINT PHONE TO PLACE FAIRY\nPRESS RECORD BUTTON";

		        // The panel starts 204 px from the right edge. Buttons are 132 px squares inset 36
		        // px from it, with home at two thirds of the height and the flash toggle ending at
		        // one third; on a 1136 by 640 screen that puts them at x 968, y 426 and y 81.
		        GUI.Box(new Rect(Screen.width-204,0, Screen.width, Screen.height), "", customBox);




		        //HOME BUTTON
		        if (GUI.Button(new Rect(Screen.width-132-36, Screen.height/3*2, 132,132), home_button_texture, customBox2)) {

		            Application.LoadLevel("menu");       

	    		}


		        //FLASH OFF BUTTON
		        if (SL_flash == false && GUI.Button(new Rect(Screen.width-132-36, Screen.height/3-132,132,132), flash_off_button_texture, customBox2)) {

					GUI.Button (new Rect (Screen.width - 132 - 36, Screen.height / 3 - 132, 132, 132), flash_on_button_texture, customBox2);
					// The off button sets SL_flash and turns the torch on; the on button, drawn
					// from the next pass onward, clears SL_flash and turns the torch off.
					SL_flash = true;

	    			  if (reference.SL_flash = true) {

	    			  	CameraDevice.Instance.SetFlashTorchMode(true);   
	    			  }	

	    		}

					

				//FLASH ON BUTTON
				if (SL_flash == true && GUI.Button(new Rect(Screen.width-132-36, Screen.height/3-132,132,132), flash_on_button_texture, customBox2)) {

					SL_flash = false;
					CameraDevice.Instance.SetFlashTorchMode(false);  
				

	    		}

    		}
    	}
	}
}
