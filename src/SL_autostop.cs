using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using Vuforia;



/// <summary>
/// Ends a recording: reparents the fairies, stops and resets the timer, then unlocks all three
/// scenes.
/// </summary>
public class SL_autostop : MonoBehaviour {

	public GameObject recording_stop_Button;

	public GameObject lock_flyby;
	public GameObject lock_coin;
	public GameObject lock_escape;
	public GameObject Kontroller;
	public GameObject Timer;

	/// <summary>
	/// The timer is stopped before it is reset, so the payoff sees a reset timer.
	/// </summary>
	public void autostop() {

		//Stop fairies
		Kontroller.GetComponent<SL_broadcaster>().BROADCASTER_PARENT_FAIRY();

		//Stop timer
		Timer.GetComponent<TimerTester>().STOP_FAIRY();

		//reset timer
		Timer.GetComponent<TimerTester>().RESET_TIMER();

		//add payoff time
		BroadcastMessage("SL_Payoff");

		//hide timer and faq
		DOTween.PlayForward("HIDE_TIMER_FAQ_DOT");

		//hide stop button
		recording_stop_Button.SetActive(false);

		// All three locks are cleared, so any scene can be chosen next.
		lock_flyby.SetActive(false);
		lock_coin.SetActive(false);
		lock_escape.SetActive(false);


	}	

	// Use this for initialization
	void Start () {		
	}

	// Update is called once per frame
	void Update () {


	}

}
