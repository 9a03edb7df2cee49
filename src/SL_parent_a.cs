/*
 * PARENT_A moves the object tagged UnparentThis under the one tagged ParentCam, then sets this
 * object to a fixed local pose chosen by the current animation name in persistent_info.
 */
using UnityEngine;

public class SL_parent_a : MonoBehaviour {

	private SL_persistent_stuff reference;

	public void PARENT_A () {
		Debug.Log("DEN SKAL OGSÅ PARENTES"); 
		GameObject.FindGameObjectWithTag("UnparentThis").transform.parent = GameObject.FindGameObjectWithTag ("ParentCam").transform; 

		// Names other than flyby, coin and escape leave this object's pose unchanged, and at most
		// one branch can match.
		if (reference.SL_current_animation == "flyby") {
			PLACE_FLYBY();
		}

		if (reference.SL_current_animation == "coin") {
			PLACE_COIN();
		}

		if (reference.SL_current_animation == "escape") {
			PLACE_ESCAPE();
		}
	}

	public void PLACE_FLYBY () {
		transform.localPosition = new Vector3(-2.18f, -1.15f , 12.05f);
		transform.localEulerAngles = new Vector3(1.1700f, -121.6200f, -0.8000f);
	}

	public void PLACE_COIN () {
		transform.localPosition = new Vector3(-3.57f, 0.51f , 22.79f);
		transform.localEulerAngles = new Vector3(2.0914f, -110.6509f, 5.5305f);
	}

	public void PLACE_ESCAPE () {
		transform.localPosition = new Vector3(-0.37f, -1.14f , 5.64f);
		transform.localEulerAngles = new Vector3(2.0914f, -108.18f, 5.5305f);
	}



	// Use this for initialization
	void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
	}
}
