/*
 * At start, if the persistent_info flag for RPK and EP is set, starts a coroutine that waits for
 * the record time stored there.
 */
using UnityEngine;
using System.Collections;

public class SL_enable_RPK_and_EP : MonoBehaviour {
	private SL_persistent_stuff reference;
	// Use this for initialization
	void Start () {
		reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

		if (reference.SL_RPK_and_EP == true) {
			StartCoroutine("DelayedStopRecording");
		}
	}

	IEnumerator DelayedStopRecording () {
		yield return new WaitForSeconds(reference.SL_RPK_record_time);
	}
}
