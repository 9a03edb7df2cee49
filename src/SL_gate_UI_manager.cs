using UnityEngine;

/// <summary>
/// Holds references to four wrong and two right buttons; no logic uses them here.
/// </summary>
public class SL_gate_UI_manager : MonoBehaviour {

	public GameObject SL_wrong_button_1;
	public GameObject SL_wrong_button_2;
	public GameObject SL_wrong_button_3;
	public GameObject SL_wrong_button_4;

	public GameObject SL_right_button_1;
	public GameObject SL_right_button_2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
