using UnityEngine;

public class Spin : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Scaled by Time.deltaTime so the speeds are degrees per second on x, y and z, whatever
        // the frame rate.
        transform.GetComponent<Transform>().Rotate(Time.deltaTime * -30, Time.deltaTime * 140, Time.deltaTime * -50);



    }
}
