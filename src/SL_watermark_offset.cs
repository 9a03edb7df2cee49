/*
 * Moves this object up 30 units, once at Start, on only three screen sizes. All other sizes keep
 * the position set in the scene, including the two that are checked with empty bodies.
 */
using UnityEngine;

public class SL_watermark_offset : MonoBehaviour {

    SL_persistent_stuff reference;

    void Start() {

        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

        if (reference.SL_Screenwidth == 1920f && reference.SL_Screenheight == 1200f)
        {
            //position stays the same
        }
        if (reference.SL_Screenwidth == 2048f && reference.SL_Screenheight == 1536f)
        {
            //position stays the same
        }
        // All three sizes share the same aspect ratio, about 2.06:1 (for example 2960/1440).
        if (reference.SL_Screenwidth == 2960f && reference.SL_Screenheight == 1440f || reference.SL_Screenwidth == 2220f && reference.SL_Screenheight == 1080f || reference.SL_Screenwidth == 1480f && reference.SL_Screenheight == 720f)
        {
            transform.localPosition = new Vector3(0f, 30f, 0f);
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
