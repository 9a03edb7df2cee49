/*
 * When the broadcast STOP_FAIRY message arrives, plays the DOTween tween with id
 * "dot_rot_instr_fade_out".
 */
using UnityEngine;

public class SL_rot_instr_removal : MonoBehaviour {
	
	
	void STOP_FAIRY() {
		DG.Tweening.DOTween.Play("dot_rot_instr_fade_out");
	}

}
