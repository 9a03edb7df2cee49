/*
 * At start, only looks up the shared persistent settings component; nothing else happens.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class SL_trigger_rating : MonoBehaviour {

	private SL_persistent_stuff reference;

	void Start(){
		reference = GameObject.Find("persistent_info").GetComponent <SL_persistent_stuff> ();
	}

	void Update(){
	}

}
