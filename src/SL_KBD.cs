using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using UnityEngine.SceneManagement;
using Vuforia;


/// <summary>
/// Drives password editing: opens the system keyboard, mirrors its text into kBoardString and
/// toggles the edit and calibration tweens.
/// </summary>
public class SL_KBD : MonoBehaviour {

	//hent infoscript
	private SL_persistent_stuff reference;
	
	//homemade keyboard
	public GameObject canvas_virtual_keyboard;
	public GameObject virtual_keyboard;

	//screenbuttons
	public GameObject canvas_ready_to_record;

	//GUIstyles for buttons
	public GUIStyle customBox2;		
	public GUIStyle customBox3;

	//Slate textures
	public Texture2D SL_slate_input_texture;
	public Texture2D SL_slate_input_active_texture;
	TextMeshPro m_textMeshPro;
	TMP_Text m_text;

	//keyboard
	TouchScreenKeyboard keyboard;
    bool iskBoardOpen = false;
    public bool SL_kbd_active = false;
    public float SL_Screenheight;
    public float SL_Screenwidth;
	public string kBoardString = string.Empty;
	private string tempString = "password";	
	// Use this for initialization
	void Start () {

		//hent infoscript
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
		
		// Start shows the default text until the user clears or edits it.
		kBoardString = tempString;

	    SL_Screenwidth = Screen.width;
	    SL_Screenheight = Screen.height;

	    //compensate for the screen being portrait on iPhone
	    if (SL_Screenwidth < SL_Screenheight){
	        
	        SL_Screenwidth = Screen.height;
	        SL_Screenheight = Screen.width;
	    }
	}

	/// <summary>
	/// Empties both strings, so the next kBoard0 call opens the keyboard with empty text.
	/// </summary>
	public void SL_clear_password() {

	    tempString = string.Empty;
	    kBoardString = string.Empty;
	}

	public void SL_edit_password() {

		canvas_virtual_keyboard.SetActive(true);
		virtual_keyboard.SetActive(true);
	    SL_kbd_active = true;

	    DOTween.PlayForward("EDIT_PASSWORD_DOT");

		// The fade tween plays only when a password was saved earlier but has not been entered
		// this time.
		if (reference.Password_has_been_saved == true && reference.Password_has_been_entered == false) {

	    	DOTween.PlayForward("FADE_PASSWORD_DOT");

		}

		// Needs a TextMeshProUGUI on this same object.
		TextMeshProUGUI textMeshPro = GetComponent<TextMeshProUGUI>();
	    textMeshPro.SetText(kBoardString);



	}

		
	public void SL_stop_editing_password() {

	    canvas_ready_to_record.SetActive(true);
	    // Reads from the keyboard opened by kBoard0, so kBoard0 must have run first.
	    kBoardString = keyboard.text;
	    tempString = kBoardString;
	    iskBoardOpen = false;
	    SL_kbd_active = false;

	    keyboard.active = false;			
	}


	// Update is called once per frame
	public void Update () {

	    // While editing, the label shows the typed kBoardString every frame.
	    if (SL_kbd_active == true) {

	        TextMeshProUGUI textMeshPro = GetComponent<TextMeshProUGUI>();
	       textMeshPro.SetText(kBoardString);
	    }	

	}

    /// <summary>
    /// Meant to be called repeatedly: the first call opens the keyboard, and later calls poll it
    /// until it reports done.
    /// </summary>
    public void kBoard0()
    {

        // is this the FIRST time on the keyboard since we access keyboard (open = false?)
        if (iskBoardOpen == false)
        {
            // The keyboard starts with tempString, which holds the last confirmed text.
            keyboard = TouchScreenKeyboard.Open(tempString,
            TouchScreenKeyboardType.Default, false, false, false, true, "Default Keyboard");
            DOTween.PlayForward("EDIT_PASSWORD_DOT");
            DOTween.PlayBackwards("VISIT_CALIB_DOT");
            iskBoardOpen = true;
        }   

        // On done, the text is committed and the tweens run in reverse, so the calibration button
        // comes back.
        if (keyboard.done == true)
        {  //yep it is done
            kBoardString = keyboard.text; // update kboard_string ie. what gets displayed on screen
            tempString = kBoardString;
            iskBoardOpen = false;
            SL_kbd_active = false;

            DOTween.PlayBackwards("EDIT_PASSWORD_DOT");
            DOTween.PlayForward("VISIT_CALIB_DOT");

        }
        else { //no it is not done    
            // While typing, only kBoardString follows the keyboard, and tempString keeps the last
            // confirmed value.
            kBoardString = keyboard.text;
        }


    }


 }
