// Stand-in for the Unity engine's services and built-in components (UnityEngine,
// UnityEngine.SceneManagement, UnityEngine.UI, UnityEngine.Networking): time, screen, input,
// scenes, PlayerPrefs, the immediate GUI, cameras, renderers and the other components that the
// scripts use. They keep their state for EngineHost and the tests; nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime, unscaledDeltaTime, timeSinceLevelLoad;
        public static float timeScale = 1f, fixedDeltaTime = 0.02f;
    }

    public static class Screen
    {
        public static int width = 1920, height = 1080;
        /// <summary>
        /// The fullscreen argument is ignored in this stub; Unity also switches the display mode
        /// with it.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public static class SystemInfo
    {
        public static string deviceModel = "unknown";
    }

    public static class Input
    {
        internal static bool mouseDown;
        internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        /// <summary>
        /// Only button 0 can report a press in this stub; Unity also reports the other mouse
        /// buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetKey(KeyCode key) => keysHeld.Contains(key);
    }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        public static AsyncOperation LoadLevelAsync(string name) => EngineHost.LoadScene(name, new AsyncOperation());
    }

    // An asynchronous load reports progress over a few frames, then the scene changes.
    public class AsyncOperation
    {
        public float progress;
        public bool isDone;
    }

    // Kept in memory; EngineHost names the file that it is read from and saved to.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal static string file;

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";

        public static void Save()
        {
            if (file == null) return;
            var lines = new List<string>();
            foreach (var pair in values)
                lines.Add(pair.Value.GetType().Name + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            File.WriteAllLines(file, lines);
        }

        internal static void Load()
        {
            values.Clear();
            if (file == null || !File.Exists(file)) return;
            foreach (var line in File.ReadAllLines(file))
            {
                var part = line.Split('\t', 3);
                values[part[1]] = part[0] == "Int32" ? int.Parse(part[2], CultureInfo.InvariantCulture)
                    : part[0] == "Single" ? float.Parse(part[2], CultureInfo.InvariantCulture) : (object)part[2];
            }
        }
    }

    // Immediate-mode GUI: a button is pressed when the host's click lies in its rect after the
    // matrix; the first button hit uses the click up.
    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;

        public static bool Button(Rect rect, string text, GUIStyle style = null) => Press(rect, text);
        public static bool Button(Rect rect, Texture texture, GUIStyle style = null) => Press(rect, texture?.name ?? "(texture)");
        public static void Box(Rect rect, string text, GUIStyle style = null) { }

        static bool Press(Rect rect, string label)
        {
            var corner = matrix.MultiplyPoint(new Vector3(rect.x, rect.y, 0));
            var far = matrix.MultiplyPoint(new Vector3(rect.x + rect.width, rect.y + rect.height, 0));
            EngineHost.buttonsDrawn.Add(label.Replace("\n", " "));
            if (EngineHost.click is Vector2 point && new Rect(corner.x, corner.y, far.x - corner.x, far.y - corner.y).Contains(point))
            {
                EngineHost.click = null;
                return true;
            }
            return false;
        }
    }

    public class GUIStyle { }

    public class Texture { public string name; }
    public class Texture2D : Texture { }

    public enum RenderTextureFormat { DefaultHDR }

    public class RenderTexture : Texture
    {
        public readonly int width, height;
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; }
        /// <summary>
        /// Create allocates nothing and always returns true here; Unity creates the texture on the
        /// graphics device.
        /// </summary>
        public bool Create() => true;
    }

    public class WebCamTexture : Texture
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class Material
    {
        /// <summary>
        /// mainTexture is a separate field in this stub and is not tied to SetTexture or
        /// GetTexture. In Unity it reads and writes the material's main texture property.
        /// </summary>
        public Texture mainTexture;
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public void SetTexture(string name, Texture value) => properties[name] = value;
        public void SetTextureScale(string name, Vector2 value) => properties[name + "_ST_scale"] = value;
        public void SetTextureOffset(string name, Vector2 value) => properties[name + "_ST_offset"] = value;
        public Texture GetTexture(string name) => properties.TryGetValue(name, out var v) ? (Texture)v : null;
        public Vector2 GetTextureOffset(string name) => properties.TryGetValue(name + "_ST_offset", out var v) ? (Vector2)v : new Vector2();
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        /// <summary>
        /// material and sharedMaterial are two unrelated objects here; in Unity, material hands out
        /// a per-renderer copy of sharedMaterial.
        /// </summary>
        public Material sharedMaterial = new Material();
        public bool isVisible { get; internal set; } = true;
    }

    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, nearClipPlane = 0.3f;
        public RenderTexture targetTexture;
        public int renders;
        public void Render() => renders++;

        // The enabled camera on the first active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                var tagged = GameObject.FindGameObjectWithTag("MainCamera");
                var camera = tagged?.GetComponent<Camera>();
                return camera != null && camera.enabled ? camera : null;
            }
        }
    }

    public class Animation : Component
    {
        public string playing;
        public void Play(string clip) => playing = clip;
        public void Stop(string clip) { if (playing == clip) playing = null; }
        /// <summary>
        /// Rewind does nothing in this stub; Unity moves the clip back to its start.
        /// </summary>
        public void Rewind(string clip) { }
        public bool IsPlaying(string clip) => playing == clip;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Canvas : Behaviour { }

    public class GUIText : Behaviour
    {
        public string text;
        public Vector2 pixelOffset;
    }

    public enum TouchScreenKeyboardType { Default }

    // The on-screen keyboard: the host types into the open one and presses done.
    public class TouchScreenKeyboard
    {
        public string text;
        public bool done;
        public bool active = true;
        internal static TouchScreenKeyboard open;

        /// <summary>
        /// Only the initial text is used here; the keyboard type and the other flags are ignored,
        /// unlike Unity.
        /// </summary>
        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
        {
            Debug.Log("keyboard opened with \"" + text + "\"");
            return open = new TouchScreenKeyboard { text = text };
        }
    }

    // A real HTTP GET. A proxy named in HTTP_PROXY is used, read at each request.
    public class WWW
    {
        readonly Task<HttpResponseMessage> request;
        string textField, errorField;

        public WWW(string url)
        {
            var proxy = Environment.GetEnvironmentVariable("HTTP_PROXY");
            var handler = new HttpClientHandler { Proxy = string.IsNullOrEmpty(proxy) ? null : new WebProxy(proxy), UseProxy = !string.IsNullOrEmpty(proxy) };
            request = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) }.GetAsync(url);
        }

        public bool isDone => request.IsCompleted;
        public string text { get { Finish(); return textField; } }
        public string error { get { Finish(); return errorField; } }

        void Finish()
        {
            if (textField != null || errorField != null) return;
            try
            {
                var response = request.Result;
                textField = response.Content.ReadAsStringAsync().Result;
                if (!response.IsSuccessStatusCode) errorField = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (AggregateException e)
            {
                textField = "";
                errorField = e.InnerException.GetBaseException().Message;
            }
        }

        public static string EscapeURL(string s) => Uri.EscapeDataString(s);
    }

    namespace SceneManagement
    {
        public static class SceneManager
        {
            public static void LoadScene(string sceneName) => EngineHost.LoadScene(sceneName, null);
        }
    }

    namespace Networking
    {
        // SL_upload_performance_to_dreamlo imports this namespace and uses nothing from it.
        internal static class NamespaceImportedByTheScripts { }
    }

    namespace UI
    {
        public class Text : Behaviour { public string text; }
        public class Toggle : Behaviour { public bool isOn; }
        // Keeps its value between its minimum and maximum, 0 and 1.
        public class Slider : Behaviour
        {
            float current;
            public float value { get => current; set => current = Math.Clamp(value, 0f, 1f); }
        }
    }
}
