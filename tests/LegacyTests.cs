/*
 * Drives the legacy scripts through the engine host by sending messages, clicks, taps and keys,
 * then checks what those scripts change. It covers the torch and AR camera, the legacy HUD and
 * menu with scene loading, the restart timer and cube, the debug panel and tuning buttons, the
 * slate countdown, the sprite sheet, screenshot mode and small effects. Most tests send a message
 * or click, then call Step once so that Update-driven scripts react before the assertions run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 20 to 24: torch and AR camera, the legacy menu, debug, countdown, small effects.</summary>
public class LegacyTests : GameTest
{
    [Fact]
    public void Job20_TorchAndArCameraSwitches()
    {
        LaunchToMaster();
        var camera = Obj("Camera");
        // SL_FLASH_ON and SL_FLASH_OFF flip Torch. SL_VUF_CAM_STOP disables both Vuforia
        // behaviours and SL_VUF_CAM_START enables them again, after which the background plane's
        // WebCamTexture is playing.
        camera.SendMessage("SL_FLASH_ON");
        Assert.True(Torch);
        camera.SendMessage("SL_FLASH_OFF");
        Assert.False(Torch);
        camera.SendMessage("SL_VUF_CAM_STOP");
        Assert.False(camera.GetComponent<Vuforia.VuforiaBehaviour>().enabled);
        Assert.False(camera.GetComponent<Vuforia.VideoBackgroundBehaviour>().enabled);
        camera.SendMessage("SL_VUF_CAM_START");
        Assert.True(camera.GetComponent<Vuforia.VuforiaBehaviour>().enabled);
        Assert.True(camera.GetComponent<Vuforia.VideoBackgroundBehaviour>().enabled);
        var feed = Get<Renderer>("BG_videoplane").material.mainTexture as WebCamTexture;
        Assert.True(feed.isPlaying);
    }

    [Fact]
    public void Job20_LegacyHudFlashButtonAndHome()
    {
        ToScene("fairy_escape");
        // The button label shows the current state: "flash off" before the press and "flash on"
        // after it.
        Assert.Contains("flash off", EngineHost.ButtonsDrawn);
        // The press lands at y 238, which is a third of 1080 (360), less 132, plus 10.
        EngineHost.Click(1760, 1080 / 3 - 132 + 10);
        EngineHost.Step();
        Assert.True(Torch);
        // The press sets both Torch and Info.SL_flash, and the later click at (1760, 730) loads
        // the menu scene.
        Assert.True(Info.SL_flash);
        Assert.Contains("flash on", EngineHost.ButtonsDrawn);
        EngineHost.Click(1760, 730);
        EngineHost.Step();
        Assert.Equal("menu", EngineHost.ActiveScene);
    }

    [Fact]
    public void Job21_MenuButtonLoadsItsSceneWithProgress()
    {
        ToScene("menu");
        // The loading text stays hidden until a menu button is clicked and appears on the first
        // Step after the click.
        Assert.False(Active("loading_text"));
        EngineHost.Click(100, 100);
        EngineHost.Step();
        Assert.True(Active("loading_text"));
        EngineHost.Step();
        // On the next Step the text reads 30% and the bar's x scale is 30/83 ≈ 0.3614. Two more
        // steps finish loading fairy_escape.
        Assert.Equal("Loading Progress 30%", Get<GUIText>("loading_text").text);
        Assert.Equal(30f / 83f, Obj("progress_bar").transform.localScale.x, 4);
        EngineHost.Step();
        EngineHost.Step();
        Assert.Equal("fairy_escape", EngineHost.ActiveScene);
    }

    [Fact]
    public void Job21_MenuButtonsScaleWithTheScreen()
    {
        // At 960 x 540, the click at (60, 160) must land on a button laid out for that size, and
        // fairy_flyby is active 0.2 s later.
        ToScene("menu", 960, 540);
        EngineHost.Click(60, 160);
        EngineHost.Step();
        EngineHost.Wait(0.2f);
        Assert.Equal("fairy_flyby", EngineHost.ActiveScene);
    }

    [Fact]
    public void Job21_RestartTimerAndCube()
    {
        ToScene("fairy_escape");
        EngineHost.Tap(Obj("timer_button"));
        EngineHost.Step();
        // Tapping the timer button grows it to x 1.2, and the menu scene loads just under 5 s
        // after the tap.
        Assert.Equal(1.2f, Obj("timer_button").transform.localScale.x, 4);
        AssertLoadsAfter(5f - 1f / 30f, "menu");

        ToScene("fairy_escape");
        // Setting CubeVisible to 0 shrinks the cube to 0.01 and is mirrored into the hud's
        // CubeVisibleGUI. Setting SL_cube_is_alive to 0 then removes the cube, so Obj returns
        // null.
        Get<SL_cubeVisible>("cube").CubeVisible = 0;
        EngineHost.Step();
        Assert.Equal(0.01f, Obj("cube").transform.localScale.x);
        Assert.Equal(0, Get<SL_anim_controller>("hud").CubeVisibleGUI);
        Get<SL_destruction>("cube").SL_cube_is_alive = 0;
        EngineHost.Step();
        Assert.Null(Obj("cube"));

        EngineHost.Click(100, 100);
        EngineHost.Step();
        // The log must hold three "scene fairy_escape loaded" lines in all (count minus one is
        // two), the last one coming from the click at (100, 100).
        Assert.Equal(2, EngineHost.Log.FindAll(line => line == "scene fairy_escape loaded").Count - 1);
    }

    [Fact]
    public void Job22_DebugPanelAndTuningButtons()
    {
        Launch();
        // The panel's child is found again through EngineHost.Find so a Text can be added. After
        // the first Step the panel is hidden and no exception has been logged.
        var panel = new GameObject("debug panel");
        new GameObject("debug text").transform.parent = panel.transform;
        var text = EngineHost.Find("debug text").AddComponent<Text>();
        var debug = Alone<SL_show_debug>("debug");
        debug.Debug_UI_Panel = panel;
        EngineHost.Step();
        Assert.False(panel.activeSelf);
        Assert.False(Logged("Exception"));
        debug.SendMessage("SL_update_and_show_debug_text");
        Assert.True(panel.activeSelf);
        // The message shows the panel and fills the text with the RPK flag, and the device line
        // appears one Step later.
        Assert.Contains("SL_RPK_prerecording_done False", text.text);
        EngineHost.Step();
        Assert.Contains("SL_DEVICE Sony F8331", text.text);
        debug.SendMessage("SL_inc_SL_testfloat");
        // One increment gives 1.125 and two decrements give 1.075, so the step is 0.025 starting
        // from 1.1.
        Assert.Equal(1.125f, Info.SL_aspect_multiplier);
        debug.SendMessage("SL_dec_SL_testfloat");
        debug.SendMessage("SL_dec_SL_testfloat");
        Assert.Equal(1.075f, Info.SL_aspect_multiplier, 4);

        var emt = Alone<SL_refresh_EMT>("emt");
        emt.scrMedia_fly = emt.gameObject.AddComponent<MediaPlayerCtrl>();
        emt.SL_videoplane_fly = new GameObject("fly video");
        emt.SL_still_plane_fly = new GameObject("fly still");
        // Position is set to 500 so that the rewind click visibly returns it to 0.
        emt.scrMedia_fly.position = 500;
        // Three clicks hit the grid. The one at (485, 275) rewinds. The one at (165, 275) plays
        // and hides the still plane. The one at (485, 140) stops playback, hides the video plane
        // and shows the still plane.
        EngineHost.Click(1920 / 4 + 5, 1080 / 4 + 5);
        EngineHost.Step();
        Assert.Equal(0, emt.scrMedia_fly.position);
        EngineHost.Click(1920 / 12 + 5, 1080 / 4 + 5);
        EngineHost.Step();
        Assert.True(emt.scrMedia_fly.playing);
        Assert.False(emt.SL_still_plane_fly.activeSelf);
        EngineHost.Click(1920 / 4 + 5, 1080 / 8 + 5);
        EngineHost.Step();
        Assert.False(emt.scrMedia_fly.playing);
        Assert.False(emt.SL_videoplane_fly.activeSelf);
        Assert.True(emt.SL_still_plane_fly.activeSelf);
    }

    [Fact]
    public void Job22_ScaleTuningAndRpkCheck()
    {
        var larger = Alone<SL_scale_new_video_plane>("new plane");
        // The click at (245, 65) sets the new plane's x scale to 0.91. That object is then
        // deactivated so its script no longer reacts to the next click at (485, 65), which
        // stretches the old plane to y 1.29.
        EngineHost.Click(1920 / 8 + 5, 1080 / 18 + 5);
        EngineHost.Step();
        Assert.Equal(0.91f, larger.transform.localScale.x, 4);
        larger.gameObject.SetActive(false);
        var stretch = Alone<SL_scale_unstretch_old_video_plane>("old plane");
        EngineHost.Click(1920 / 4 + 5, 1080 / 18 + 5);
        EngineHost.Step();
        AssertVector(1f, 1.29f, 1f, stretch.transform.localScale);
        Alone<SL_check_SL_RPK>();
        EngineHost.Step();
        // One Step is enough for SL_check_SL_RPK to log its "SL_RPK is " line.
        Assert.True(Logged("SL_RPK is "));
    }

    [Fact]
    public void Job23_SlateCountsDownFromFour()
    {
        LaunchToMaster();
        var slate = Get<TMPro.TMP_Text>("slate_text");
        Obj("slate_text").SendMessage("SL_Countdown");
        // The countdown reads 4, then 3 after 1 s, 1 after 3 s, and 4 again after 4 s with
        // SL_countdownInt at 4. It is still 4 two seconds later, so one message runs one
        // countdown.
        Assert.Equal("4", slate.text);
        EngineHost.Wait(1f);
        Assert.Equal("3", slate.text);
        EngineHost.Wait(2f);
        Assert.Equal("1", slate.text);
        EngineHost.Wait(1f);
        Assert.Equal("4", slate.text);
        Assert.Equal(4, Info.SL_countdownInt);
        EngineHost.Wait(2f);
        Assert.Equal("4", slate.text);
    }

    [Fact]
    public void Job23_SpriteSheetStepsThroughTheTiles()
    {
        var renderer = Alone<MeshRenderer>("sprite");
        renderer.gameObject.AddComponent<SL_SpriteSheetNG>();
        // At 12 frames per second, Wait(n / 12) advances n tiles. Nothing moves until
        // PLAY_FAIRY_SPRITE. The y offset then drops by 0.1 every ten tiles, reading 0.9 on the
        // first row and 0.8 ten frames later.
        EngineHost.FrameLength = 1f / 12f;
        EngineHost.Step();
        renderer.SendMessage("PLAY_FAIRY_SPRITE");
        EngineHost.Step();
        Assert.Equal(0f, renderer.material.GetTextureOffset("_MainTex").x, 4);
        Assert.Equal(0.9f, renderer.material.GetTextureOffset("_MainTex").y, 4);
        EngineHost.Wait(10f / 12f);
        Assert.Equal(0f, renderer.material.GetTextureOffset("_MainTex").x, 4);
        Assert.Equal(0.8f, renderer.material.GetTextureOffset("_MainTex").y, 4);
        // The bottom row is tile 90; after tile 99 the cursor is back at the top row.
        EngineHost.Wait(80f / 12f);
        Assert.Equal(0f, renderer.material.GetTextureOffset("_MainTex").y, 4);
        // Ten frames after reaching the bottom row, the offset wraps back to y 0.9.
        EngineHost.Wait(10f / 12f);
        Assert.Equal(0.9f, renderer.material.GetTextureOffset("_MainTex").y, 4);
    }

    [Fact]
    public void Job24_ScreenshotModeSwapsPlanesAndHidesByFlags()
    {
        Launch();
        // All three flags are set before the components are added, so the first Step already sees
        // them.
        Info.SL_screenshots = true;
        Info.SL_screenshots_minus_particles = true;
        Info.SL_RPK = true;
        var compensate = Alone<SL_screenshot_compensate>("fairy root");
        compensate.fairy_flyby_plane_screenshot = new GameObject("screenshot plane");
        compensate.fairy_flyby_plane_screenshot.SetActive(false);
        compensate.fairy_flyby_plane = new GameObject("plane");
        compensate.canvas_timer = new GameObject("timer");
        compensate.canvas_timer_screenshot = new GameObject("timer screenshot");
        var hidden = Alone<SL_disable_if_screenshot>("hidden");
        var shown = Alone<SL_disable_if_not_screenshot>("shown");
        var particles = Alone<SL_disable_particles_if_screenshot>("particles");
        var canvas = Alone<Canvas>("canvas");
        canvas.gameObject.AddComponent<SL_disable_TextMeshPro>();
        EngineHost.Step();

        // After one Step, screenshot mode shows the screenshot plane and hides the normal plane
        // and timer. It also moves the root to a fixed position, plays dot_screenshot_prep, and
        // hides or shows each object by its flag, including disabling the canvas.
        Assert.True(compensate.fairy_flyby_plane_screenshot.activeSelf);
        Assert.False(compensate.fairy_flyby_plane.activeSelf);
        Assert.False(compensate.canvas_timer.activeSelf);
        AssertVector(-7.18f, 0.95f, 12.05f, compensate.transform.localPosition);
        Assert.Equal("playing", Tween("dot_screenshot_prep"));
        Assert.False(hidden.gameObject.activeSelf);
        Assert.True(shown.gameObject.activeSelf);
        Assert.False(particles.gameObject.activeSelf);
        Assert.False(canvas.enabled);
    }

    [Fact]
    public void Job24_SmallEffects()
    {
        Launch();
        var saving = Alone<SL_dotween_control>("saving");
        // dot_saving is already playing before any Step, and STOP_FAIRY starts
        // dot_rot_instr_fade_out.
        Assert.Equal("playing", Tween("dot_saving"));
        Alone<SL_rot_instr_removal>("instructions").SendMessage("STOP_FAIRY");
        Assert.Equal("playing", Tween("dot_rot_instr_fade_out"));
        var preview = Alone<SL_open_RPK_preview>("film roll");
        var ads = Alone<SL_activate_AdsInit>("ads init");
        ads.AdsInit = new GameObject("AdsInit");
        var unparent = Alone<SL_unparent_b>("child");
        // The child is given a parent and an offset so that UNPARENT_B has something to undo: it
        // clears the parent and zeroes the local position.
        unparent.transform.parent = saving.transform;
        unparent.transform.localPosition = new Vector3(1, 2, 3);
        var spin = Alone<Spin>("spinner");
        EngineHost.Step();

        EngineHost.Tap(preview.gameObject);
        EngineHost.Step();
        // The tap on the film roll sets SL_film_roll_clicked_on to 1, rewinds dot_saving and plays
        // dot_fairy_appear.
        Assert.Equal(1, Info.SL_film_roll_clicked_on);
        Assert.Equal("rewound", Tween("dot_saving"));
        Assert.Equal("playing", Tween("dot_fairy_appear"));
        // AdsInit is deactivated while Space is held and reactivated once it is released.
        EngineHost.Key(KeyCode.Space, true);
        EngineHost.Step();
        Assert.False(ads.AdsInit.activeSelf);
        EngineHost.Key(KeyCode.Space, false);
        EngineHost.Step();
        Assert.True(ads.AdsInit.activeSelf);
        unparent.SendMessage("UNPARENT_B");
        Assert.Null(unparent.transform.parent);
        AssertVector(0, 0, 0, unparent.transform.localPosition);
        // The spinner has turned about y during the steps.
        Assert.NotEqual(0f, spin.transform.localEulerAngles.y);
    }
}
