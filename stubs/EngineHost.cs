// The host-facing part of the engine stand-in: it runs the player loop (Awake, OnEnable, Start,
// Update, coroutines, OnGUI, then destruction and scene loads at the end of the frame) and passes
// on what the device and the user do. example/ and the tests drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<string> buttonsDrawn = new List<string>();
        internal static Vector2? click;
        static readonly HashSet<GameObject> toDestroy = new HashSet<GameObject>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static string sceneToLoad, pendingAsync;
        static AsyncOperation loading;
        static GameObject tapped;
        static long frame;
        static double time, timeSinceLevelLoad;

        /// <summary>A builder for each scene name; a scene is made by its builder, as scenes are not written.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>Everything the game printed, in order.</summary>
        public static readonly List<string> Log = new List<string>();
        public static bool Echo = true;
        public static float FrameLength = 1f / 30f;
        public static string ActiveScene = "";
        /// <summary>Answers the open native dialog (true for its first button); null when none is open.</summary>
        public static Action<bool> OpenDialog;

        public static IReadOnlyList<string> ButtonsDrawn => buttonsDrawn;
        public static IEnumerable<GameObject> ActiveObjects => objects.Where(o => o.activeInHierarchy);

        public static void Reset()
        {
            objects.Clear(); coroutines.Clear(); buttonsDrawn.Clear(); toDestroy.Clear(); Log.Clear(); Scenes.Clear();
            Input.keysHeld.Clear();
            click = null; tapped = null; sceneToLoad = null; loading = null; OpenDialog = null; ActiveScene = "";
            frame = 0; time = timeSinceLevelLoad = 0;
            Time.time = Time.deltaTime = Time.unscaledDeltaTime = Time.timeSinceLevelLoad = 0;
            Time.timeScale = 1f; Time.fixedDeltaTime = 0.02f; Application.targetFrameRate = -1;
            FrameLength = 1f / 30f; Screen.width = 1920; Screen.height = 1080; SystemInfo.deviceModel = "unknown";
            PlayerPrefs.file = null; PlayerPrefs.values.Clear();
            TouchScreenKeyboard.open = null;
            DG.Tweening.DOTween.States.Clear();
            Vuforia.CameraDevice.Instance.TorchOn = false;
            SIS.DBManager.purchased.Clear();
        }

        /// <summary>Names the PlayerPrefs file and reads it, as the engine does at launch.</summary>
        public static void UsePlayerPrefsFile(string path)
        {
            PlayerPrefs.file = path;
            PlayerPrefs.Load();
        }

        public static void SetDevice(string model, int width, int height)
        {
            SystemInfo.deviceModel = model;
            Screen.width = width;
            Screen.height = height;
        }

        public static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name && !o.destroyed);

        public static void Tap(GameObject target) => tapped = target;
        public static void Click(float x, float y) => click = new Vector2(x, y);
        public static void Key(KeyCode key, bool down) { if (down) Input.keysHeld.Add(key); else Input.keysHeld.Remove(key); }
        public static void SetVisible(GameObject target, bool visible) => target.GetComponent<Renderer>().isVisible = visible;

        public static bool Type(string text)
        {
            if (TouchScreenKeyboard.open == null) return false;
            TouchScreenKeyboard.open.text = text;
            return true;
        }

        public static bool KeyboardDone()
        {
            if (TouchScreenKeyboard.open == null) return false;
            TouchScreenKeyboard.open.done = true;
            return true;
        }

        public static bool Answer(bool firstButton)
        {
            var dialog = OpenDialog;
            if (dialog == null) return false;
            OpenDialog = null;
            dialog(firstButton);
            return true;
        }

        /// <summary>The app is paused (true) or resumed (false): every script hears it.</summary>
        public static void Pause(bool paused)
        {
            foreach (var b in Behaviours(o => o.activeInHierarchy))
            {
                Call(b, "OnApplicationPause", new object[] { paused });
                Call(b, "OnApplicationFocus", new object[] { !paused });
            }
        }

        public static void Wait(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameLength); n > 0; n--) Step();
        }

        public static void Step()
        {
            frame++;
            Time.unscaledDeltaTime = FrameLength;
            Time.deltaTime = FrameLength * Time.timeScale;
            time += Time.deltaTime;
            timeSinceLevelLoad += Time.deltaTime;
            Time.time = (float)time;
            Time.timeSinceLevelLoad = (float)timeSinceLevelLoad;
            Input.mouseDown = tapped != null || click != null;

            StartNewBehaviours();
            // Only a tapped object hears OnMouseDown and OnMouseOver here; it needs no collider
            // and gets no OnMouseUp, and a click at a position reaches no object. Unity instead
            // finds the object under the pointer by raycasting to colliders.
            if (tapped != null && tapped.activeInHierarchy)
                foreach (var b in Behaviours(o => o == tapped))
                {
                    Call(b, "OnMouseDown", new object[0]);
                    Call(b, "OnMouseOver", new object[0]);
                }
            foreach (var b in Behaviours(o => o.activeInHierarchy))
                if (b.enabled && b.started && b.gameObject.activeInHierarchy) Call(b, "Update", new object[0]);
            RunCoroutines();
            buttonsDrawn.Clear();
            // OnGUI runs once a frame here, with GUI.matrix reset before each script. Unity calls
            // it several times a frame, once for each GUI event such as layout and repaint.
            foreach (var b in Behaviours(o => o.activeInHierarchy))
                if (b.enabled && b.started && b.gameObject.activeInHierarchy)
                {
                    GUI.matrix = Matrix4x4.identity;
                    Call(b, "OnGUI", new object[0]);
                }

            foreach (var o in toDestroy.ToArray()) Remove(o);
            toDestroy.Clear();
            // An asynchronous load gets 30% further each frame and changes the scene at 90%.
            if (loading != null && !loading.isDone)
            {
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                // Here isDone becomes true while progress stays at 0.9, whereas in Unity a
                // finished operation reports a progress of 1.
                if (loading.progress >= 0.9f) { loading.isDone = true; sceneToLoad ??= pendingAsync; }
            }
            if (sceneToLoad != null) ChangeScene();
            tapped = null;
            click = null;
            Input.mouseDown = false;
        }

        /// <summary>Start for every active behaviour that has not had it: at the top of each frame,
        /// and before the host delivers input, which in the engine never reaches a script before its Start.</summary>
        public static void StartNewBehaviours()
        {
            foreach (var b in Behaviours(o => o.activeInHierarchy))
                if (b.enabled && !b.started && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    Call(b, "Start", new object[0]);
                }
        }

        internal static AsyncOperation LoadScene(string name, AsyncOperation operation)
        {
            if (operation == null) sceneToLoad = name;
            else { loading = operation; pendingAsync = name; }
            return operation;
        }

        static void ChangeScene()
        {
            var name = sceneToLoad;
            sceneToLoad = null;
            loading = null;
            foreach (var o in objects.ToArray()) if (!Kept(o)) Remove(o);
            ActiveScene = name;
            timeSinceLevelLoad = 0;
            Time.timeSinceLevelLoad = 0;
            Print("scene " + name + " loaded");
            if (Scenes.TryGetValue(name, out var build)) build();
            else Print("scene " + name + " has no builder: it is empty");
        }

        static bool Kept(GameObject o) => o.keptOnLoad || (o.transform.parent != null && Kept(o.transform.parent.gameObject));

        internal static void DestroyAtEndOfFrame(GameObject o) => toDestroy.Add(o);

        static void Remove(GameObject o)
        {
            if (o.destroyed) return;
            o.EachInTree(x =>
            {
                // OnDestroy goes to every behaviour here, even one never awoken, and no OnDisable
                // comes first. Unity sends OnDestroy only to scripts whose object was once active,
                // and calls OnDisable before it.
                foreach (var b in x.components.OfType<MonoBehaviour>().ToArray()) Call(b, "OnDestroy", new object[0]);
                x.destroyed = true;
                objects.Remove(x);
            });
            StopCoroutinesOfInactiveObjects();
            o.transform.parent?.children.Remove(o.transform);
        }

        internal static GameObject FindActive(Func<GameObject, bool> match) => objects.FirstOrDefault(o => o.activeInHierarchy && match(o));

        static List<MonoBehaviour> Behaviours(Func<GameObject, bool> where) =>
            objects.Where(where).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // Awake once, when the component first is on an active object; OnEnable each time it is.
        internal static void Enable(Component c)
        {
            if (!(c is MonoBehaviour b)) return;
            if (!b.awoken) { b.awoken = true; Call(b, "Awake", new object[0]); }
            if (b.enabled) Call(b, "OnEnable", new object[0]);
        }

        // A coroutine ends with its object's deactivation or destruction.
        internal static void StopCoroutinesOfInactiveObjects()
        {
            foreach (var c in coroutines) if (!c.owner.gameObject.activeInHierarchy) c.stopped = true;
        }

        internal static MethodInfo FindMethod(Type type, string name, int argumentCount)
        {
            var key = type.FullName + "." + name + "/" + argumentCount;
            if (methods.TryGetValue(key, out var found)) return found;
            for (var t = type; found == null && t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && (m.GetParameters().Length == argumentCount || m.GetParameters().Length == 0))
                    .OrderByDescending(m => m.GetParameters().Length).FirstOrDefault();
            return methods[key] = found;
        }

        /// <summary>Calls a script's method by name, as the engine's messages do; a method that returns IEnumerator runs as a coroutine.</summary>
        internal static bool Call(MonoBehaviour target, string name, object[] args)
        {
            var method = FindMethod(target.GetType(), name, args.Length);
            if (method == null) return false;
            var parameters = method.GetParameters();
            // An argument of another type is converted with Convert.ChangeType, so the string
            // "0.5" reaches a float parameter as 0.5. Unity's SendMessage does no such conversion.
            var passed = parameters.Length == 0 ? null
                : new[] { parameters[0].ParameterType.IsInstanceOfType(args[0]) ? args[0] : Convert.ChangeType(args[0], parameters[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) };
            try
            {
                if (method.Invoke(target, passed) is IEnumerator routine) StartCoroutine(target, routine, name);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + target.GetType().Name + "." + name + ")");
            }
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var c = new Coroutine { owner = owner, routine = routine, methodName = name };
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.gameObject.name + "' is inactive!");
                c.done = true;
                return c;
            }
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            try
            {
                if (c.stopped || !c.routine.MoveNext()) c.done = true;
            }
            catch (Exception e)
            {
                Debug.LogError(e.GetType().Name + ": " + e.Message + " (" + c.owner.GetType().Name + "." + c.methodName + ")");
                c.done = true;
            }
            if (c.stopped) c.done = true;
            if (c.done) { coroutines.Remove(c); return; }
            c.waitingFor = c.routine.Current;
            c.notBeforeFrame = frame + 1;
            if (c.waitingFor is WaitForSeconds wait) c.resumeAt = time + wait.seconds;
        }

        static void RunCoroutines()
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.stopped || c.owner.gameObject.destroyed) { c.done = true; coroutines.Remove(c); continue; }
                bool ready = frame >= c.notBeforeFrame && (c.waitingFor switch
                {
                    WaitForSeconds _ => time >= c.resumeAt - 1e-6,
                    Coroutine inner => inner.done,
                    WWW www => www.isDone,
                    _ => true,
                });
                if (ready) Advance(c);
            }
        }

        internal static void Print(string line)
        {
            Log.Add(line);
            if (Echo) Console.WriteLine(line);
        }
    }
}
