/*
 * Turns PLAY_FAIRY and STOP_FAIRY messages into trigger flags on the target TimerTester.
 */
using UnityEngine;

public class SL_trigger_timer : MonoBehaviour {

    public TimerTester target;

    void PLAY_FAIRY()
    {
            target.SL_TIMER_TRIGGERED = true;
    }

    void STOP_FAIRY()
    {
            target.SL_TIMER_STOP_TRIGGERED = true;
    }

}
