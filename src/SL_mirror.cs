using UnityEngine;

public class SL_mirror : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Negative X mirrors the object horizontally; off resets scale to 1,1,1.
	/// </summary>
	public void SL_mirror_on () {
		transform.localScale = new Vector3(-1.0f ,1.0f,1.0f);
	}
	public void SL_mirror_off () {
		transform.localScale = new Vector3(1.0f ,1.0f,1.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
