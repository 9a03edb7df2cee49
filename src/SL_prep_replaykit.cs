/*
 * Component with an empty Start, so attaching it adds no behaviour.
 */
using UnityEngine;


public class SL_prep_replaykit : MonoBehaviour {

	void Start()
	{
	}
}
