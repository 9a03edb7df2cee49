/*
 * Draws a fixed 132-pixel button at (96, 96) that raises a click flag. When this object is pressed
 * with the mouse, it grows by 0.2 and the "menu" scene loads after five seconds of scaled time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SL_timer : MonoBehaviour {

    public GUIStyle customBox_menu;
    public Texture2D button_anim_01_texture;

    public int SL_clicked = 0;
    float timeLeft = 5;
    private float SL_timewhenclicked;

    public void OnGUI()
    {
        // Cleared at the start of every OnGUI call, so SL_clicked reads 1 only between the click
        // event and the next GUI pass.
        SL_clicked = 0;

        GUI.Box(new Rect(96, 96, 132, 132), "", customBox_menu);

        //ANIM TIME
        if (GUI.Button(new Rect(96, 96, 132, 132), button_anim_01_texture, customBox_menu))
        {
            SL_clicked = 1;
        }
    }

    /// <summary>
    /// Unity runs OnMouseDown as a coroutine here. timeLeft drops by each frame's deltaTime, so at
    /// timeScale 1 the load happens about 5 seconds after the press. A later press resets the
    /// shared timeLeft to 5.
    /// </summary>
    private IEnumerator OnMouseDown()
    {
        gameObject.transform.localScale += new Vector3(0.2f, 0.2f, 0.2f);
        timeLeft = 5;
        SL_timewhenclicked = Time.deltaTime;

        while (timeLeft > 0F)
        {
            timeLeft -= Time.deltaTime;
            if (timeLeft < 0F)
            {
                Application.LoadLevel("menu");
            }
            yield return null;
        }
    }
}
