// ATTACH TO MAIN CAM
// MOVES +++



using UnityEngine;

public class SL_restart : MonoBehaviour
{	
	public GUIStyle customBox;
	public Texture2D  restart_button_texture;
	
	
	void OnGUI() {
		// The box sits under the button's identical rect; a click loads the "fairy_escape" level.
		GUI.Box(new Rect(96,96,132,132),string.Empty,customBox);

		if (GUI.Button (new Rect(96,96,132,132), restart_button_texture, customBox) ) {
			Application.LoadLevel("fairy_escape");
		}
		
		
	}
}
