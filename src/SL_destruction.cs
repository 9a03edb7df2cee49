using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Vuforia;


/// <summary>
/// Destroys this object once SL_cube_is_alive is set below 1.
/// </summary>
public class SL_destruction : MonoBehaviour {

	public int SL_cube_is_alive;

	

	// Use this for initialization
	void Start () {

		// Start sets 1, so the object survives until another script sets the value lower.
		SL_cube_is_alive = 1;
	
	}
	
	// Update is called once per frame
	void Update () {

		if (SL_cube_is_alive < 1) {
			Debug.Log("OKOKOKOK DESTROY DESTROY DESTROY DESTROY I GET IT");
			Destroy (gameObject);
		}


	}
}
