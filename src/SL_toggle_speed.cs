using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SL_toggle_speed : MonoBehaviour {

    public Toggle speedToggle;

    public void SL_check_what_toggle_was_pressed()
    {
        // The logic is inverted: the toggle being on turns slow motion off.
        if (speedToggle.isOn)
        {
		    BroadcastMessage ("SWITCH_TO_SLOMO_OFF");
        }

        if (!speedToggle.isOn)
        {
            BroadcastMessage("SWITCH_TO_SLOMO");
        }
    }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
