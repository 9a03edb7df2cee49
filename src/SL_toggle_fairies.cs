/*
 * UI callback that, for each of the flyby, coin and escape toggles that is on, broadcasts a switch
 * message to this object and its children.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SL_toggle_fairies : MonoBehaviour {

    public Toggle flybyToggle, coinToggle, escapeToggle, faqToggle, optionsToggle, shopToggle;

    public void SL_check_what_toggle_was_pressed ()
    {
		// Each toggle is checked separately, so if several are on, the messages go out in flyby,
		// coin, escape order.
		if (flybyToggle.isOn) {
			Debug.Log ("switch to flyby");
			BroadcastMessage ("SL_switch_to_flyby");
		}

		if (coinToggle.isOn) {
			Debug.Log ("switch to coin");
			BroadcastMessage ("SL_switch_to_coin");
		}

		if (escapeToggle.isOn) {
			Debug.Log ("switch to escape");
			BroadcastMessage("SL_switch_to_escape");
		}

    }

    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

    }
}
