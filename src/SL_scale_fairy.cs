/*
 * Sizes this object uniformly from the field of view held in the shared "persistent_info"
 * settings. UpdateScalingOfFairy is public, so it can be called again after that value changes.
 */
using UnityEngine;

public class SL_scale_fairy : MonoBehaviour {

    private float SL_fairyscale;
    private SL_persistent_stuff reference;

    void Start() {
        reference = GameObject.Find ("persistent_info").GetComponent <SL_persistent_stuff> ();
        UpdateScalingOfFairy ();
    }

    void Awake() {
        reference = GameObject.Find ("persistent_info").GetComponent <SL_persistent_stuff> ();
        UpdateScalingOfFairy ();
    }

    public void UpdateScalingOfFairy(){
        // A linear map from field of view to scale: a field of view of 60 gives 0.6 + 0.06 = 0.66.
        // Awake runs before Start, so on load this runs twice.
        SL_fairyscale = (reference.SL_fieldOfView / 100.0f) * 1.0f +  0.06f;
        gameObject.transform.localScale =new Vector3(SL_fairyscale, SL_fairyscale, SL_fairyscale);
    }
}
