using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SL_dotween_control : MonoBehaviour {
	void OnEnable () {
		// Plays the "dot_saving" tweens each time this object is enabled.
		DOTween.Play("dot_saving");
	}

	/// <summary>
	/// Replays "dot_saving" after a 0.25 second delay, so the tween starts after the caller's
	/// current frame.
	/// </summary>
	public void SL_dot_saving () {
		StartCoroutine("SL_dot_saving_cor");		
	}

	IEnumerator SL_dot_saving_cor () {
		yield return new WaitForSeconds(0.25f);
		DOTween.Play("dot_saving");
	}


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
