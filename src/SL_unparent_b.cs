/*
 * On UNPARENT_B, detaches this object to the scene root and resets it to the world origin,
 * identity rotation and unit scale.
 */
using UnityEngine;

public class SL_unparent_b : MonoBehaviour {

    void UNPARENT_B (){
        Debug.Log("DEN SKAL OGSÅ UNPARENTES");

        transform.parent = null;
        transform.localRotation = Quaternion.identity;
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
    }
    void Start () {
		
	}
}
