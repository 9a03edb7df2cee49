/*
 * Each frame copies CubeVisible into the target SL_anim_controller's CubeVisibleGUI. It also sets
 * the object's scale to 12 by 5 by 12 while the value is positive and shrinks it to 0.01 below 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Vuforia;


public class SL_cubeVisible : MonoBehaviour {

	public int CubeVisible;

	public SL_anim_controller target;



	// Use this for initialization
	void Start () {

		CubeVisible = 1;
	
	}
	
	// Update is called once per frame
	void Update () {

		if (CubeVisible > 0) {

	  		 transform.localScale = new Vector3(12, 5, 12);
	   		target.CubeVisibleGUI = 1;
		}

		if (CubeVisible < 1) {

	  		 transform.localScale = new Vector3(.01f, .01f, .01f);
	   		target.CubeVisibleGUI = 0;
		}


	}
}
