/*
 * Flips the object vertically and stretches it by 1.3 along Y, in both Awake and Start.
 */
using UnityEngine;

public class SL_flip_if_android : MonoBehaviour {


	// Use this for initialization
	void Start () {
		transform.localScale = new Vector3(1.0f , -1.3f , 1.0f); 
	}

	void Awake () {
		transform.localScale = new Vector3(1.0f , -1.3f , 1.0f); 
	}
}
