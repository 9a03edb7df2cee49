/*
 * Keeps the menu controls in step with purchases and app state by polling shared flags. Start
 * first grants watermark removal on weak devices, then runs a loop while nothing is playing. Each
 * pass sets the record button or its greyed copy, turns owned products into shared flags, and
 * shows or hides the shop, speed, FAQ and calibration controls from those flags. Flags are only
 * set true here, so an unlock lasts for the session. The loop ends once playback starts, and
 * Check_what_is_purchased_VOID starts it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SL_what_is_purchased : MonoBehaviour {

    SL_persistent_stuff reference;

    public GameObject shopToggle;
    public GameObject speedButtons;
    public GameObject faqToggle;
    public GameObject optionsToggle;
    public GameObject gearsToggle;


    public GameObject recordButton;
    public GameObject recordButton_greyed;
    public GameObject recording_stop_Button;

    // Use this for initialization
    void Start () {

        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

        if (reference.SL_device_is_weak == true)
        {
            reference.SL_remove_watermark_purchased = true; //needs to be AFTER start from SL_persistent_stuff
        }

        StartCoroutine("Check_what_is_purchased");
	}

    public void Check_what_is_purchased_VOID()
    {
        StartCoroutine("Check_what_is_purchased");
    }

    /// <summary>
    /// Each pass waits 0.1 s both before and after its updates, so the controls refresh about every
    /// 0.2 s, the first time 0.1 s after starting.
    /// </summary>
    public IEnumerator Check_what_is_purchased () {


        while (reference.SL_currently_playing == false) 
        {

            yield return new WaitForSeconds(0.1f);


            /////SHOW RECORD BUTTON BASED ON STATUS
            if (reference.SL_RPK_prerecording_done && !reference.SL_currently_saving && !reference.SL_currently_playing && !reference.SL_homemade_dialogue_active && !reference.SL_currently_loading_a_fairy)
                {
                    recordButton.SetActive(true);
                    recordButton_greyed.SetActive(false);
                }
                else
                {
                    recordButton.SetActive(false);
                    recordButton_greyed.SetActive(true);
                }


                //---------------------------

            if (SIS.DBManager.isPurchased("unlock_fairies_g")) 
            { 

                Debug.Log("unlock_fairies IS purchased!");
                reference.SL_fairies_purchased = true;
                reference.SL_remove_watermark_purchased = true;
                reference.SL_remove_ads_all_purchased = true;
                reference.SL_ads = false;
            }

            if (SIS.DBManager.isPurchased("remove_banner"))
            {

                Debug.Log("remove_banner IS purchased!");
                reference.SL_remove_watermark_purchased = true;
                reference.SL_remove_ads_all_purchased = true;
                reference.SL_ads = false;

            }

            // The mere presence of this key, whatever its value, sets every flag, including saving
            // recordings, which neither store product sets here.
            if (PlayerPrefs.HasKey("SL_unlock_all_IAP"))
            {
                reference.SL_fairies_purchased = true;
                reference.SL_save_recording_purchased = true;
                reference.SL_remove_ads_all_purchased = true;
                reference.SL_remove_watermark_purchased = true;
                reference.SL_ads = false;
            }

            // Weak devices already have the watermark flag, so on them owning only the fairies
            // unlock is enough to hide the shop.
            if (reference.SL_fairies_purchased && reference.SL_remove_watermark_purchased)
            {

                Debug.Log("ALL (new) IAP IS purchased!!!");
                reference.SL_SHOPPING_AVAILABLE = false; //this hides the shop button for good as NOTHING remains for unlock!

            }

            // The shop also stays hidden whenever SL_device_can_rpk is false, even if shopping is
            // still available.
            if (reference.SL_SHOPPING_AVAILABLE == true && reference.SL_device_can_rpk == true)
            {
                shopToggle.SetActive(true);
            }
            else
            {
                shopToggle.SetActive(false);
            }

            //SHOW SPEED BUTTONS
            if (reference.SL_device_can_rpk == true && reference.SL_save_recording_purchased == true && reference.SL_this_android_device_has_been_speed_tested == true)
            {
                speedButtons.SetActive(true);
            }
            else
            {
                speedButtons.SetActive(false);
            }



            if (reference.SL_save_recording_purchased == true && reference.SL_save_to_camera_roll == true && reference.SL_this_android_device_has_been_speed_tested == true)
            {
                faqToggle.SetActive(true);
            }
            else
            {
                faqToggle.SetActive(false);
            }




            //SHOW CALIBRATION ICON
            if (PlayerPrefs.HasKey("SL_user_adjusted_POV"))
            {
                reference.SL_calibration_request_shown_in_this_session = 1;
            }

            // The icon is also hidden while the user is adjusting, while a dialogue or save is
            // active, and until the device has been speed tested.
            if (reference.SL_user_is_adjusting_FOV == false && reference.SL_calibration_request_shown_in_this_session > 0 && reference.SL_this_android_device_has_been_speed_tested == true  && !reference.SL_homemade_dialogue_active && !reference.SL_currently_saving)
            {
                gearsToggle.SetActive(true);
            }
            else
            {
                gearsToggle.SetActive(false);
            }



            yield return new WaitForSeconds(0.1f);


        }

    }


}
