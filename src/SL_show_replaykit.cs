/*
 * Component with an empty Start; it reads and changes no state.
 */
using UnityEngine;

public class SL_show_replaykit : MonoBehaviour {

	void Start () {
    }
	
}
