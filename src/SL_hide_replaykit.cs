using UnityEngine;

/// <summary>
/// Has no behaviour; Start is empty.
/// </summary>
public class SL_hide_replaykit : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
}
