// ATTACH TO CAMERA
// MOVES +++

using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Lets the user pick one of three animations before recording and answers record callbacks by
/// broadcasting messages to this GameObject and its children. The choice is kept as a name string
/// on the shared settings object, and DelayedStart reads it to start the matching video.
/// </summary>
public class SL_replaykit_controller :  MonoBehaviour
{

	private SL_persistent_stuff reference;
	private bool SL_record_ready = true;
		public GameObject flyby;
		public GameObject coin;
		public GameObject escape;

		public GUIStyle customBox;
		public GUIStyle customBox2;
		public MediaPlayerCtrl scrMedia_fly;
		public MediaPlayerCtrl scrMedia_coin;
		public MediaPlayerCtrl scrMedia_escape;
		
		public Texture2D  flyby_selected_texture;
		public Texture2D  coin_selected_texture;
		public Texture2D  escape_selected_texture;
		public Texture2D  flyby_unselected_texture;
		public Texture2D  coin_unselected_texture;
		public Texture2D  escape_unselected_texture;
		
	
public void Start() {
	SL_record_ready = true;
	reference = GameObject.Find ("persistent_info").GetComponent<SL_persistent_stuff>();

}

void OnGUI() {
		// Three 204x204 buttons run down the left edge at y 20, height/2-102 and height-234, e.g.
		// 438 and 846 on a 1080-high screen. The selected one uses its selected texture and its
		// click is ignored, while the other two switch the active object and the stored name. An
		// unrecognised name draws no buttons.
		if (SL_record_ready) {

			if (reference.SL_current_animation == "flyby") {
				
				GUI.Button (new Rect(0,20,204,204), flyby_selected_texture, customBox2);
				
				if (GUI.Button (new Rect(0,Screen.height/2-102,204,204), coin_unselected_texture, customBox2) ) {
					flyby.SetActive(false);
					coin.SetActive(true);
					escape.SetActive(false);
					reference.SL_current_animation = "coin";
				}
				
				if (GUI.Button (new Rect(0,Screen.height-204-30,204,204), escape_unselected_texture, customBox2) ) {
					flyby.SetActive(false);
					coin.SetActive(false);
					escape.SetActive(true);
					reference.SL_current_animation = "escape";
				}
			}
			
			if (reference.SL_current_animation == "coin") {
				
				GUI.Button (new Rect(0,Screen.height/2-102,204,204), coin_selected_texture, customBox2);
				
				
				if (GUI.Button (new Rect(0,20,204,204), flyby_unselected_texture, customBox2) ) {
					flyby.SetActive(true);
					coin.SetActive(false);
					escape.SetActive(false);
					reference.SL_current_animation = "flyby";
				}
				




				if (GUI.Button (new Rect(0,Screen.height-204-30,204,204), escape_unselected_texture, customBox2) ) {
					flyby.SetActive(false);
					coin.SetActive(false);
					escape.SetActive(true);
					reference.SL_current_animation = "escape";
				}
			}		



			if (reference.SL_current_animation == "escape") {
				
				GUI.Button (new Rect(0,Screen.height-204-30,204,204), escape_selected_texture, customBox2);
				

				
				if (GUI.Button (new Rect(0,20,204,204), flyby_unselected_texture, customBox2) ) {
					flyby.SetActive(true);
					coin.SetActive(false);
					escape.SetActive(false);
					reference.SL_current_animation = "flyby";
				}
				



				if (GUI.Button (new Rect(0,Screen.height/2-102,204,204), coin_unselected_texture, customBox2) ) {
					flyby.SetActive(false);
					coin.SetActive(true);
					escape.SetActive(false);
					reference.SL_current_animation = "coin";
				}
				
				
			}	
			
			
		}
		
		
	}		
		

public void SL_RK_PreviewDone() {
	SceneManager.LoadScene("master");
}
	//////////////////////////////////////
public void SL_RK_PreStart(){
	// Reaches every component on this GameObject and its children; SL_pretest answers SL_PreStart
	// by moving its object to local y -5.
	this.BroadcastMessage("SL_PreStart");
}
	//////////////////////////////////////
public void SL_RK_PreStop(){
	this.BroadcastMessage("PreStop");
}
	//////////////////////////////////////
public void SL_RK_Started() {
	// Hides the picker and starts playback by coroutine name, which is what lets SL_RK_Stopped
	// cancel it with StopCoroutine.
	SL_record_ready = false;
	StartCoroutine("DelayedStart");
} 
	//////////////////////////////////////
public void SL_RK_Stopped() {
	Debug.Log("STOP RECORDING HAS BEEN PRESSED!!!");
	Debug.Log("STOP KNAP ER TRYKKET!!!");
	// Cancels a DelayedStart that is still in its two-second wait, so a quick stop keeps the
	// video, torch and PLAY_FAIRY from starting. STOP_FAIRY is answered by SL_rot_instr_removal's
	// fade-out tween.
	StopCoroutine("DelayedStart");
	this.BroadcastMessage ("PARENT_A");
	Vuforia.CameraDevice.Instance.SetFlashTorchMode(false);
	


		this.BroadcastMessage ("STOP_FAIRY");
		
		
	}

	//////////////////////////////////////
IEnumerator DelayedStart()
	{
		yield return new WaitForSeconds(2);

		// At most one player starts, chosen by the stored name; the torch lights only if SL_flash
		// is set.
		if (reference.SL_current_animation == "flyby") {
		scrMedia_fly.Play();
		}
		
		if (reference.SL_current_animation == "coin") {
			scrMedia_coin.Play();
		}
		if (reference.SL_current_animation == "escape") {
			scrMedia_escape.Play();
		}

		if (reference.SL_flash) {
			Vuforia.CameraDevice.Instance.SetFlashTorchMode(true);
		}

		this.BroadcastMessage("PLAY_FAIRY");
		this.BroadcastMessage("UNPARENT_A");

		Debug.Log("START KNAP ER TRYKKET!!!");
	}
}
