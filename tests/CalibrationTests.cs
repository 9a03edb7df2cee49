/*
 * Drives the calibration and password scripts by sending messages to named objects and advancing
 * the host clock. It then checks the field of view, which objects are active, the video player's
 * state, tween states and saved preferences. Every test starts from the engine reset done by
 * GameTest's constructor. Most go through LaunchToMaster first, so the privacy key is set and
 * "master" is loaded before any message is sent. Time moves only when a test calls EngineHost.Wait
 * or Step, so each timing assertion sits just before or just after an expected moment.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 12 to 14: camera calibration, the camera angle per device, the password keyboard.</summary>
public class CalibrationTests : GameTest
{
    /// <summary>
    /// This helper's name hides the UnityEngine.Camera type inside the class, which is why the
    /// tests below spell that type out in full.
    /// </summary>
    static void Camera(string method) => Obj("Main Camera").SendMessage(method);

    [Fact]
    public void Job12_CalibrationVideoRunsWithOnlyTheCloseButtonUntilItEnds()
    {
        LaunchToMaster();
        Get<UnityEngine.UI.Toggle>("coinToggle").isOn = true;
        Camera("SL_check_what_toggle_was_pressed");
        Camera("SL_USER_DECIDED_TO_ADJUST_FOV");
        // 0.3 s lies past the plane's start at 0.25 s, so the video is already playing, still at
        // position 0.
        EngineHost.Wait(0.3f);
        Assert.Equal("flyby", Info.SL_current_animation);
        Assert.True(Info.SL_user_is_adjusting_FOV);
        Assert.True(Get<MediaPlayerCtrl>("calibration_video_plane").playing);
        Assert.Equal(0, Get<MediaPlayerCtrl>("calibration_video_plane").position);
        Assert.True(Active("FOV_close_button"));
        Assert.False(Active("FOV_main_buttons"));
        Assert.False(Active("FOV_back_button"));
        Assert.False(Get<SL_HUD>("Main Camera").enabled);

        // This brings the total to 33.2 s, past the end at 32.5 s. The video has stopped, and the
        // main and back buttons are back in place of the close button.
        EngineHost.Wait(32.9f);
        Assert.False(Get<MediaPlayerCtrl>("calibration_video_plane").playing);
        Assert.True(Active("FOV_main_buttons"));
        Assert.True(Active("FOV_back_button"));
        Assert.False(Active("FOV_close_button"));
    }

    /// <summary>
    /// The two close times fall on either side of the plane's appearance at 0.25 s. At 0.1 s the
    /// close comes before the plane shows; at 1 s it comes while the video plays.
    /// </summary>
    [Theory]
    [InlineData(1f)]
    [InlineData(0.1f)]
    public void Job12_CloseEndsTheCalibrationVideoAtOnce(float closeAt)
    {
        LaunchToMaster();
        Camera("SL_USER_DECIDED_TO_ADJUST_FOV");
        EngineHost.Wait(closeAt);
        Camera("SL_stop_calibration_video");
        EngineHost.Wait(0.1f);
        Assert.False(Get<MediaPlayerCtrl>("calibration_video_plane").playing);
        Assert.True(Active("FOV_main_buttons"));
        Assert.False(Active("FOV_close_button"));

        // What the closed start still had pending (the plane at 0.25 s, the end at 32.5 s) stays undone.
        EngineHost.Wait(1f);
        Assert.False(Active("calibration_video_plane"));
        Camera("SL_USER_DECIDED_TO_ADJUST_FOV");
        // The second start comes closeAt + 1.1 s after the first, and this wait brings the total
        // to 33.5 s, past the first start's end at 32.5 s. The second run has lasted only 31.4 s
        // (closeAt 1) or 32.3 s (closeAt 0.1), so a video still playing shows that the stale end
        // did not stop it.
        EngineHost.Wait(33.5f - closeAt - 1.1f);
        Assert.True(Get<MediaPlayerCtrl>("calibration_video_plane").playing);
        Assert.True(Active("FOV_close_button"));
    }

    [Fact]
    public void Job12_ExplainShowsTheNativeMessageThenTheFovCanvas()
    {
        LaunchToMaster();
        Camera("EXPLAIN_HOW_TO_ADJUST_FOV");
        // Before calibration has started, the test expects the explain message to leave nothing
        // for the host to answer.
        Assert.False(EngineHost.Answer(true));

        Camera("SL_USER_DECIDED_TO_ADJUST_FOV");
        Camera("EXPLAIN_HOW_TO_ADJUST_FOV");
        Assert.True(Logged("dialog: About to calibrate the app"));
        Assert.True(EngineHost.Answer(true));
        Assert.True(Active("canvas_FOV_adjust"));
        Assert.True(Active("back_button"));
    }

    [Fact]
    public void Job12_FovStepsMoveCameraAndFairyAndDoneSavesAndReloads()
    {
        LaunchToMaster();
        Camera("SL_FOV_dec");
        // The Sony F8331 starts at 45.11, so one step down gives 44.11 on both the setting and the
        // camera.
        Assert.Equal(44.11f, Info.SL_fieldOfView, 3);
        Assert.Equal(44.11f, Get<UnityEngine.Camera>("Main Camera").fieldOfView, 3);
        // The fairy's scale is expected to be fieldOfView / 100 + 0.06, here 44.11 / 100 + 0.06 =
        // 0.5011.
        Assert.Equal(0.4411f + 0.06f, Obj("flyby").transform.localScale.x, 4);

        Camera("DONE_ADJUSTING_FOV");
        Assert.Equal(44.11f, PlayerPrefs.GetFloat("SL_user_adjusted_POV"), 3);
        // The in-memory angle is spoiled after saving, so a reloaded camera showing 44.11 can only
        // have read the saved preference.
        Info.SL_fieldOfView = 30f;
        AssertLoadsAfter(0.61f, "master");
        EngineHost.Step();
        Assert.Equal(44.11f, UnityEngine.Camera.main.fieldOfView, 3);
    }

    /// <summary>
    /// Google Pixel 2 starts at 37.11. Thirty steps would pass either bound, so the angle is
    /// expected to stop at 45.11 going up and at 19.11 going down.
    /// </summary>
    [Theory]
    [InlineData(30, 45.11f)]
    [InlineData(-30, 19.11f)]
    public void Job12_FovStopsAtItsBounds(int steps, float last)
    {
        LaunchToMaster("Google Pixel 2");
        for (int i = 0; i < System.Math.Abs(steps); i++) Camera(steps > 0 ? "SL_FOV_inc" : "SL_FOV_dec");
        Assert.Equal(last, Info.SL_fieldOfView, 3);
    }

    [Theory]
    [InlineData("iPhone6", 35f)]
    [InlineData("iPad4Gen", 46f)]
    [InlineData("Sony F8331", 45f)]
    public void Job13_MenuCameraAngleFollowsTheDevice(string device, float fieldOfView)
    {
        Alone<SL_FOV_adjust_menu>();
        // The device is set after the component is added but before any frame runs.
        Info.SL_DEVICE = device;
        EngineHost.Step();
        Assert.Equal(fieldOfView, UnityEngine.Camera.main.fieldOfView);
    }

    [Theory]
    [InlineData(1920, 1080, 32f)]
    [InlineData(1024, 768, 45f)]
    public void Job13_ReferenceCameraAngleFollowsTheScreen(int width, int height, float fieldOfView)
    {
        Launch(width: width, height: height);
        Alone<SL_FOV_adjust_REFERENCE>();
        EngineHost.Step();
        Assert.Equal(fieldOfView, UnityEngine.Camera.main.fieldOfView);
    }

    [Fact]
    public void Job14_PasswordKeyboardShowsWhatIsTypedAndCommitsOnDone()
    {
        LaunchToMaster();
        var password = Obj("password");
        var label = password.GetComponent<TMPro.TMP_Text>();
        password.SendMessage("SL_edit_password");
        Assert.Equal("password", label.text);
        Assert.True(Active("canvas_virtual_keyboard"));
        // The first kBoard0 opens the keyboard with the label's current text, as the log line
        // checked next shows.
        password.SendMessage("kBoard0");
        Assert.True(Logged("keyboard opened with \"password\""));
        Assert.Equal("playing backwards", Tween("VISIT_CALIB_DOT"));

        // Typed text reaches the label only after another kBoard0 call and a frame.
        EngineHost.Type("secret");
        password.SendMessage("kBoard0");
        EngineHost.Step();
        Assert.Equal("secret", label.text);

        // Once the keyboard reports done, the next kBoard0 swaps the two dot tweens, marks the
        // keyboard inactive and keeps the typed string.
        EngineHost.KeyboardDone();
        password.SendMessage("kBoard0");
        Assert.Equal("playing backwards", Tween("EDIT_PASSWORD_DOT"));
        Assert.Equal("playing forwards", Tween("VISIT_CALIB_DOT"));
        Assert.False(Get<SL_KBD>("password").SL_kbd_active);
        Assert.Equal("secret", Get<SL_KBD>("password").kBoardString);

        password.SendMessage("SL_clear_password");
        Assert.Equal("", Get<SL_KBD>("password").kBoardString);
        // The canvas is hidden first, so that the next message visibly turns it back on.
        Obj("canvas_ready_to_record").SetActive(false);
        password.SendMessage("SL_show_canvas_ready_to_record");
        Assert.True(Active("canvas_ready_to_record"));
    }
}
