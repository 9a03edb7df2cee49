/*
 * Exercises the shop, ad and rating behaviour by launching into the master or Vertical scene,
 * setting fields on Info and sending messages to named scene objects. Each test then steps or
 * waits on EngineHost before checking which objects are active, which counters changed and which
 * scene is loaded. ToStore is the shared way into the Vertical scene: it sets the forced flag and
 * the ad count before the scene switch, because the store checks run right after ToScene returns.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Jobs 15 to 17: purchases, ads and rating after recordings, the forced store.</summary>
public class ShopTests : GameTest
{
    [Fact]
    public void Job15_UnpaidShowsTheShopAndGreysTheRecordButton()
    {
        LaunchToMaster();
        EngineHost.Wait(0.3f);
        Assert.True(Logged("remove watermark is NOT purchased!"));
        Assert.False(Active("record_button"));
        Assert.True(Active("record_button_greyed"));
        Assert.True(Active("shop_button"));
        Assert.False(Active("speed_buttons"));
        Assert.False(Active("faq_button"));
        Assert.False(Active("gears"));

        // Setting the prerecording flag after launch and then waiting checks that the record
        // button swaps from greyed to normal while the scene runs, not only when it loads.
        Info.SL_RPK_prerecording_done = true;
        EngineHost.Wait(0.3f);
        Assert.True(Active("record_button"));
        Assert.False(Active("record_button_greyed"));
    }

    [Fact]
    public void Job15_SpeedTestedDeviceShowsSpeedFaqAndGears()
    {
        // The suggested speed is stored before launch, so it is already present when master
        // starts; with it set, the speed buttons, FAQ and gears are expected to be shown.
        PlayerPrefs.SetFloat("SL_suggested_speed_multiplier", 1f);
        LaunchToMaster();
        EngineHost.Wait(0.3f);
        Assert.True(Active("speed_buttons"));
        Assert.True(Active("faq_button"));
        Assert.True(Active("gears"));
    }

    [Fact]
    public void Job15_PurchaseHidesTheShopAndTurnsAdsOff()
    {
        LaunchToMaster();
        Info.SL_ads = true;
        EngineHost.Wait(0.3f);
        Assert.True(Active("shop_button"));
        Assert.True(Info.SL_ads);
        // Adding the product id to the purchased set during play, then waiting, checks that the
        // scene picks up the purchase: the shop is hidden, ads are off and the fairies flag is
        // set.
        SIS.DBManager.purchased.Add("unlock_fairies_g");
        EngineHost.Wait(0.3f);
        Assert.False(Active("shop_button"));
        Assert.False(Info.SL_ads);
        Assert.True(Info.SL_fairies_purchased);
    }

    [Fact]
    public void Job16_AdAfterMoreThanTwoRecordingsForcesTheStore()
    {
        LaunchToMaster();
        Info.SL_ads = true;
        // Three recordings with ads on is more than two, so the closed-ad message resets
        // recordings, counts one ad, and after one step puts the user in the Vertical store.
        Info.SL_number_of_recordings = 3;
        Obj("ads").SendMessage("WasClosedDelegate");
        EngineHost.Step();
        Assert.Equal(0, Info.SL_number_of_recordings);
        Assert.Equal(1, Info.SL_number_of_ads_shown);
        Assert.True(Info.SL_user_forced_to_store);
        Assert.Equal("Vertical", EngineHost.ActiveScene);
    }

    [Fact]
    public void Job16_RatingAfterMoreThanThreeRecordingsIsCountedOnce()
    {
        LaunchToMaster();
        Info.SL_ads = false;
        Info.SL_number_of_recordings = 4;
        // Four recordings with ads off is more than three. On the second send with four
        // recordings, the counter stays at 4 and the rating count stays at 1, so the rating
        // request is counted once.
        Obj("ads").SendMessage("WasClosedDelegate");
        Assert.Equal(1, Info.SL_number_of_rating_requests_shown);
        Assert.Equal(0, Info.SL_number_of_recordings);
        Info.SL_number_of_recordings = 4;
        Obj("ads").SendMessage("WasClosedDelegate");
        Assert.Equal(1, Info.SL_number_of_rating_requests_shown);
        Assert.Equal(4, Info.SL_number_of_recordings);
        Assert.Equal("master", EngineHost.ActiveScene);
    }

    /// <summary>
    /// Each row stays below a threshold. Two recordings with ads on is not more than two. Three
    /// recordings with ten ads already shown leaves everything unchanged. Three recordings with ads
    /// off is not more than three.
    /// </summary>
    [Theory]
    [InlineData(true, 2, 0)]
    [InlineData(true, 3, 10)]
    [InlineData(false, 3, 0)]
    public void Job16_BelowTheThresholdsNothingIsShown(bool ads, int recordings, int adsShown)
    {
        LaunchToMaster();
        Info.SL_ads = ads;
        Info.SL_number_of_recordings = recordings;
        Info.SL_number_of_ads_shown = adsShown;
        Obj("ads").SendMessage("WasClosedDelegate");
        EngineHost.Step();
        Assert.Equal(recordings, Info.SL_number_of_recordings);
        Assert.Equal(0, Info.SL_number_of_rating_requests_shown);
        Assert.Equal("master", EngineHost.ActiveScene);
    }

    static void ToStore(bool forced, int adsShown)
    {
        Launch();
        Info.SL_user_forced_to_store = forced;
        Info.SL_number_of_ads_shown = adsShown;
        ToScene("Vertical");
    }

    /// <summary>
    /// One ad shown gives a 15-second countdown. Two ads give 30 seconds and also show the slower
    /// countdown object. The back button must still be hidden half a second before the end and
    /// visible half a second after it.
    /// </summary>
    [Theory]
    [InlineData(1, 15f)]
    [InlineData(2, 30f)]
    public void Job17_ForcedStoreHidesTheBackButtonBehindTheCountdown(int adsShown, float wait)
    {
        ToStore(true, adsShown);
        Assert.False(Active("back_in_shop"));
        Assert.True(Active("countdown_plane"));
        Assert.Equal(adsShown > 1, Active("countdown_VideoManager_slower"));
        EngineHost.Wait(wait - 0.5f);
        Assert.False(Active("back_in_shop"));
        EngineHost.Wait(1f);
        Assert.True(Active("back_in_shop"));
        Assert.False(Active("countdown_plane"));
    }

    [Fact]
    public void Job17_BackFromTheStoreShowsTheLogoAndLoadsMaster()
    {
        ToStore(false, 0);
        Assert.True(Active("back_in_shop"));
        Info.SL_RPK_prerecording_done = true;
        Info.SL_user_is_adjusting_FOV = true;
        // These flags are set just before the click so the test can see the back handler clear
        // them and mark the exit from the shop; the logo shows while master is awaited 0.65
        // seconds later.
        Obj("back_in_shop").SendMessage("SL_back_is_clicked");
        Assert.True(Active("TFC_logo"));
        Assert.False(Active("TFC_logo_progress_frame"));
        Assert.False(Info.SL_RPK_prerecording_done);
        Assert.True(Info.SL_just_exited_from_shop);
        Assert.False(Info.SL_user_is_adjusting_FOV);
        AssertLoadsAfter(0.65f, "master");
    }

    [Fact]
    public void Job17_TappedBackButtonLoadsMaster()
    {
        ToStore(false, 0);
        EngineHost.Tap(Obj("back_3d"));
        // The expected load wait is 0.65 seconds less one 1/30-second frame, because these steps
        // after the tap count toward the delay.
        EngineHost.Step();
        EngineHost.Step();
        Assert.True(Active("back_clicked"));
        AssertLoadsAfter(0.65f - 1f / 30f, "master");
    }

    [Fact]
    public void Job17_AdBarFillsThenMasterLoads()
    {
        // After one step the bar's height scale is 1/30. After 14 more seconds it is 29/30, and
        // master must then load within 0.5 seconds.
        var bar = Alone<SL_show_ad_coroutine_ed>("ad bar");
        EngineHost.Step();
        Assert.Equal(1f / 30f, bar.transform.localScale.y, 4);
        EngineHost.Wait(14f);
        Assert.Equal(29f / 30f, bar.transform.localScale.y, 4);
        AssertLoadsAfter(0.5f, "master");
    }
}
