/*
 * Start menu drawn with immediate-mode GUI. Each button writes a preset of flags to the shared
 * persistent settings, and most then load the "master" scene, so the flags must be set before
 * LoadScene for that scene to see them. Two buttons tune the warmup value in place, and one only
 * raises the lens-measuring flag. Start resets the screenshot flag and sets the record time to 20
 * before any button can be pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SL_select_RPK_or_EP : MonoBehaviour {

    public float SL_Screenwidth, SL_Screenheight, SL_screenAspect;

    private SL_persistent_stuff reference;

    // Use this for initialization
    void Start () {

        SL_Screenwidth = Screen.width;
		SL_Screenheight = Screen.height;
        // This is height over width: 640 x 1136 gives 1.775, and a landscape 1136 x 640 gives
        // about 0.563.
        SL_screenAspect = SL_Screenheight / SL_Screenwidth; 

		reference = GameObject.Find ("persistent_info").GetComponent<SL_persistent_stuff> ();

        reference.SL_screenshots = false;
        reference.SL_RPK_record_time = 20;
		
	}

	/// <summary>
	/// OnGUI can run several times per frame, but each GUI.Button returns true only on the click
	/// event itself, so a preset is applied once per press.
	/// </summary>
	void OnGUI() { 

        // Integer divisions set the button grid. Columns sit at a twelfth, a quarter, 1/2.5 and
        // 1/1.75 of the width, and rows at an eighteenth, a quarter and half of the height. For
        // example, 1136 / 12 rounds down to 94 pixels.
        if (GUI.Button(new Rect(Screen.width / 12, Screen.height / 18, Screen.width / 8, Screen.height / 8), "START\nRELEASE CANDIDATE\n2.0"))
        {
            reference.SL_RPK = false;
            reference.SL_current_animation = "flyby";
            reference.SL_SHOPPING_AVAILABLE = true;
            SceneManager.LoadScene("master");
        }

            // Raises SL_RPK_and_EP without touching SL_RPK, so SL_RPK keeps whatever value it
            // already had. The label shows the current record time, which is 20 after Start.
            if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 18, Screen.width / 8, Screen.height / 8), "START AND RECORD\nEVERYTHING FOR \n" + reference.SL_RPK_record_time + "\nSECONDS"))
           {
            reference.SL_RPK_and_EP = true;
            reference.SL_current_animation = "flyby";
            reference.SL_SHOPPING_AVAILABLE = true;
            SceneManager.LoadScene("master");
           }

            // Both RC3 buttons apply the same preset and differ only in SL_save_to_camera_roll;
            // this one sets it true.
            if (GUI.Button(new Rect(Screen.width / 1.75f, Screen.height / 2, Screen.width / 8, Screen.height / 8), "RC3 MINUS ADS\nSAVE TO CAMERAROLL" + "\nWARMUP mult: " + reference.SL_RPK_warmup_time))
        {
            reference.SL_screenshots = false;
            reference.SL_RPK_record_time = 20;
            reference.SL_RPK = false;
            reference.SL_current_animation = "flyby";
            reference.SL_SHOPPING_AVAILABLE = true;
            reference.SL_ads = false;
            reference.SL_save_to_camera_roll = true;
            reference.SL_remove_end_screen_purchased = true;
            SceneManager.LoadScene("master");
        }

           if (GUI.Button(new Rect(Screen.width / 1.75f, Screen.height / 4, Screen.width / 8, Screen.height / 8), "RC3 MINUS ADS\nNOT SAVE TO CAMERAROLL" + "\nWARMUP mult: " + reference.SL_RPK_warmup_time))
           {
            reference.SL_screenshots = false;
            reference.SL_RPK_record_time = 20;
            reference.SL_RPK = false;
            reference.SL_current_animation = "flyby";
            reference.SL_SHOPPING_AVAILABLE = true;
            reference.SL_ads = false;
            reference.SL_save_to_camera_roll = false;
            reference.SL_remove_end_screen_purchased = true;
            SceneManager.LoadScene("master");
           }

        // Only sets the flag and stays in this scene, so a later button press carries it into
        // "master".
        if (GUI.Button(new Rect(Screen.width / 12, Screen.height / 4, Screen.width / 8, Screen.height / 8), "MEASURE LENSE"))
        {
            reference.SL_measure_lense = true;
        }

        if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 4, Screen.width / 8, Screen.height / 8), "SCREENSHOTS"))
        {
            reference.SL_RPK = false;
            reference.SL_current_animation = "flyby";
            reference.SL_screenshots = true;
            SceneManager.LoadScene("master");
        }

        // Loads "master" with only SL_RPK cleared; all other settings keep their current values.
        if (GUI.Button(new Rect(Screen.width / 12, Screen.height / 2, Screen.width / 8, Screen.height / 8), "DEVICE:\n" + reference.SL_DEVICE))
        {
            reference.SL_RPK = false;
            SceneManager.LoadScene("master");
        }

        // Steps are 0.1 in either direction with no limit applied. The RC3 button labels show the
        // resulting value.
        if (GUI.Button(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 8, Screen.height / 8), "LONGER WARMUP"))
        {
            reference.SL_RPK_warmup_time = reference.SL_RPK_warmup_time + 0.1f;
        }
        if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 2, Screen.width / 8, Screen.height / 8), "SHORTER WARMUP"))
        {
            reference.SL_RPK_warmup_time = reference.SL_RPK_warmup_time - 0.1f;
        }
    }
}
