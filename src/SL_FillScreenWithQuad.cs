using UnityEngine;

/// <summary>
/// Start and Update also run in the editor.
/// </summary>
[ExecuteInEditMode]
public class SL_FillScreenWithQuad : MonoBehaviour
{
    // Cameras used to make the background made up of two screens
    public Camera SourceCamera1;
    public Camera SourceCamera2;

    // The targets to which they will render to
    private RenderTexture rt1;
    private RenderTexture rt2;

    // Camera.main.. cached for faster access
    private Camera cam;

    // The distance from the camera to put the quad, has to be after the nearClip
    public float DistanceFromCamera = 0.01f;

    public int depth = 16;
    public RenderTextureFormat RTFormat = RenderTextureFormat.DefaultHDR;

    void Start()
    {
        // The textures are regenerated with the true height and width of the screen.
        rt1 = new RenderTexture(Screen.width, Screen.height, depth, RTFormat);
        // Sized once at start, so later changes to the screen size are not picked up.
        rt1.Create();
        rt2 = new RenderTexture(Screen.width, Screen.height, depth, RTFormat);
        rt2.Create();

        // Set the shader texture targets
        gameObject.GetComponent<MeshRenderer>().sharedMaterial.SetTexture("_RT1", rt1);
        // Writing to sharedMaterial changes every renderer using this material, and the asset
        // itself in the editor.
        gameObject.GetComponent<MeshRenderer>().sharedMaterial.SetTexture("_RT2", rt2);
    }

    // This needs to be done every frame to account for the dynamic position of the camera!
    void Update()
    {
        // Check that both cameras exist, if they dont, return so the possible error doesnt pollute the log.
        if (SourceCamera1 == null || SourceCamera2 == null)
            return;

        // Make the cameras render to their respective textures
        SourceCamera1.targetTexture = rt1;
        // Both renders happen before the quad is moved, so this frame's images are used.
        SourceCamera1.Render();

        SourceCamera2.targetTexture = rt2;
        SourceCamera2.Render();

        // Cache the camera
        cam = Camera.main;

        // Move the "screen" quad in front of the camera, this demo only uses it for background, so everything else is culled.
        float dist = cam.nearClipPlane + DistanceFromCamera;
        // DistanceFromCamera must stay positive to keep the quad past the near plane.
        transform.position = cam.transform.position + cam.transform.forward * dist;

        //The height of the quad
        var height = Mathf.Tan(cam.fieldOfView * Mathf.Deg2Rad * 0.5f) * dist * 2;

        // Make it fill the view according to the formula => height/width = tan(90 * 0.5 * Mathf.Deg2Rad) * 2 * distance
        var vfov = 2f * Mathf.Tan(0.5f * Camera.main.fieldOfView * Mathf.Deg2Rad) * dist;
        // At 60 degrees and dist 0.31, vfov = 2 × tan 30° × 0.31 ≈ 0.358, and at 16:9 the width is
        // ≈ 0.636. Z is 0 because the quad is flat.
        var hfov = vfov * Screen.width / Screen.height;
        transform.localScale = new Vector3(hfov, vfov, 0);
    }
}
