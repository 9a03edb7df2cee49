/*
 * Counts down on this object's TextMeshPro label, one number per second, using the shared
 * persistent countdown value as the counter. SL_Countdown only runs when another caller starts it
 * as a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SL_slate_countdown : MonoBehaviour {

	private SL_persistent_stuff reference;

	public string countdownString = string.Empty;

    // Use this for initialization
    void Start () {

		reference = GameObject.Find ("persistent_info").GetComponent <SL_persistent_stuff> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public IEnumerator SL_Countdown() {
		reference.SL_countdownInt = 4;
		while (reference.SL_countdownInt > -1) {
			countdownString = reference.SL_countdownInt.ToString ();

			TMPro.TextMeshProUGUI textmeshPro = GetComponent<TMPro.TextMeshProUGUI>();

			textmeshPro.SetText(countdownString);
			yield return new WaitForSeconds(1);
			reference.SL_countdownInt = reference.SL_countdownInt - 1;

			// When the counter reaches 0, it is reset to 4 and StopAllCoroutines ends this
			// coroutine, along with any others on this component, at its next yield. So 4, 3, 2
			// and 1 are shown, but 0 never is.
			if (reference.SL_countdownInt == 0) {
				reference.SL_countdownInt = 4;
				StopAllCoroutines ();
			} 
		}
	}
}
