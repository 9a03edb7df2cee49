using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;



/// <summary>
/// Sends named messages to this object and all its children.
/// </summary>
public class SL_broadcaster : MonoBehaviour {

	// Use this for initialization
	void Start () {


	}


	
	// Update is called once per frame
	void Update () {


	}




	public void BROADCASTER_STOP_FAIRY () {

    	// BroadcastMessage requires a receiver by default, so at least one child must implement
    	// the method.
    	BroadcastMessage("STOP_FAIRY");

	}



	public void BROADCASTER_PARENT_FAIRY () {

    	BroadcastMessage("PARENT_A");

	}



public void BROADCASTER_UpdateScalingOfFairy () {

    	BroadcastMessage("UpdateScalingOfFairy");

	}

}
