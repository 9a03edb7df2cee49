/*
 * Shrinks this object to 0.75 of unit scale when the persistent settings name the device
 * "iPhone5S"; any other device keeps its scale.
 */
using UnityEngine;

public class SL_scale_TMP_Headline : MonoBehaviour {

    private SL_persistent_stuff reference;

    void Start(){
        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

        if (reference.SL_DEVICE == "iPhone5S"){
            gameObject.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
        }
    }
}
