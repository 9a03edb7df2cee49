/*
 * Scales the viewfinder against a 16:9 reference. Known 16:9 sizes keep a width factor of 1,
 * narrower screens widen x, and wider screens enlarge y and z, all multiplied by the shared aspect
 * multiplier.
 */
using UnityEngine;

public class SL_viewfinder_scale : MonoBehaviour {

    SL_persistent_stuff reference;

    public bool SL_aspect_known;
    public float A, B;

    public float X, Y;

    // Use this for initialization
    void Start () {

        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

        A = reference.SL_Screenwidth / reference.SL_Screenheight;
        B = reference.SL_Screenheight / reference.SL_Screenwidth;

        SL_aspect_known = false;
        SL_update_viewfinder_scaling();


    }

    /// <summary>
    /// SL_aspect_known is cleared only in Start, and A and B are computed only there, so later
    /// calls change nothing once a branch has run.
    /// </summary>
    public void SL_update_viewfinder_scaling()
    {

        if(reference.SL_Screenwidth == 1920f && reference.SL_Screenheight == 1080f || reference.SL_Screenwidth == 1280f && reference.SL_Screenheight == 720f || reference.SL_Screenwidth == 2560f && reference.SL_Screenheight == 1440f)
        {
            transform.localScale = new Vector3(reference.SL_aspect_multiplier * 1.0f, 1f, 1f);
            SL_aspect_known = true;
        }

        if (SL_aspect_known == false && A < 1.777f)
        {
            // 1.7777778 is 16/9, so a 4:3 screen (A = 1.333) gets X = 1.333.
            X = 1.7777778f / A;
            transform.localScale = new Vector3(reference.SL_aspect_multiplier * X, 1f, 1f);
            SL_aspect_known = true;
        }

        // A ratio between 1.777 and 1.778 that is not a listed size matches no branch and keeps
        // its scale.
        if (SL_aspect_known == false && A > 1.778f)
        {
            // 0.5625 is 9/16; for 2960×1440, B ≈ 0.486, so Y ≈ 1.16.
            Y = 0.5625f / B;
            transform.localScale = new Vector3(reference.SL_aspect_multiplier * 1.0f, Y, Y);
            SL_aspect_known = true;
        }

    }

    // Update is called once per frame
    void Update () {
		
	}
}
