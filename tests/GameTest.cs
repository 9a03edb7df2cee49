using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game through the scene builders of example/ and the engine stand-in's host part;
/// the engine is static, so every test starts from a reset one.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        EngineHost.Reset();
        EngineHost.Echo = false;
    }

    protected static SL_persistent_stuff Info => EngineHost.Find("persistent_info").GetComponent<SL_persistent_stuff>();
    protected static GameObject Obj(string name) => EngineHost.Find(name);
    protected static T Get<T>(string name) where T : class => Obj(name).GetComponent<T>();
    protected static bool Active(string name) => Obj(name).activeInHierarchy;
    protected static bool Logged(string text) => EngineHost.Log.Any(line => line.Contains(text));
    protected static string Tween(string id) => DG.Tweening.DOTween.States.TryGetValue(id, out var state) ? state : null;
    protected static bool Torch => Vuforia.CameraDevice.Instance.TorchOn;

    protected static void Launch(string device = "Sony F8331", int width = 1920, int height = 1080, bool developerMenu = false)
    {
        EngineHost.SetDevice(device, width, height);
        Scenes.Launch(developerMenu);
        EngineHost.Step();
    }

    /// <summary>A later launch, after the privacy terms were accepted: "master" is loaded.</summary>
    protected static void LaunchToMaster(string device = "Sony F8331", int width = 1920, int height = 1080, Action beforeMaster = null)
    {
        PlayerPrefs.SetInt("SL_privacypolicy01", 1);
        Launch(device, width, height);
        beforeMaster?.Invoke();
        EngineHost.Wait(1f);
        Assert.Equal("master", EngineHost.ActiveScene);
    }

    /// <summary>The screen recorder plugin starts a clip; the fairy plays 2 s later.</summary>
    protected static void StartClip()
    {
        Obj("Main Camera").SendMessage("SL_RK_Started");
        EngineHost.Wait(2.1f);
    }

    static int Loads(string scene) => EngineHost.Log.FindAll(line => line == "scene " + scene + " loaded").Count;

    /// <summary>The scene is loaded once more when the seconds have passed, and not before.</summary>
    protected static void AssertLoadsAfter(float seconds, string scene)
    {
        int loads = Loads(scene);
        EngineHost.Wait(seconds - 0.05f);
        Assert.Equal(loads, Loads(scene));
        EngineHost.Wait(0.15f);
        Assert.Equal(loads + 1, Loads(scene));
        Assert.Equal(scene, EngineHost.ActiveScene);
    }

    protected static void ToScene(string name, int width = 1920, int height = 1080)
    {
        Launch(width: width, height: height);
        UnityEngine.SceneManagement.SceneManager.LoadScene(name);
        EngineHost.Step();
        EngineHost.Step();
    }

    /// <summary>An object of a scene that no builder makes, for the scripts that no scene holds.</summary>
    protected static T Alone<T>(string name = "test object") where T : Component, new()
    {
        if (Obj("persistent_info") == null) Launch();
        return new GameObject(name).AddComponent<T>();
    }

    protected static void AssertVector(float x, float y, float z, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 3);
        Assert.Equal(y, actual.y, 3);
        Assert.Equal(z, actual.z, 3);
    }
}
