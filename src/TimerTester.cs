/*
 * Runs an on-screen recording timer and stops recording automatically after a time limit. Other
 * code sets SL_TIMER_TRIGGERED or calls STOP_FAIRY. Update acts on those flags by replacing the
 * SimpleTimer and driving DOTween animations, and copies the timer's values into public fields.
 * OnGUI reads those copies to enforce the limit, roll the count over past 60, and write the time
 * to this object's TextMeshPro text.
 */
using UnityEngine;

public class TimerTester : MonoBehaviour
{
    SL_persistent_stuff reference;

    public float life = 10f;
    public SimpleTimer timer;
    public float elapsed, normalized, timerLife;
    public bool isFinished, isPaused;

    public float elapsedRoundedMinutes;
    public string SL_second;

    TMPro.TextMeshPro m_textMeshPro;
    TMPro.TMP_Text m_text;
    const string k_label = "The count is <#0080ff>{0}</color>";

    public bool SL_TIMER_TRIGGERED;
    public bool SL_TIMER_STOP_TRIGGERED;

    public GameObject SL_MainCamera;

    private void Start()
    {
        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

        timer = new SimpleTimer(life, false);
        // The timer starts out stopped, so nothing counts until SL_TIMER_TRIGGERED is set.
        timer.Stop();
        elapsedRoundedMinutes = 0;

        TMPro.TextMeshProUGUI tmpro = GetComponent<TMPro.TextMeshProUGUI>();
        tmpro.SetText("00:00:00");
    }

    public void STOP_FAIRY()
    {
        timer = new SimpleTimer(life, false);
        timer.Stop();
        elapsedRoundedMinutes = 0;

        TMPro.TextMeshProUGUI tmpro = GetComponent<TMPro.TextMeshProUGUI>();
        tmpro.SetText("00:00:00");

        // The next Update resets the timer again and rewinds the REC indicator tween.
        SL_TIMER_STOP_TRIGGERED = true;
    }

    public void RESET_TIMER()
    {
        DG.Tweening.DOTween.Play("dot_reset_timer");

        TMPro.TextMeshProUGUI tmpro = GetComponent<TMPro.TextMeshProUGUI>();
        tmpro.SetText("00:00:00");
    }


    void Update()
    {
        // OnGUI uses only these copies, so it sees the values from the most recent Update.
        elapsed = timer.elapsed;
        normalized = timer.normalized;
        isFinished = timer.isFinished;
        isPaused = timer.isPaused;
        timerLife = timer.life;


        if (SL_TIMER_TRIGGERED)
        {
            // A fresh timer counts from zero, and clearing the flag makes this run once per
            // trigger.
            timer = new SimpleTimer(life, false);
            DG.Tweening.DOTween.Play("REC_indicator");
            SL_TIMER_TRIGGERED = false;
        }

        if (SL_TIMER_STOP_TRIGGERED)
        {




            timer = new SimpleTimer(life, false);
            timer.Stop();
            elapsedRoundedMinutes = 0;

            TMPro.TextMeshProUGUI tmpro = GetComponent<TMPro.TextMeshProUGUI>();

            DG.Tweening.DOTween.Pause("REC_indicator");
            DG.Tweening.DOTween.Rewind("REC_indicator",true);
            DG.Tweening.DOTween.Play("dot_reset_timer");



            Debug.Log("HELLO STOP TIMER TRIGGEREEEEERERRRR");

            SL_TIMER_STOP_TRIGGERED = false;
        }

    }


    void OnGUI()
    {
        // The value is shifted down by one and rounded up: elapsed 0.4 gives 0, which leaves the
        // text unchanged, and 5.2 gives 5.
        int actualTime = Mathf.CeilToInt(elapsed - 1);

        // Slow-motion recording stops after 13 s and normal recording after 15 s, through SL_HUD
        // and SL_autostop on the main camera.
        if (elapsed > 13f && reference.SL_GUI_is_set_to_record_in_slomo == true)
        {
            SL_MainCamera.GetComponent<SL_HUD>().SL_user_clicked_on_stop_recording_android();

            SL_MainCamera.GetComponent<SL_autostop>().autostop();
        }

        if (elapsed > 15f && reference.SL_GUI_is_set_to_record_in_slomo == false)
        {
            SL_MainCamera.GetComponent<SL_HUD>().SL_user_clicked_on_stop_recording_android();

            SL_MainCamera.GetComponent<SL_autostop>().autostop();
        }


        // Past 60 s the timer restarts and 0.5 is added to the value shown in the middle field.
        if (elapsed > 60)
        {
            elapsedRoundedMinutes = elapsedRoundedMinutes+0.5f;
            timer = new SimpleTimer(life, false);

        }
        string stringM = actualTime.ToString().PadLeft(2, '0');

        // At elapsed 60.3, actualTime is ceil(59.3) = 60, so the last field reads 00 rather than
        // 60.
        if (stringM == "60")
        {
            stringM = "00";
        }

        string timeSEC = elapsedRoundedMinutes.ToString().PadLeft(2, '0');
        // The first field is always 00.
        string timeMIN = "00";


        SL_second = actualTime.ToString().PadLeft(2, '0');


        if (actualTime>0) { 
        TMPro.TextMeshProUGUI tmpro = GetComponent<TMPro.TextMeshProUGUI>();
        tmpro.SetText(timeMIN + ":" + timeSEC + ":" + stringM);
        }

    }
}
