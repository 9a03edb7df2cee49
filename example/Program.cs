/*
 * Sets up the device model, screen size, PlayerPrefs file, frame length and first scene from the
 * options, launches the scenes, then reads standard input a line at a time. Each line is cut into
 * words, with a quoted phrase counting as one word. Run then maps the first word to an EngineHost
 * call or a change to a UI part, and steps one frame so the game sees it. A Mistake or a missing
 * word is printed and reading goes on, and quit or the end of input saves PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: sets what the device tells the engine, builds the scenes, runs frames
/// and passes typed commands on to the game, one a line, until quit or the end of input.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string device = "Sony F8331", screen = "1920x1080", prefs = "playerprefs.txt", scene = "1st";
        bool developerMenu = false;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--device") device = args[++i];
            else if (args[i] == "--screen") screen = args[++i];
            else if (args[i] == "--prefs") prefs = args[++i];
            else if (args[i] == "--fps") EngineHost.FrameLength = 1f / float.Parse(args[++i]);
            else if (args[i] == "--developer-menu") developerMenu = true;
            else if (args[i] == "--scene") scene = args[++i];
            else { Console.Error.WriteLine("options: --device MODEL --screen WxH --prefs FILE --fps N --developer-menu --scene NAME"); return 2; }
        }
        // The leaderboard's requests go to its stand-in on this machine unless HTTP_PROXY names another.
        if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("HTTP_PROXY"))) Environment.SetEnvironmentVariable("HTTP_PROXY", "http://127.0.0.1:8765");
        var size = screen.Split('x');
        EngineHost.SetDevice(device, int.Parse(size[0]), int.Parse(size[1]));
        EngineHost.UsePlayerPrefsFile(prefs);
        Scenes.Launch(developerMenu, scene);

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Group 1 holds a quoted phrase without its quotes; otherwise the match is a run of
            // non-space characters. So send "Score Text" SetText "12 pts" gives send, Score Text,
            // SetText and 12 pts.
            var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line);
            if (words[0] == "quit") break;
            try
            {
                if (!Run(words)) Console.WriteLine("unknown command; commands: wait S, send OBJECT METHOD [ARG], tap OBJECT, click X Y, toggle OBJECT on|off, slider OBJECT VALUE, type TEXT, done, answer yes|no, key NAME down|up, visible OBJECT yes|no, pause, resume, show, quit");
            }
            catch (Mistake e)
            {
                Console.WriteLine(e.Message);
            }
            catch (IndexOutOfRangeException)
            {
                // Thrown when a command has fewer words than it reads, as with tap alone, which
                // reads w[1].
                Console.WriteLine("a word is missing: " + line);
            }
        }
        // Reached on quit as well as at the end of input, so the prefs the game set during the run
        // are written to the file named by --prefs.
        PlayerPrefs.Save();
        return 0;
    }

    /// <summary>A typed command that can't be carried out; its message says why.</summary>
    class Mistake : Exception { public Mistake(string why) : base(why) { } }

    /// <summary>
    /// These helpers turn a bad word into a Mistake, which the loop in Main prints as the command's
    /// answer instead of ending the run.
    /// </summary>
    static GameObject Named(string name) => EngineHost.Find(name) ?? throw new Mistake("no object named " + name);
    static T Part<T>(string name) where T : Component => Named(name).GetComponent<T>() ?? throw new Mistake(name + " has no " + typeof(T).Name);
    static float Number(string word) => float.TryParse(word, out var number) ? number : throw new Mistake("not a number: " + word);

    static bool Run(string[] w)
    {
        // Input reaches no script before its Start, also right after a scene load.
        if (w[0] != "wait" && w[0] != "show") EngineHost.StartNewBehaviours();
        switch (w[0])
        {
            // wait 1 at the default 30 frames a second runs Math.Round(1 / (1/30)) = 30 frames,
            // each followed by a 33 ms sleep. wait 0.01 rounds to 0 frames and does nothing.
            case "wait":
                // Frames run in real time, as on the device, so that network replies can arrive.
                for (int n = (int)Math.Round(Number(w[1]) / EngineHost.FrameLength); n > 0; n--)
                {
                    EngineHost.Step();
                    System.Threading.Thread.Sleep((int)(EngineHost.FrameLength * 1000));
                }
                return true;
            case "show": Show(); return true;
            // A fourth word, if there is one, is passed as a string, and EngineHost.Call converts
            // it to the method's parameter type.
            case "send": Named(w[1]).SendMessage(w[2], w.Length > 3 ? w[3] : null); break;
            case "tap": EngineHost.Tap(Named(w[1])); break;
            case "click": EngineHost.Click(Number(w[1]), Number(w[2])); break;
            case "toggle": Part<Toggle>(w[1]).isOn = w[2] == "on"; break;
            case "slider": Part<Slider>(w[1]).value = Number(w[2]); break;
            // The words are rejoined with single spaces, so the quotes and repeated spaces of the
            // typed line are lost.
            case "type": if (!EngineHost.Type(string.Join(" ", w.Skip(1)))) Console.WriteLine("no keyboard is open"); break;
            case "done": if (!EngineHost.KeyboardDone()) Console.WriteLine("no keyboard is open"); break;
            case "answer": if (!EngineHost.Answer(w[1] == "yes")) Console.WriteLine("no dialog is open"); break;
            case "key": EngineHost.Key(Enum.TryParse<KeyCode>(w[1], out var key) ? key : throw new Mistake("no key named " + w[1]), w[2] == "down"); break;
            case "visible": EngineHost.SetVisible(Part<Renderer>(w[1]).gameObject, w[2] == "yes"); break;
            case "pause": EngineHost.Pause(true); break;
            case "resume": EngineHost.Pause(false); break;
            default: return false;
        }
        // Each input command ends with one frame, so the scripts see the tap, click or key in that
        // frame. Step clears tapped and click at its end, so such input lasts one frame; wait and
        // show returned earlier.
        EngineHost.Step();
        return true;
    }

    static void Show()
    {
        Console.WriteLine("scene: " + EngineHost.ActiveScene + "   time: " + Time.time.ToString("0.00") + " s   time scale: " + Time.timeScale);
        Console.WriteLine("active: " + string.Join(", ", EngineHost.ActiveObjects.Select(o => o.transform.parent == null ? o.name : o.transform.parent.gameObject.name + "/" + o.name)));
        Console.WriteLine("buttons: " + string.Join(" | ", EngineHost.ButtonsDrawn));
        var texts = new List<string>();
        foreach (var o in EngineHost.ActiveObjects)
        {
            // The first text part found wins: TextMeshPro before UI Text before GUIText. Newlines
            // become spaces to keep the report on one line.
            var text = o.GetComponent<TMPro.TMP_Text>()?.text ?? o.GetComponent<Text>()?.text ?? o.GetComponent<GUIText>()?.text;
            if (text != null) texts.Add(o.name + ": " + text.Replace("\n", " "));
        }
        Console.WriteLine("texts: " + string.Join(" | ", texts));
        Console.WriteLine("torch: " + (Vuforia.CameraDevice.Instance.TorchOn ? "on" : "off"));
        Console.WriteLine("tweens: " + string.Join(", ", DG.Tweening.DOTween.States.Select(s => s.Key + " " + s.Value)));
    }
}
