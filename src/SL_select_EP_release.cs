/*
 * Sets the persistent settings to a fixed configuration: no ads, saving to the camera roll, and
 * the end-screen purchase marked as owned. It then moves to the "master" scene only if the privacy
 * key is already stored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SL_select_EP_release : MonoBehaviour {

    public GameObject SL_PrivacySplash, SL_PrivacyParticles, SL_SYSADEX_LOGO;

    private SL_persistent_stuff reference;

    void Start (){
        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

        reference.SL_screenshots = false;
        reference.SL_RPK_record_time = 20;
        reference.SL_RPK = false;
        reference.SL_current_animation = "flyby";
        reference.SL_SHOPPING_AVAILABLE = true;
        reference.SL_ads = false;
        reference.SL_save_to_camera_roll = true;
        reference.SL_remove_end_screen_purchased = true;

        StartCoroutine("SL_Delayed_load_master_scene");
    }

    IEnumerator SL_Delayed_load_master_scene() {
        // A stored "SL_privacypolicy01" key leads straight to the logo. The logo tween gets 0.8
        // seconds before the scene switch.
        if (PlayerPrefs.HasKey("SL_privacypolicy01"))
        {
                SL_PrivacySplash.SetActive(false);
                SL_SYSADEX_LOGO.SetActive(true);
                DG.Tweening.DOTween.PlayForward("DOT_SYSADEX_LOGO_ON");
                yield return new WaitForSeconds(.8f);

                SceneManager.LoadScene("master");
        }
        else
        {
                // Without the key, only the splash is shown and this coroutine loads no scene.
                SL_PrivacySplash.SetActive(true);
        }
        yield return new WaitForSeconds(.3f);
    }

}
