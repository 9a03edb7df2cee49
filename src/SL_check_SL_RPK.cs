using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Vuforia;


/// <summary>
/// Logs the reference and the SL_RPK flag every frame.
/// </summary>
public class SL_check_SL_RPK : MonoBehaviour {

	//hent infoscript
	private SL_persistent_stuff reference;

	// Use this for initialization
	void Start () {

		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

	}

	
	// Update is called once per frame
	void Update () {

		Debug.Log ("SL_RPK is ");
		// If Start found no persistent_info, the next line throws.
		Debug.Log (reference);
		Debug.Log (reference.SL_RPK);		



	}
}
