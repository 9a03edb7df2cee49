/*
 * On a tap, reverses the film-roll shake and scale tweens, counts the click in persistent_info,
 * then rewinds all tweens and plays the fairy appear tween.
 */
using UnityEngine;
using DG.Tweening;

public class SL_open_RPK_preview : MonoBehaviour {
	
	private SL_persistent_stuff reference;

	// Use this for initialization
	void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();
	}

	void OnMouseDown () {
		DOTween.PlayBackwards("dot_film_roll_shake");
		DOTween.PlayBackwards("dot_film_roll_scale");
		reference.SL_film_roll_clicked_on++; 
		DOTween.RewindAll(true);
		DOTween.Play("dot_fairy_appear");
	}
}
