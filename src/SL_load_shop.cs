/*
 * Draws a styled box and a 132-pixel shop button with immediate-mode GUI, placing the button 36
 * pixels from the right edge and 66 from the bottom.
 */
using UnityEngine;

public class SL_load_shop : MonoBehaviour {

	public GUIStyle customBox;

	public GUIStyle customBox2;

	public Texture2D shop_ready_texture;
	public Texture2D shop_clicked_texture;

	void OnGUI () {

		GUI.Box(new Rect(Screen.width,0,Screen.width, Screen.height), string.Empty , customBox);

		
		if (GUI.Button(new Rect(Screen.width -132 -36, Screen.height -132 - 66, 132, 132), shop_ready_texture, customBox2)) {
		}
	}


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
