/*
 * Binds a UI slider to the shared volume. Start shows the stored value, and each change writes the
 * value to both the current and maximum volume and persists it in PlayerPrefs under "SL_volume".
 */
using UnityEngine;
using UnityEngine.UI;

public class SL_volume_update : MonoBehaviour {

    SL_persistent_stuff reference;

    public Slider SL_volume_slider;

    // Use this for initialization
    void Start () {
        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

        SL_volume_slider.value = reference.SL_volume;
    }

    public void SL_volume_has_been_changed()
    {
        reference.SL_volume_max = SL_volume_slider.value;
        reference.SL_volume = SL_volume_slider.value;

        PlayerPrefs.SetFloat("SL_volume", SL_volume_slider.value);
    }


    // Update is called once per frame
    void Update () {
		
	}
}
