/*
 * Answers broadcast messages: SL_PreStart moves the object to local (0, -5, 0), and PLAY_FAIRY
 * does nothing.
 */
using UnityEngine;

public class SL_pretest : MonoBehaviour {
		
	void SL_PreStart () {
		transform.localPosition = new Vector3(0f,-5f,0f);
	}
	
	void PLAY_FAIRY() {

	}
	
}
