using UnityEngine;

/// <summary>
/// Empty component; adding it has no effect at runtime.
/// </summary>
public class SL_scale_texture : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
