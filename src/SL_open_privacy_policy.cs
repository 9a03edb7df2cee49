/*
 * Opens a fixed privacy policy page with Application.OpenURL when the mouse button goes down over
 * this object's collider.
 */
using UnityEngine;

public class SL_open_privacy_policy : MonoBehaviour {

	private static void OnFailure(string reason) {
	}
	
	private void OnURLReceived(string url) {
		Application.OpenURL(url);
	}
	

	public void OpenDataURL() {
		Application.OpenURL("https://www.iubenda.com/privacy-policy/YOUR_POLICY_ID"); 
	}


	private void OnMouseOver () {
		if (Input.GetMouseButtonDown(0)) {
			OpenDataURL(); 
		}
	}
}
