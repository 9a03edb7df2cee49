/*
 * Debug overlay for the shared persistent settings. Start hides the panel, and UI-callable methods
 * show or hide it and nudge the aspect multiplier. Update rebuilds a status string every frame and
 * copies it into the panel's Text while the panel is active. As a result, the text written by
 * SL_update_and_show_debug_text is replaced by the Update list on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SL_show_debug : MonoBehaviour {

    private SL_persistent_stuff reference;
    public GameObject Debug_UI_Panel, SPEED_IS_ONE;
    public string SL_debug_string;

    // Use this for initialization
    void Start () {

        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

        // Hidden at start, so the overlay appears only after SL_update_and_show_debug_text runs.
        Debug_UI_Panel.SetActive(false);
    }

    public void SL_update_and_show_debug_text()
    {

        Debug_UI_Panel.SetActive(true);

        SL_debug_string = 
            "SL_RPK_prerecording_done " + reference.SL_RPK_prerecording_done + 
            "\nSL_currently_saving " + reference.SL_currently_saving +
            "\nSL_currently_playing " + reference.SL_currently_playing +
            "\nSL_homemade_dialogue_active " + reference.SL_homemade_dialogue_active +
            "\nSL_currently_loading_a_fairy " + reference.SL_currently_loading_a_fairy +
            "\nSL_DEVICE_MODEL " + reference.SL_DEVICE_MODEL +
            "\nframeIndicator " + reference.frameIndicator +
            "\nIndicator " + reference.Indicator +
            "\nindex " + reference.index;

        // GetComponentInChildren returns the first Text found on the panel or its descendants, so
        // the panel is expected to hold a single Text.
        Debug_UI_Panel.GetComponentInChildren<Text>().text = SL_debug_string;

    }

    public void SL_hide_Debug_UI_Panel()
    {
        Debug_UI_Panel.SetActive(false);
    }

    /// <summary>
    /// Each call changes SL_aspect_multiplier by 0.025, so four calls add 0.1. Neither this method
    /// nor its paired decrement applies a bound.
    /// </summary>
    public void SL_inc_SL_testfloat()
    {
        reference.SL_aspect_multiplier = reference.SL_aspect_multiplier + 0.025f;
    }

    public void SL_dec_SL_testfloat() {
        reference.SL_aspect_multiplier = reference.SL_aspect_multiplier - 0.025f;
    }

    // Update is called once per frame
    void Update () {

        // Rebuilds the text every frame, and shows it while the panel is open.
        SL_debug_string =
            "prerecording_done " + reference.SL_RPK_prerecording_done +
            "\ncurrently_saving " + reference.SL_currently_saving +
            "\ncurrently_playing " + reference.SL_currently_playing +
            "\ndialogue_active " + reference.SL_homemade_dialogue_active +
            "\nloading_a_fairy " + reference.SL_currently_loading_a_fairy +
            "\nDEVICE_MODEL " + reference.SL_DEVICE_MODEL +
            "\nSL_fieldOfView " + reference.SL_fieldOfView +
            "\nSL_DEVICE " + reference.SL_DEVICE +
            "\nSL_suggested_speed_multiplier " + reference.SL_suggested_speed_multiplier;

        // Checking activeInHierarchy skips the text write while the panel or any parent is hidden.
        // The string is still rebuilt every frame regardless.
        if (Debug_UI_Panel.activeInHierarchy)
            Debug_UI_Panel.GetComponentInChildren<Text>().text = SL_debug_string;
    }
}
