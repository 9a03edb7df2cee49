/*
 * On UNPARENT_A, moves the first object tagged "UnparentThis" under the first object tagged
 * "Kontroller", keeping its world placement.
 */
using UnityEngine;

public class SL_unparent_a : MonoBehaviour {

    void UNPARENT_A()
    {
        Debug.Log("DEN SKAL OGSÅ UNPARENTES");

        GameObject.FindGameObjectWithTag("UnparentThis").transform.parent = GameObject.FindGameObjectWithTag("Kontroller").transform; //must be orinteted by Kontroller(rotation)
    }
    void Start () {
		
	}
}
