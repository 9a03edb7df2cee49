/*
 * Positions this object according to the screenshot flag on the persistent settings. In screenshot
 * mode it also swaps the fairy flyby plane and the timer canvas for their screenshot variants. It
 * then plays the DOTween tweens with id "dot_screenshot_prep".
 */
using UnityEngine;
using DG.Tweening;

public class SL_screenshot_compensate : MonoBehaviour {

    private SL_persistent_stuff reference;

    public GameObject fairy_flyby_plane_screenshot, fairy_flyby_plane, canvas_timer, canvas_timer_screenshot;

    void Start(){
        reference = GameObject.Find("persistent_info").GetComponent<SL_persistent_stuff>();

            if (!reference.SL_screenshots) {
            gameObject.transform.localPosition = new Vector3(-2.18f, -1.15f, 12.05f);
        }

            // Both checks test the same flag with opposite senses, so exactly one block runs. Only
            // the z coordinate is shared between the two positions.
            if (reference.SL_screenshots) {

            fairy_flyby_plane_screenshot.SetActive(true);
            fairy_flyby_plane.SetActive(false);

            gameObject.transform.localPosition = new Vector3(-7.18f, 0.95f, 12.05f);

                canvas_timer_screenshot.SetActive(true);
                canvas_timer.SetActive(false);
                DOTween.Play("dot_screenshot_prep");

            }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
