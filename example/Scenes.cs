using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

/// <summary>
/// The scenes, built in code as the engine would load them: the objects that the scripts look
/// up, with their names, tags, parents and inspector references.
/// </summary>
public static class Scenes
{
    /// <summary>Registers a builder for each scene name that the code loads; developerMenu puts
    /// the developer launch menu in "1st" instead of the release launch.</summary>
    public static void Register(bool developerMenu)
    {
        // The lambda keeps developerMenu, so each reload of 1st builds the same launch.
        EngineHost.Scenes["1st"] = () => First(developerMenu);
        EngineHost.Scenes["master"] = Master;
        EngineHost.Scenes["Vertical"] = Vertical;
        EngineHost.Scenes["menu"] = Menu;
        EngineHost.Scenes["fairy_escape"] = FairyEscape;
    }

    /// <summary>Starts the game as the engine does: the shared settings object, then the first
    /// scene, "1st" unless another is named ("menu" for the legacy build).</summary>
    public static void Launch(bool developerMenu, string firstScene = "1st")
    {
        Register(developerMenu);
        // Made once, before the first load and in no scene builder; SL_HUD and SL_sample_FPS look
        // it up by this name in their Start.
        Make("persistent_info").AddComponent<SL_persistent_stuff>();
        UnityEngine.SceneManagement.SceneManager.LoadScene(firstScene);
        // A load takes effect at the end of a frame, so this Step builds the first scene.
        EngineHost.Step();
    }

    public static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = null)
    {
        var o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        if (tag != null) o.tag = tag;
        // Switched off last; scripts added afterwards get Awake only once the object is shown.
        if (!active) o.SetActive(false);
        return o;
    }

    /// <summary>
    /// AddComponent runs Awake and OnEnable at once on an active object, so the references set here
    /// are there from Start on, not in Awake.
    /// </summary>
    static T With<T>(GameObject o, Action<T> set = null) where T : Component, new()
    {
        var c = o.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }

    /// <summary>
    /// Textures carry only a name, enough to tell which one a script chose.
    /// </summary>
    static Texture2D Picture(string name) => new Texture2D { name = name };

    static GameObject Camera(string tag = "MainCamera")
    {
        // Tagged MainCamera by default, the tag Camera.main looks for.
        var camera = Make("Main Camera", tag: tag);
        camera.AddComponent<Camera>();
        return camera;
    }

    static void First(bool developerMenu)
    {
        var camera = Camera();
        camera.AddComponent<SL_recognize_device>();
        camera.AddComponent<SL_return_to_app>();
        // The developer menu replaces the privacy splash: none of the objects below exist then.
        if (developerMenu)
        {
            Make("launch_menu").AddComponent<SL_select_RPK_or_EP>();
            return;
        }
        // Splash and logo start hidden; everything under the splash, the accept button included,
        // waits for its Awake and Start until the splash is shown.
        var splash = Make("privacy_splash", active: false);
        var particles = Make("privacy_particles");
        var logo = Make("SYSADEX_logo", active: false);
        var accept = Make("accept_button", splash);
        With<SL_load_master_scene>(accept, s =>
        {
            s.highlight_button = Make("accept_highlight", accept, active: false);
            s.continue_text = Make("continue_text", accept);
            s.hangon_text = Make("hangon_text", accept, active: false);
            s.SL_PrivacyParticles = particles;
            s.SL_TFC_LOGO = Make("TFC_logo", splash);
        });
        Make("privacy_policy_link", splash).AddComponent<SL_open_privacy_policy>();
        With<SL_select_EP_release>(Make("SL_select_EP_release"), s =>
        {
            s.SL_PrivacySplash = splash;
            s.SL_PrivacyParticles = particles;
            s.SL_SYSADEX_LOGO = logo;
        });
    }

    static void Master()
    {
        var readyCanvas = Make("canvas_ready_to_record");
        var recordButton = Make("record_button", readyCanvas);
        var recordButtonGreyed = Make("record_button_greyed", readyCanvas);
        var stopButton = Make("recording_stop_Button", readyCanvas);
        var gears = Make("gears", readyCanvas);
        // The hint and both its children start hidden; each fairy's SL_is_this_visible holds all
        // three.
        var device = Make("device_hint", active: false);
        var phone = Make("phone", device, active: false);
        var tablet = Make("tablet", device, active: false);

        var camera = Camera();
        var audio = camera.AddComponent<SL_audiocontroller>();
        var vuforiaCamera = Make("Camera");
        vuforiaCamera.AddComponent<Camera>();
        vuforiaCamera.AddComponent<VuforiaBehaviour>();
        vuforiaCamera.AddComponent<VideoBackgroundBehaviour>();
        vuforiaCamera.AddComponent<SL_VUF_FLASH>();
        vuforiaCamera.AddComponent<SL_VUF_refresh_camera>();
        vuforiaCamera.AddComponent<SL_VUF_refresh_BG_plane>();
        var feed = Make("BG_videoplane", vuforiaCamera);
        feed.AddComponent<MeshRenderer>();
        feed.AddComponent<SL_Video_Feed>();

        // The fairies sit under ParentCam while they are placed and under Kontroller while they fly.
        var parentCam = Make("ParentCam", camera, tag: "ParentCam");
        var fairyRoot = Make("fairies", parentCam, tag: "UnparentThis");
        fairyRoot.AddComponent<SL_parent_a>();
        fairyRoot.AddComponent<SL_unparent_a>();
        var videos = new MediaPlayerCtrl[3];
        var fairies = new GameObject[3];
        // Index 0, 1 and 2 stand for flyby, coin and escape here and in every array below.
        string[] names = { "flyby", "coin", "escape" };
        for (int i = 0; i < 3; i++)
        {
            var fairy = fairies[i] = Make(names[i], fairyRoot);
            fairy.AddComponent<Animation>();
            fairy.AddComponent<MeshRenderer>();
            if (i == 2) fairy.AddComponent<SL_fbx_escape_anim_controller>();
            else fairy.AddComponent<SL_fbx_anim_controller>();
            With<SL_is_this_visible>(fairy, s => { s.SL_device = device; s.SL_phone = phone; s.SL_tablet = tablet; });
            fairy.AddComponent<SL_scale_fairy>();
            // Each video plane is a child of its fairy, named for example flyby_video_Plane.
            videos[i] = Make(names[i] + "_video_Plane", fairy).AddComponent<MediaPlayerCtrl>();
        }
        var kontroller = Make("Kontroller", camera, tag: "Kontroller");
        kontroller.AddComponent<SL_broadcaster>();
        Make("pretest", camera).AddComponent<SL_pretest>();
        var viewfinder = Make("viewfinder", camera);
        viewfinder.AddComponent<SL_sample_FPS>();
        viewfinder.AddComponent<SL_viewfinder_scale>();
        var virtualCamera = Make("VirtualCamera", camera);
        var audioGroup = Make("AudioSourceGroup", camera);
        foreach (var name in new[] { "audioFlyby", "audioCoin", "audioEscape" })
        {
            var source = Make(name, audioGroup);
            source.AddComponent<AudioSource>();
            source.AddComponent<SL_audioplayer>();
        }
        // With sets isOn after the toggle is added, so it starts on.
        var speedToggle = With<Toggle>(Make("speedToggle"), t => t.isOn = true);
        var timescaler = Make("SL_timescaler", camera);
        With<SL_timescaler>(timescaler, s => { s.SL_VirtualCamera = virtualCamera; s.SL_Camera_viewfinder = viewfinder; });
        With<SL_toggle_speed>(timescaler, s => s.speedToggle = speedToggle);
        timescaler.AddComponent<SL_upload_performance_to_dreamlo>();

        var timer = Make("Timer", camera);
        timer.AddComponent<TextMeshProUGUI>();
        // Kept for SL_trigger_timer below.
        var timerTester = With<TimerTester>(timer, t => t.SL_MainCamera = camera);

        // Both recorders start before SL_RPK_or_EP switches one of them off.
        With<SL_replaykit_controller>(camera, s =>
        {
            s.flyby = fairies[0]; s.coin = fairies[1]; s.escape = fairies[2];
            s.scrMedia_fly = videos[0]; s.scrMedia_coin = videos[1]; s.scrMedia_escape = videos[2];
            s.flyby_selected_texture = Picture("flyby selected"); s.flyby_unselected_texture = Picture("flyby");
            s.coin_selected_texture = Picture("coin selected"); s.coin_unselected_texture = Picture("coin");
            s.escape_selected_texture = Picture("escape selected"); s.escape_unselected_texture = Picture("escape");
        });
        With<SL_HUD>(camera, s => { s.flyby = fairies[0]; s.coin = fairies[1]; s.escape = fairies[2]; });
        With<SL_RPK_or_EP>(camera, s => { s.flyby = fairies[0]; s.coin = fairies[1]; s.escape = fairies[2]; });
        With<SL_autostop>(camera, s =>
        {
            s.recording_stop_Button = stopButton;
            s.lock_flyby = Make("lock_flyby", readyCanvas);
            s.lock_coin = Make("lock_coin", readyCanvas);
            s.lock_escape = Make("lock_escape", readyCanvas);
            s.Kontroller = kontroller;
            s.Timer = timer;
        });

        var fovCanvas = Make("canvas_FOV_adjust");
        var backButton = Make("back_button");
        With<SL_FOV_adjust>(camera, s =>
        {
            var scaler = Make("calibration_scaler");
            Make("calibration_fairy", scaler).AddComponent<SL_scale_fairy>();
            s.REF_calibration_scaler = scaler;
            s.REF_cylinder = Make("REF_cylinder");
            s.REF_fairy = Make("REF_fairy");
            s.SL_dialogue_calibration_canvas = Make("dialogue_calibration_canvas", active: false);
            s.SL_dialogue_calibration_text = Make("dialogue_calibration_text", active: false);
            s.recording_start_Button = recordButton;
            s.recording_start_Button_greyed = recordButtonGreyed;
        });
        With<SL_control_calib_instructions>(camera, s =>
        {
            s.SL_calibration_video_plane = Make("calibration_video_plane", active: false);
            // The calibration player sits on a hidden plane and wakes only when the plane is
            // shown.
            s.scrMedia_calibration_video = s.SL_calibration_video_plane.AddComponent<MediaPlayerCtrl>();
            s.SL_hide_video_plane = Make("hide_video_plane", active: false);
            s.SL_back_button = backButton;
            s.SL_canvas_FOV_adjust = fovCanvas;
            s.SL_canvas_recording = Make("canvas_recording");
            s.SL_canvas_ready_to_record = readyCanvas;
            s.SL_FOV_adjust_main_buttons = Make("FOV_main_buttons", fovCanvas);
            s.SL_FOV_adjust_close_button = Make("FOV_close_button", fovCanvas);
            s.SL_FOV_adjust_back_button = Make("FOV_back_button", fovCanvas);
            // Found by name: it exists only because the SL_FOV_adjust setter above made it, so the
            // two must stay in this order.
            s.REF_cylinder = GameObject.Find("REF_cylinder");
            s.BG_Camera = vuforiaCamera;
        });
        With<SL_explain_how_to_adjust_FOV>(camera, s =>
        {
            s.SL_canvas_FOV_adjust = fovCanvas;
            s.SL_back_button = backButton;
            s.SL_canvas_ready_to_record = readyCanvas;
        });
        // A second SL_broadcaster, besides the one on Kontroller.
        camera.AddComponent<SL_broadcaster>();
        var toggles = new Toggle[3];
        for (int i = 0; i < 3; i++) toggles[i] = Make(names[i] + "Toggle").AddComponent<Toggle>();
        With<SL_toggle_fairies>(camera, s => { s.flybyToggle = toggles[0]; s.coinToggle = toggles[1]; s.escapeToggle = toggles[2]; });
        With<SL_trigger_timer>(camera, s => s.target = timerTester);
        camera.AddComponent<SL_return_to_app_master>();

        var purchases = Make("purchases");
        With<SL_what_is_purchased>(purchases, s =>
        {
            s.shopToggle = Make("shop_button", readyCanvas);
            s.speedButtons = Make("speed_buttons", readyCanvas);
            s.faqToggle = Make("faq_button", readyCanvas);
            s.optionsToggle = Make("options_button", readyCanvas);
            s.gearsToggle = gears;
            s.recordButton = recordButton;
            s.recordButton_greyed = recordButtonGreyed;
            s.recording_stop_Button = stopButton;
        });
        purchases.AddComponent<TestWhatIsPurchased>();

        var ads = Make("ads");
        ads.AddComponent<SL_trigger_ad>();
        ads.AddComponent<SL_show_ad>();
        var volume = Make("volume");
        // The slider shares the volume object with SL_volume_update.
        With<SL_volume_update>(volume, s => s.SL_volume_slider = volume.AddComponent<Slider>());
        var password = Make("password", readyCanvas);
        password.AddComponent<TextMeshProUGUI>();
        With<SL_KBD>(password, s =>
        {
            // The keyboard lies under its canvas; both start hidden.
            s.canvas_virtual_keyboard = Make("canvas_virtual_keyboard", active: false);
            s.virtual_keyboard = Make("virtual_keyboard", s.canvas_virtual_keyboard, active: false);
            s.canvas_ready_to_record = readyCanvas;
        });
        password.AddComponent<SL_KBD_CTRL_GUI>();

        Make("video_plane").AddComponent<SL_plane_adjust>();
        Make("FAQ").AddComponent<SL_scale_FAQ>();
        Make("payoff_plane").AddComponent<SL_scale_payoff_plane>();
        var slate = Make("slate_text");
        slate.AddComponent<TextMeshProUGUI>();
        slate.AddComponent<SL_scale_slate_text>();
        slate.AddComponent<SL_slate_countdown>();
        Make("countdown_plane").AddComponent<SL_compensate_countdown_plane_for_device_ratio>();
        Make("watermark").AddComponent<SL_watermark_offset>();
        Make("headline").AddComponent<SL_scale_TMP_Headline>();
    }

    static void Vertical()
    {
        var logo = Make("TFC_logo", active: false);
        var progressFrame = Make("TFC_logo_progress_frame", logo);
        var back = Make("back_in_shop");
        // Both back scripts share one logo and its progress frame, which start hidden.
        With<SL_click_back_in_shop>(back, s => { s.SL_TFC_LOGO = logo; s.SL_TFC_LOGO_progress_frame = progressFrame; });
        With<SL_click_back_on_canvas>(Make("back_on_canvas"), s => { s.SL_TFC_LOGO = logo; s.SL_TFC_LOGO_progress_frame = progressFrame; });
        var camera = Camera();
        With<SL_click_back>(Make("back_3d"), s => { s.back_clicked = Make("back_clicked", active: false); s.camera = camera; });
        With<SL_nudge_nudge>(Make("SL_nudge_nudge"), s =>
        {
            s.SL_BackButton = back;
            s.SL_countdown_plane = Make("countdown_plane");
            s.SL_countdown_VideoManager = Make("countdown_VideoManager", active: false);
            s.SL_countdown_VideoManager_slower = Make("countdown_VideoManager_slower", active: false);
        });
    }

    static void Menu()
    {
        Camera().AddComponent<SL_FOV_adjust_menu>();
        With<SL_menu>(Make("menu"), s =>
        {
            s.background = Make("loading_background");
            s.text = Make("loading_text");
            // GUIText lets show list the loading text.
            s.text.AddComponent<GUIText>();
            s.progressBar = Make("progress_bar");
            s.border = Make("border");
            s.radar = Make("radar");
            s.button_anim_01_texture = Picture("anim 01");
            s.button_anim_02_texture = Picture("anim 02");
            s.button_anim_03_texture = Picture("anim 03");
            s.button_anim_04_texture = Picture("anim 04");
            s.button_pressed = Picture("pressed");
        });
    }

    static void FairyEscape()
    {
        With<SL_restart>(Camera(), s => s.restart_button_texture = Picture("restart"));
        var hud = Make("hud");
        hud.AddComponent<GUIText>();
        var controller = With<SL_anim_controller>(hud, s =>
        {
            s.home_button_texture = Picture("home");
            s.flash_off_button_texture = Picture("flash off");
            s.flash_on_button_texture = Picture("flash on");
        });
        var cube = Make("cube");
        With<SL_cubeVisible>(cube, s => s.target = controller);
        // The cube and the controller refer to each other; this half is set after With, still
        // before either Start runs.
        controller.target = cube.AddComponent<SL_destruction>();
        With<SL_timer>(Make("timer_button"), s => s.button_anim_01_texture = Picture("anim time"));
        With<SL_load_shop>(Make("shop"), s => s.shop_ready_texture = Picture("shop"));
    }
}
