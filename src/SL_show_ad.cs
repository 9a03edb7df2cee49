/*
 * At start, sets a private flag that is true only when the persistent recording count is 2 or
 * more.
 */
using UnityEngine;

public class SL_show_ad : MonoBehaviour {

	private SL_persistent_stuff reference;

    private bool SL_ad_discretion_ok;

	void Start () {

		reference = GameObject.Find ("persistent_info").GetComponent <SL_persistent_stuff> ();

		if (reference.SL_number_of_recordings > 1) {
			SL_ad_discretion_ok = true;
		} else {
			SL_ad_discretion_ok = false;
		}
			
	}
}
