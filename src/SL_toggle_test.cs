/*
 * Test variant of the toggle check: it logs a line for each of the flyby, coin and escape toggles
 * that is on and sends no messages.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SL_toggle_test : MonoBehaviour {

    public Toggle flybyToggle, coinToggle, escapeToggle;

    public void SL_check_what_toggle_was_pressed ()
    {
        if (flybyToggle.isOn)
        {
            Debug.Log("switch to flyby");
        }
        if(coinToggle.isOn)
        {
            Debug.Log("switch to coin");
        }
        if(escapeToggle.isOn)
        {
            Debug.Log("switch to escape");
        }
    }

    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {



    }
}
