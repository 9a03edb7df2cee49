/*
 * Checks what a launch leaves behind: saved settings read into the persistent settings object,
 * values chosen from the device model and screen size, the route through "1st" to "master", the
 * developer menu's buttons, and what pausing does in each scene. Most tests use GameTest's
 * helpers, which set the device, launch and run one frame on a freshly reset engine. The
 * file-based test repeats that reset by hand to act out a second run of the app. Scene timings go
 * through AssertLoadsAfter, which checks 0.05 s before and 0.1 s after the expected moment. The
 * last test feeds typed commands to the console program instead.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Jobs 1 to 4 and 18: launch settings, device recognition, the launch scene, pause (also typed into the start).</summary>
public class LaunchTests : GameTest
{
    [Fact]
    public void Job1_LaunchRestoresSavedSettingsAndCountsLaunches()
    {
        // These preferences are written before the launch so that the launch reads them.
        PlayerPrefs.SetFloat("SL_volume", 0.3f);
        PlayerPrefs.SetString("SL_password", "fairy");
        PlayerPrefs.SetFloat("SL_suggested_speed_multiplier", 0.8f);
        PlayerPrefs.SetInt("SL_app_has_run", 4);
        LaunchToMaster();

        Assert.Equal(0.3f, Info.SL_volume);
        Assert.Equal(0.3f, Info.SL_volume_max);
        Assert.Equal("fairy", Info.Password);
        Assert.True(Info.Password_has_been_saved);
        // A saved speed multiplier is expected to mark the device as already speed tested.
        Assert.True(Info.SL_this_android_device_has_been_speed_tested);
        Assert.Equal(0.8f, Info.SL_suggested_speed_multiplier);
        // The stored launch counter of 4 is raised to 5, both in the preferences and in the
        // settings object.
        Assert.Equal(5, PlayerPrefs.GetInt("SL_app_has_run"));
        Assert.Equal(5, Info.SL_app_has_run);
    }

    [Fact]
    public void Job1_FirstLaunchWritesOneAndTheNextLaunchReadsItFromTheFile()
    {
        var file = Path.GetTempFileName();
        // GetTempFileName creates the file, so it is deleted to leave a path with no file; Load
        // then finds nothing, as on a first run.
        File.Delete(file);
        EngineHost.UsePlayerPrefsFile(file);
        Launch("Google Pixel");
        Assert.Equal(0.015f, Info.SL_volume);
        Assert.Equal(0, Info.SL_app_has_run);
        Assert.False(Info.SL_this_android_device_has_been_speed_tested);
        PlayerPrefs.Save();

        // These three steps repeat what GameTest's constructor does, then point the preferences at
        // the same file, acting out a second start of the app.
        EngineHost.Reset();
        EngineHost.Echo = false;
        EngineHost.UsePlayerPrefsFile(file);
        Launch("Google Pixel");
        // The first launch stored 1 while its settings showed 0; the second reads 1 back from the
        // file and counts itself, giving 2.
        Assert.Equal(2, Info.SL_app_has_run);
        File.Delete(file);
    }

    [Fact]
    public void Job1_SettingsObjectSurvivesSceneLoads()
    {
        Launch();
        var info = Info;
        ToScene("Vertical");
        Assert.Same(info, Info);
    }

    [Fact]
    public void Job2_SonyF8331IsRecognisedWithLandscapeSize()
    {
        // The screen is given in portrait, 1080 by 1920, and is expected to be stored with the
        // larger side as the width.
        Launch("Sony F8331", 1080, 1920);
        Assert.Equal("Sony F8331", Info.SL_DEVICE);
        Assert.Equal(45.11f, Info.SL_fieldOfView);
        Assert.True(Info.SL_device_is_weak);
        Assert.Equal(1920f, Info.SL_Screenwidth);
        Assert.Equal(1080f, Info.SL_Screenheight);
        Assert.Equal(0.75f, Info.SL_volume);
    }

    /// <summary>
    /// "Sony G8141" and the two samsung models match by prefix, with the samsung suffix letter
    /// dropped from the stored name. The motorola model matches by exact name. "Google Pixel 2"
    /// matches nothing and falls back to "AndroidUnknown" at 37.11.
    /// </summary>
    [Theory]
    [InlineData("Sony G8141", "Sony", 45.11f, true)]
    [InlineData("samsung SM-G950F", "samsung SM-G950", 36.11f, false)]
    [InlineData("samsung SM-G930F", "samsung SM-G930", 36.11f, false)]
    [InlineData("motorola XT1092", "motorola XT1092", 37.11f, true)]
    [InlineData("Google Pixel 2", "AndroidUnknown", 37.11f, false)]
    public void Job2_ModelsMatchByPrefixOrExactName(string model, string device, float fieldOfView, bool weak)
    {
        Launch(model);
        Assert.Equal(device, Info.SL_DEVICE);
        Assert.Equal(fieldOfView, Info.SL_fieldOfView);
        Assert.Equal(weak, Info.SL_device_is_weak);
    }

    [Fact]
    public void Job2_SavedVolumeWinsOverTheSonyVolume()
    {
        // A saved volume of 0.2 is expected to win over the 0.75 that a Sony F8331 gets otherwise.
        PlayerPrefs.SetFloat("SL_volume", 0.2f);
        Launch("Sony F8331");
        Assert.Equal(0.2f, Info.SL_volume);
    }

    [Fact]
    public void Job3_FirstLaunchShowsTheSplashUntilTheTermsAreAccepted()
    {
        // Without the privacy key, "1st" still holds the splash after 2 s.
        Launch();
        EngineHost.Wait(2f);
        Assert.Equal("1st", EngineHost.ActiveScene);
        Assert.True(Active("privacy_splash"));
        Assert.False(Info.SL_RPK);
        Assert.Equal("flyby", Info.SL_current_animation);
        Assert.False(Info.SL_ads);
        Assert.True(Info.SL_remove_end_screen_purchased);
        Assert.Equal(20f, Info.SL_RPK_record_time);

        EngineHost.Tap(Obj("privacy_policy_link"));
        EngineHost.Step();
        Assert.True(Logged("OpenURL https://www.iubenda.com/privacy-policy/"));

        // Accepting stores the key as 1, shows the logo, and then "master" loads 0.9 s later.
        EngineHost.Tap(Obj("accept_button"));
        EngineHost.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("SL_privacypolicy01"));
        Assert.True(Active("TFC_logo"));
        AssertLoadsAfter(0.9f, "master");
    }

    [Fact]
    public void Job3_WithTheKeyTheLogoShowsAndMasterLoadsAfterPointEightSeconds()
    {
        PlayerPrefs.SetInt("SL_privacypolicy01", 1);
        Launch();
        Assert.False(Active("privacy_splash"));
        Assert.True(Active("SYSADEX_logo"));
        Assert.Equal("playing forwards", Tween("DOT_SYSADEX_LOGO_ON"));
        // 0.8 - 1/30 is about 0.7667 s. No load is expected at about 0.7167 s, and one is expected
        // by about 0.8667 s.
        AssertLoadsAfter(0.8f - 1f / 30f, "master");
    }

    // Button rects of SL_select_RPK_or_EP at 1920x1080.
    static void Press(float x, float y)
    {
        // The 10-pixel offset puts the click inside the button's rect and not on its edge; the
        // Step runs the GUI frame in which the button takes the click.
        EngineHost.Click(x + 10, y + 10);
        EngineHost.Step();
    }

    [Fact]
    public void Job4_DeveloperMenuButtonsSetTheirFlags()
    {
        Launch(developerMenu: true);
        Press(480, 540);
        Press(768, 540);
        Press(768, 540);
        Assert.Equal(0.9f, Info.SL_RPK_warmup_time, 4);
        // One more frame redraws the menu, so the button label shows the new warmup value.
        EngineHost.Step();
        Assert.Contains(EngineHost.ButtonsDrawn, label => label.Contains("WARMUP mult: 0.9"));
        // This flag is set while the app stays in "1st", whereas the screenshots button below also
        // loads "master".
        Press(160, 270);
        Assert.True(Info.SL_measure_lense);
        Assert.Equal("1st", EngineHost.ActiveScene);

        Press(480, 270);
        Assert.True(Info.SL_screenshots);
        Assert.Equal("master", EngineHost.ActiveScene);
    }

    [Fact]
    public void Job4_StartAndRecordTurnsOnRecordingEverything()
    {
        Launch(developerMenu: true);
        Press(480, 60);
        Assert.True(Info.SL_RPK_and_EP);
        Assert.Equal("master", EngineHost.ActiveScene);
    }

    [Fact]
    public void Job18_PauseInFirstSceneClearsTheSessionAndReloads()
    {
        Launch();
        // Pausing in "1st" clears the recordings count and the entered password at once, and "1st"
        // reloads 0.15 s later.
        Info.SL_number_of_recordings = 3;
        Info.Password_has_been_entered = true;
        EngineHost.Pause(true);
        Assert.Equal(0, Info.SL_number_of_recordings);
        Assert.False(Info.Password_has_been_entered);
        AssertLoadsAfter(0.15f, "1st");

        // With SL_RPK_and_EP set, neither the pause nor the resume reloads "1st".
        int loads = EngineHost.Log.FindAll(line => line == "scene 1st loaded").Count;
        Info.SL_RPK_and_EP = true;
        EngineHost.Pause(true);
        EngineHost.Wait(0.3f);
        EngineHost.Pause(false);
        EngineHost.Wait(0.3f);
        Assert.Equal(loads, EngineHost.Log.FindAll(line => line == "scene 1st loaded").Count);
    }

    [Fact]
    public void Job18_PauseInMasterResetsRecordingsAndReloadsMaster()
    {
        LaunchToMaster();
        Info.SL_number_of_recordings = 2;
        EngineHost.Pause(true);
        // In "master", the count survives the pause itself and is reset only once "master" has
        // reloaded 0.05 s later.
        Assert.Equal(2, Info.SL_number_of_recordings);
        AssertLoadsAfter(0.05f, "master");
        Assert.Equal(0, Info.SL_number_of_recordings);

        // This message sends the app back to "1st" on the next frame.
        Obj("Main Camera").SendMessage("SL_refresh_android_because_pause");
        EngineHost.Step();
        Assert.Equal("1st", EngineHost.ActiveScene);
    }

    [Fact]
    public void Job18_PauseTypedRightAfterTheLoadOfFirstReachesItsStartedScript()
    {
        var prefs = Path.GetTempFileName();
        // The console program reads "pause" straight after its launch, then waits 0.2 s.
        System.Console.SetIn(new StringReader("pause\nwait 0.2\n"));
        Program.Main(new[] { "--prefs", prefs });
        File.Delete(prefs);
        Assert.False(Logged("Exception"));
        // Two loads of "1st" are expected: the launch's own load and the reload that the pause
        // asks for within the wait.
        Assert.Equal(2, EngineHost.Log.FindAll(line => line == "scene 1st loaded").Count);
    }
}
