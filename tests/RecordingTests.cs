/*
 * Drives the recording flow by sending SL_RK_PreStart, SL_RK_Started, SL_RK_Stopped and
 * SL_RK_PreviewDone to Main Camera. It checks fairy choice, video and animation timing, torch,
 * timer, time scale, automatic stop, the out-of-view hint, audio routing, volume, speed settings
 * and the performance upload. Info fields set after launch and PlayerPrefs set before
 * LaunchToMaster act as the inputs. The upload tests run a local LeaderboardServer and poll with
 * StepUntil until the background requests finish.
 */
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 5 to 11: choosing the fairy, recording a clip, sound, speed and its upload.</summary>
public class RecordingTests : GameTest
{
    [Fact]
    public void Job5_PickerChoosesTheFairyInReplayKitMode()
    {
        // SL_RPK is set before the master scene loads, so it starts with the picker instead of
        // SL_HUD.
        LaunchToMaster(beforeMaster: () => Info.SL_RPK = true);
        Assert.False(Get<SL_HUD>("Main Camera").enabled);
        Assert.Contains("flyby selected", EngineHost.ButtonsDrawn);

        // The click at y 448 (540, less 102, plus 10) picks coin, and only coin stays active.
        EngineHost.Click(10, 1080 / 2 - 102 + 10);
        EngineHost.Step();
        Assert.Equal("coin", Info.SL_current_animation);
        Assert.True(Active("coin"));
        Assert.False(Active("flyby"));
        Assert.False(Active("escape"));
    }

    [Fact]
    public void Job5_ToggleSwitchesTheFairyInHudMode()
    {
        LaunchToMaster();
        // Without RPK the HUD is used and no buttons are drawn. Setting a toggle takes effect only
        // once SL_check_what_toggle_was_pressed is sent.
        Assert.False(Get<SL_replaykit_controller>("Main Camera").enabled);
        Assert.True(Get<SL_HUD>("Main Camera").enabled);
        Assert.Empty(EngineHost.ButtonsDrawn);
        Assert.True(Active("flyby"));
        Assert.False(Active("escape"));

        Get<Toggle>("escapeToggle").isOn = true;
        Obj("Main Camera").SendMessage("SL_check_what_toggle_was_pressed");
        Assert.Equal("escape", Info.SL_current_animation);
        Assert.True(Active("escape"));
        Assert.False(Active("flyby"));
        Assert.False(Active("coin"));
    }

    [Fact]
    public void Job6_RecordedClipPlaysTheFairyAndStopsIt()
    {
        LaunchToMaster();
        Info.SL_flash = true;
        Info.SL_speed_multiplier = 0.5f;
        Obj("Main Camera").SendMessage("SL_RK_PreStart");
        // PreStart moves the pretest object to y -5.
        Assert.Equal(-5f, Obj("pretest").transform.localPosition.y);

        Obj("Main Camera").SendMessage("SL_RK_Started");
        // The video starts between 1.9 and 2.1 s after SL_RK_Started. By then the torch is on from
        // SL_flash, FLY plays, the time scale is 0.5 from SL_speed_multiplier, and the fairies
        // hang under Kontroller.
        EngineHost.Wait(1.9f);
        Assert.False(Get<MediaPlayerCtrl>("flyby_video_Plane").playing);
        EngineHost.Wait(0.2f);
        Assert.True(Get<MediaPlayerCtrl>("flyby_video_Plane").playing);
        Assert.True(Torch);
        Assert.True(Get<Animation>("flyby").IsPlaying("FLY"));
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Same(Obj("Kontroller").transform, Obj("fairies").transform.parent);
        // The timer text is checked at 5.1 s and at 7.1 s after the start.
        EngineHost.Wait(3f);
        Assert.Equal("00:00:01", Get<TMPro.TMP_Text>("Timer").text);
        EngineHost.Wait(2f);
        Assert.Equal("00:00:02", Get<TMPro.TMP_Text>("Timer").text);

        Obj("Main Camera").SendMessage("SL_RK_Stopped");
        // Stopping undoes the start: the fairies go back under ParentCam at a fixed position, the
        // torch goes off, IDLE plays, the timer resets and the time scale returns to 1.
        EngineHost.Step();
        Assert.Same(Obj("ParentCam").transform, Obj("fairies").transform.parent);
        AssertVector(-2.18f, -1.15f, 12.05f, Obj("fairies").transform.localPosition);
        Assert.False(Torch);
        Assert.True(Get<Animation>("flyby").IsPlaying("IDLE"));
        Assert.Equal("00:00:00", Get<TMPro.TMP_Text>("Timer").text);
        Assert.Equal(1f, Time.timeScale);

        Obj("Main Camera").SendMessage("SL_RK_PreviewDone");
        // PreviewDone reloads the master scene within 0.05 s.
        AssertLoadsAfter(0.05f, "master");
    }

    [Fact]
    public void Job6_EscapeFliesAfterItsDelay()
    {
        LaunchToMaster();
        Get<Toggle>("escapeToggle").isOn = true;
        Obj("Main Camera").SendMessage("SL_check_what_toggle_was_pressed");
        StartClip();
        Assert.True(Get<MediaPlayerCtrl>("escape_video_Plane").playing);
        Assert.True(Get<Animation>("escape").IsPlaying("FLY"));
    }

    [Fact]
    public void Job6_StopCancelsWhatTheStartStillHadWaiting()
    {
        // The escape delay is set before the master scene loads, so that scene uses 1 s.
        LaunchToMaster(beforeMaster: () => Info.SL_delay_escape_time = 1f);
        Info.SL_flash = true;
        Get<Toggle>("escapeToggle").isOn = true;
        Obj("Main Camera").SendMessage("SL_check_what_toggle_was_pressed");

        // Stopped within the 2 s before the video and the fairy start: neither starts.
        Obj("Main Camera").SendMessage("SL_RK_Started");
        EngineHost.Wait(1f);
        Obj("Main Camera").SendMessage("SL_RK_Stopped");
        EngineHost.Wait(1.5f);
        Assert.False(Get<MediaPlayerCtrl>("escape_video_Plane").playing);
        Assert.False(Torch);
        Assert.False(Get<Animation>("escape").IsPlaying("FLY"));

        // Stopped within the escape's own delay: it does not fly later.
        StartClip();
        Obj("Main Camera").SendMessage("SL_RK_Stopped");
        // Waiting 1.5 s outlasts the 1 s delay, so a fly that was still pending would show up
        // here.
        EngineHost.Wait(1.5f);
        Assert.False(Torch);
        Assert.True(Get<Animation>("escape").IsPlaying("IDLE"));
    }

    [Theory]
    [InlineData(false, 15f)]
    [InlineData(true, 13f)]
    public void Job7_ClipStopsByItselfPastItsLimit(bool slowMotion, float limit)
    {
        LaunchToMaster();
        Info.SL_GUI_is_set_to_record_in_slomo = slowMotion;
        StartClip();
        EngineHost.Wait(limit - 0.5f);
        Assert.Equal(0, Info.SL_number_of_recordings);
        Assert.True(Active("recording_stop_Button"));

        EngineHost.Wait(1f);
        Assert.Equal(1, Info.SL_number_of_recordings);
        Assert.Same(Obj("ParentCam").transform, Obj("fairies").transform.parent);
        Assert.True(Get<Animation>("flyby").IsPlaying("IDLE"));
        Assert.Equal(0f, Get<TimerTester>("Timer").elapsed);
        Assert.False(Active("recording_stop_Button"));
        Assert.False(Active("lock_flyby"));
        Assert.False(Active("lock_coin"));
        Assert.False(Active("lock_escape"));
        // Three more seconds leave the count at 1, so the automatic stop happens once.
        EngineHost.Wait(3f);
        Assert.Equal(1, Info.SL_number_of_recordings);
    }

    [Theory]
    [InlineData(false, "phone")]
    [InlineData(true, "tablet")]
    public void Job8_FairyOutOfViewShowsTheTurnDeviceHint(bool ipad, string hint)
    {
        LaunchToMaster();
        StartClip();
        // SL_ipad is set after the start. Out of view for 0.3 s, the hint shows device_hint plus
        // phone or tablet and plays dot_follow. Stopping hides the hint and rewinds dot_follow
        // without a Step.
        Info.SL_ipad = ipad;
        EngineHost.SetVisible(Obj("flyby"), false);
        EngineHost.Wait(0.3f);
        Assert.True(Active("device_hint"));
        Assert.True(Active(hint));
        Assert.Equal("playing", Tween("dot_follow"));

        Obj("Main Camera").SendMessage("SL_RK_Stopped");
        Assert.False(Active("device_hint"));
        Assert.Equal("rewound", Tween("dot_follow"));
    }

    [Fact]
    public void Job9_SoundFollowsTheChosenFairy()
    {
        LaunchToMaster();
        Get<Toggle>("coinToggle").isOn = true;
        Obj("Main Camera").SendMessage("SL_check_what_toggle_was_pressed");
        Info.SL_app_should_play_audio = true;
        StartClip();
        // With audio on, AudioSourceGroup moves under the coin video plane at its origin and only
        // audioCoin plays. Stopping silences it.
        Assert.Same(Obj("coin_video_Plane").transform, Obj("AudioSourceGroup").transform.parent);
        AssertVector(0, 0, 0, Obj("AudioSourceGroup").transform.localPosition);
        Assert.True(Get<AudioSource>("audioCoin").isPlaying);
        Assert.False(Get<AudioSource>("audioFlyby").isPlaying);

        Obj("Main Camera").SendMessage("SL_RK_Stopped");
        Assert.False(Get<AudioSource>("audioCoin").isPlaying);
    }

    [Fact]
    public void Job9_NoSoundWhileAudioIsOff()
    {
        LaunchToMaster();
        StartClip();
        Assert.False(Get<AudioSource>("audioFlyby").isPlaying);
        // Without SL_app_should_play_audio set, the group stays under Main Camera and audioFlyby
        // is silent.
        Assert.Same(Obj("Main Camera").transform, Obj("AudioSourceGroup").transform.parent);
    }

    [Fact]
    public void Job9_VolumeSliderSetsAndSavesTheVolume()
    {
        LaunchToMaster("Google Pixel");
        // For "Google Pixel" the slider starts at 0.015. The change message copies the new value
        // to SL_volume, SL_volume_max and the "SL_volume" PlayerPrefs key.
        Assert.Equal(0.015f, Get<Slider>("volume").value);
        Get<Slider>("volume").value = 0.4f;
        Obj("volume").SendMessage("SL_volume_has_been_changed");
        Assert.Equal(0.4f, Info.SL_volume);
        Assert.Equal(0.4f, Info.SL_volume_max);
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("SL_volume"));
    }

    [Fact]
    public void Job10_SpeedToggleSwitchesSlowMotion()
    {
        // The saved suggestion is read at launch. Toggle off means slow motion, volume 0 and speed
        // 0.6. Toggle on means normal speed, volume 0.75 and speed 1.
        PlayerPrefs.SetFloat("SL_suggested_speed_multiplier", 0.6f);
        LaunchToMaster();
        Get<Toggle>("speedToggle").isOn = false;
        Obj("SL_timescaler").SendMessage("SL_check_what_toggle_was_pressed");
        Assert.True(Info.SL_record_in_slomo);
        Assert.Equal(0f, Info.SL_volume);
        Assert.Equal(0.6f, Info.SL_speed_multiplier);

        Get<Toggle>("speedToggle").isOn = true;
        Obj("SL_timescaler").SendMessage("SL_check_what_toggle_was_pressed");
        Assert.False(Info.SL_record_in_slomo);
        Assert.Equal(0.75f, Info.SL_volume);
        Assert.Equal(1f, Info.SL_speed_multiplier);
    }

    [Fact]
    public void Job10_SpeedTestSavesTheSuggestedMultiplierAtStop()
    {
        LaunchToMaster();
        // Frames of 1/20 s measure 20 fps. Nothing is saved during the recording; at stop, 20/30 ≈
        // 0.667 is saved and the device is marked as tested.
        EngineHost.FrameLength = 1f / 20f;
        Obj("SL_timescaler").SendMessage("Begin");
        StartClip();
        EngineHost.Wait(1f);
        Assert.False(PlayerPrefs.HasKey("SL_suggested_speed_multiplier"));
        Obj("Main Camera").SendMessage("SL_RK_Stopped");
        Assert.Equal(20f, Info.SL_slowest_measured_FPS, 2);
        Assert.Equal(20f / 30f, PlayerPrefs.GetFloat("SL_suggested_speed_multiplier"), 3);
        Assert.True(Info.SL_this_android_device_has_been_speed_tested);
        Assert.False(Info.SL_this_android_device_has_JUST_been_speed_tested);
    }

    [Fact]
    public void Job10_TestedDeviceIsNotSampledAgain()
    {
        // An existing 0.9 suggestion means Begin takes no sample: the measured FPS stays 0 and the
        // key is unchanged.
        PlayerPrefs.SetFloat("SL_suggested_speed_multiplier", 0.9f);
        LaunchToMaster();
        Obj("SL_timescaler").SendMessage("Begin");
        StartClip();
        Obj("Main Camera").SendMessage("SL_RK_Stopped");
        Assert.Equal(0f, Info.SL_slowest_measured_FPS);
        Assert.Equal(0.9f, PlayerPrefs.GetFloat("SL_suggested_speed_multiplier"));
    }

    static void StepUntil(Func<bool> condition)
    {
        // Makes up to 500 steps with a 10 ms sleep after each, so background HTTP work gets at
        // least 5 s of wall time. It returns as soon as the condition holds, or silently at the
        // cap, leaving the assertions that follow to fail.
        for (int i = 0; i < 500 && !condition(); i++)
        {
            EngineHost.Step();
            Thread.Sleep(10);
        }
    }

    [Fact]
    public void Job11_UploadedPerformanceComesBackInTheList()
    {
        // The server is built with port 0 and reports its port through Port, and HTTP_PROXY is
        // pointed at it. The finally block clears the variable again.
        using var server = new LeaderboardServer(0);
        Environment.SetEnvironmentVariable("HTTP_PROXY", "http://127.0.0.1:" + server.Port);
        try
        {
            LaunchToMaster();
            Info.SL_slowest_measured_FPS = 25.5f;
            var upload = Get<SL_upload_performance_to_dreamlo>("SL_timescaler");
            Obj("SL_timescaler").SendMessage("SL_upload_performance");
            // Waits for both the upload log line and a list. The list is then nulled before a
            // second download, so the next wait only ends once fresh data arrives.
            StepUntil(() => Logged("Upload Successful") && upload.highscoresList != null);
            Assert.True(Logged("Upload Successful"));
            upload.DownloadHighscores();
            upload.highscoresList = null;
            StepUntil(() => upload.highscoresList != null);

            // An FPS of 25.5 comes back as a score of 2550, that is FPS × 100. The name starts
            // with the device name, "_(Y)_", the current year and a dash.
            var entry = Assert.Single(upload.highscoresList);
            Assert.StartsWith("Sony F8331_(Y)_" + DateTime.Now.Year + "-", entry.username);
            Assert.Equal(2550, entry.score);
        }
        finally
        {
            Environment.SetEnvironmentVariable("HTTP_PROXY", null);
        }
    }

    [Fact]
    public void Job11_UnreachableServerPrintsTheError()
    {
        int port;
        // The server is opened and disposed at once to get a port with no listener. Both error
        // lines are then logged and the list stays null.
        using (var closed = new LeaderboardServer(0)) port = closed.Port;
        Environment.SetEnvironmentVariable("HTTP_PROXY", "http://127.0.0.1:" + port);
        try
        {
            LaunchToMaster();
            var upload = Get<SL_upload_performance_to_dreamlo>("SL_timescaler");
            Obj("SL_timescaler").SendMessage("SL_upload_performance");
            StepUntil(() => Logged("Error uploading: ") && Logged("Error Downloading: "));
            Assert.True(Logged("Error uploading: "));
            Assert.True(Logged("Error Downloading: "));
            Assert.Null(upload.highscoresList);
        }
        finally
        {
            Environment.SetEnvironmentVariable("HTTP_PROXY", null);
        }
    }
}
