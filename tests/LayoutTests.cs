/*
 * Launches the game and checks the scales and positions that the layout scripts leave on named
 * main-screen objects. The first test uses the default launch size, and the theory repeats the
 * checks for a tall screen, a wide screen and an unlisted screen size. The last test builds its
 * own small scene to check screen halving, headline scaling, flip, mirror, and a full-screen quad
 * fed by two cameras.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 19: the layout scripts fit the main screen to the screen size.</summary>
public class LayoutTests : GameTest
{
    /// <summary>
    /// Reads the local scale of the object that Obj finds by name, and most assertions below
    /// compare against it.
    /// </summary>
    static Vector3 Scale(string name) => Obj(name).transform.localScale;

    [Fact]
    public void Job19_MainScreenFitsA1920x1080Screen()
    {
        LaunchToMaster();
        AssertVector(-95.01582f, 59.38483f, 53.44635f, Scale("video_plane"));
        Assert.Equal(1.25f, Scale("FAQ").x);
        Assert.Equal(74.05f, Scale("payoff_plane").x);
        Assert.Equal(1.46f, Scale("slate_text").x);
        AssertVector(1.1f, 1f, 1f, Scale("viewfinder"));
        AssertVector(-340.2f, 172f, 516f, Obj("countdown_plane").transform.localPosition);
        AssertVector(0f, 0f, 0f, Obj("watermark").transform.localPosition);
        Assert.Equal(1f, Scale("headline").x);
        // Compared to four decimals because the expected scale is not an exact float.
        Assert.Equal(0.5111f, Scale("flyby").x, 4);
    }

    /// <summary>
    /// The portrait row gives a viewfinder x of 1.1 × 2048 / 1536 ≈ 1.4667. The wide row gives a
    /// viewfinder y of 0.5625 × 2220 / 1080 ≈ 1.1563 and lifts the watermark to y 30. The 800 x 480
    /// row has no entry of its own, so FAQ, payoff and slate stay at 1. Its viewfinder x is 1.1 ×
    /// 1.7778 / 1.6667 ≈ 1.1733.
    /// </summary>
    [Theory]
    [InlineData(1536, 2048, 1.8f, 61f, 1.681f, -88.46732f, 1.1f * 2048f / 1536f, 1f, 0f)]
    [InlineData(2220, 1080, 1f, 61f, 1f, -95.01582f, 1.1f, 0.5625f * 2220f / 1080f, 30f)]
    [InlineData(800, 480, 1f, 1f, 1f, -95.01582f, 1.1f * 1.7777778f / (800f / 480f), 1f, 0f)]
    public void Job19_OtherScreensKnownAndUnknown(int width, int height, float faq, float payoff, float slate, float planeX, float viewfinderX, float viewfinderY, float watermarkY)
    {
        LaunchToMaster(width: width, height: height);
        Assert.Equal(faq, Scale("FAQ").x);
        Assert.Equal(payoff, Scale("payoff_plane").x);
        Assert.Equal(slate, Scale("slate_text").x);
        Assert.Equal(planeX, Scale("video_plane").x);
        Assert.Equal(viewfinderX, Scale("viewfinder").x, 4);
        Assert.Equal(viewfinderY, Scale("viewfinder").y, 4);
        Assert.Equal(watermarkY, Obj("watermark").transform.localPosition.y);
    }

    [Fact]
    public void Job19_ScreenResolutionHeadlineFlipMirrorAndQuad()
    {
        Launch("iPhone5S", 1334, 750);
        Info.SL_DEVICE = "iPhone5S";
        Alone<SL_screen_resolution>();
        var headline = Alone<SL_scale_TMP_Headline>("headline");
        var flip = Alone<SL_flip_if_android>("flipped");
        var mirror = Alone<SL_mirror>("mirrored");
        var quad = Alone<MeshRenderer>("quad").gameObject.AddComponent<SL_FillScreenWithQuad>();
        quad.SourceCamera1 = Alone<Camera>("source 1");
        quad.SourceCamera2 = Alone<Camera>("source 2");
        // Asserted before the first Step, so the flip is already in place once the components are
        // added.
        AssertVector(1f, -1.3f, 1f, flip.transform.localScale);
        EngineHost.Step();

        // One Step halves the launched 1334 x 750 screen to 667 x 375 and sets the headline x
        // scale to 0.75.
        Assert.Equal(667, Screen.width);
        Assert.Equal(375, Screen.height);
        Assert.Equal(0.75f, headline.transform.localScale.x);
        mirror.SendMessage("SL_mirror_on");
        Assert.Equal(-1f, mirror.transform.localScale.x);
        mirror.SendMessage("SL_mirror_off");
        Assert.Equal(1f, mirror.transform.localScale.x);

        EngineHost.Step();
        // After a second Step, the quad's "_RT1" texture is as wide as the halved screen, and
        // SourceCamera1 has rendered twice.
        Assert.Equal(667, quad.GetComponent<MeshRenderer>().sharedMaterial.GetTexture("_RT1") is RenderTexture rt ? rt.width : 0);
        Assert.Equal(2, quad.SourceCamera1.renders);
        // The quad sits 0.01 past the near clip plane. It is sized to the view height at that
        // distance, 2·tan(fov/2)·distance, and is 667/375 times as wide, so it exactly fills the
        // view.
        float distance = Camera.main.nearClipPlane + 0.01f;
        float height = 2f * Mathf.Tan(0.5f * Camera.main.fieldOfView * Mathf.Deg2Rad) * distance;
        AssertVector(height * 667 / 375, height, 0f, quad.transform.localScale);
        AssertVector(0f, 0f, distance, quad.transform.position);
    }
}
