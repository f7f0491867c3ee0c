// The start: it does the part of Unity's player. It builds each scene (Scenes.cs) and runs its
// frames from typed commands, printing the screen as text.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Everything the game prints collects here until Take hands it out and clears it, so each Run
    /// returns only its own text.
    /// </summary>
    static StringBuilder output = new StringBuilder();
    /// <summary>
    /// Set by the quit command or when the engine reports a quit; Main's loop and Run both stop
    /// once it is true.
    /// </summary>
    public static bool ended;
    /// <summary>
    /// Set whenever a scene is built, so that Settle gives the new scene its first frame.
    /// </summary>
    static bool fresh;

    public static void Main()
    {
        Start();
        Console.Write(Take());
        string line;
        while (!ended && (line = Console.ReadLine()) != null) Console.Write(Run(line));
    }

    // Loads the first scene afresh: the tests start each game this way.
    public static void Start()
    {
        // Pins number parsing and printing to the invariant culture, so "wait 0.5" is read and
        // vectors are printed with a dot on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        ended = false;
        Engine.quit = false;
        Time.timeScale = 1;
        // Keys still held from an earlier game are let go; each release also counts as a key-up in
        // the first frame.
        foreach (KeyCode key in Enum.GetValues<KeyCode>()) if (Input.GetKey(key)) Input.Release(key);
        // Engine.LoadScene calls this both here and when SceneManager asks for a scene at the end
        // of a frame.
        Engine.buildScene = name =>
        {
            output.AppendLine($"-- scene {name} loaded");
            fresh = true;
            Scenes.Build(name);
        };
        Engine.LoadScene("MainMenu");
        Settle();
    }

    static string Take()
    {
        string text = output.ToString();
        output.Clear();
        return text;
    }

    // Runs the command lines, each that can be done followed by at least one frame, and returns what they printed.
    public static string Run(params string[] lines)
    {
        // Each argument may hold several lines; Trim also drops a trailing carriage return.
        foreach (string line in lines.SelectMany(l => l.Split('\n')))
        {
            if (ended) break;
            Command(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
            // Application.Quit only sets Engine.quit during a frame; it is reported once, after
            // the command that caused it, and the remaining lines are skipped.
            if (Engine.quit && !ended)
            {
                output.AppendLine("-- the game quit");
                ended = true;
            }
        }
        return Take();
    }

    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
    public static T Find<T>(string name) => Find(name).GetComponent<T>();

    static void Frames(float seconds)
    {
        // Frames run at 60 a second, rounded and at least one: wait 0.5 gives 30 steps, while wait
        // 0 or wait 0.001 gives one; the loop stops early on a quit.
        for (int i = 0, n = Math.Max(1, (int)Math.Round(seconds * 60)); i < n && !Engine.quit; i++) Engine.Step();
        Settle();
    }

    // A scene that has just loaded shows after its first frame, as in Unity.
    static void Settle()
    {
        // A loop, since the first frame of a new scene may itself load another scene and set fresh
        // again.
        while (fresh && !Engine.quit)
        {
            fresh = false;
            Engine.Step();
        }
    }

    static void Command(string[] words)
    {
        if (words.Length == 0) return;
        string arg = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "click":
            case "hover":
            case "leave":
                GameObject target = Find(arg);
                if (target == null || !target.activeInHierarchy) { output.AppendLine($"no active object named '{arg}'"); return; }
                // Only a click is refused on a locked button; hover and leave still reach its
                // handlers.
                if (words[0] == "click" && target.GetComponent<Button>() is Button button && !button.interactable) { output.AppendLine($"'{arg}' is not interactable"); return; }
                try
                {
                    Use(words[0], target);
                }
                catch (Exception e)
                {
                    // As in Unity, a script's exception is logged and the game goes on.
                    Debug.Log($"{e.GetType().Name} in {words[0]} {arg}: {e.Message}");
                }
                // Frames(0) is one frame, so the click's effects go through Update before the next
                // command.
                Frames(0);
                break;
            case "press":
            case "hold":
                // TryParse ignores case and also takes numbers, so "press 99" parses to an
                // undefined value that IsDefined turns away; None is refused as well.
                if (!Enum.TryParse(arg, true, out KeyCode key) || !Enum.IsDefined(key) || key == KeyCode.None) { output.AppendLine($"no key named '{arg}'"); return; }
                float seconds = 0;
                // For press, seconds stays 0, so its key is held for one frame.
                if (words[0] == "hold" && (words.Length < 3 || !float.TryParse(words[2], out seconds))) { output.AppendLine("hold takes a key and seconds"); return; }
                Input.Press(key);
                // For "hold w 0.5": 30 frames with W held (counted as down only in the first, as
                // EndFrame clears it), then one frame after the release in which GetKeyUp is true.
                Frames(seconds);
                Input.Release(key);
                Frames(0);
                break;
            case "scroll":
                if (!float.TryParse(arg, out float amount)) { output.AppendLine("scroll takes a number"); return; }
                // The wheel value lasts for the next frame only.
                Input.Scroll(amount);
                Frames(0);
                break;
            case "wait":
                if (!float.TryParse(arg, out float time)) { output.AppendLine("wait takes seconds"); return; }
                Frames(time);
                break;
            case "show":
                Show();
                // The screen is printed before the frame runs.
                Frames(0);
                break;
            case "quit":
                // Ends at once, without a frame; Run skips any lines after it.
                ended = true;
                break;
            default:
                output.AppendLine($"unknown command '{words[0]}'");
                break;
        }
    }

    static void Use(string verb, GameObject target)
    {
        // A click goes to a Button's onClick if the object has one, otherwise OnMouseDown goes to
        // each enabled script; hover and leave reach every pointer handler on the object, enabled
        // or not.
        if (verb == "hover") foreach (IPointerEnterHandler h in target.GetComponents<IPointerEnterHandler>()) h.OnPointerEnter(new PointerEventData());
        else if (verb == "leave") foreach (IPointerExitHandler h in target.GetComponents<IPointerExitHandler>()) h.OnPointerExit(new PointerEventData());
        else if (target.GetComponent<Button>() is Button button) button.onClick.Invoke();
        else foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>().Where(b => b.enabled)) Engine.Send(b, "OnMouseDown");
    }

    static void Show()
    {
        output.AppendLine($"== {Engine.scene} ==");
        // Objects are listed in creation order; one with nothing to show is left out by the check
        // at the end.
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            StringBuilder line = new StringBuilder();
            // Only objects with a Rigidbody2D show their position.
            if (o.GetComponent<Rigidbody2D>() != null) line.Append($" at {o.transform.position}");
            if (o.transform is RectTransform rect && (rect.sizeDelta.x != 0 || rect.sizeDelta.y != 0)) line.Append($" [size {rect.sizeDelta}]");
            // Compares printed forms, so a scale that rounds to 1 at two decimals counts as
            // unscaled.
            if (o.transform.localScale.ToString() != "(1, 1, 1)") line.Append($" [scale {o.transform.localScale}]");
            if (o.GetComponent<Button>() is Button button) line.Append(button.interactable ? " [button]" : " [button, locked]");
            if (o.GetComponent<Image>() is Image image && image.enabled) line.Append(" [image]");
            if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) line.Append($" [sprite {sprite.sprite?.name ?? "none"}]");
            if (o.GetComponent<AudioSource>() is AudioSource audio) line.Append($" [sound {audio.clip?.name ?? "none"}, {(audio.isPlaying ? "playing" : "paused")}]");
            if (o.GetComponent<Text>() is Text text && text.enabled)
            {
                // White text shows no colour tag.
                if (text.color.ToString() != "white") line.Append($" [{text.color}]");
                // Line breaks become spaces so each object stays on one output line.
                line.Append(": " + text.text.Replace("\n", " ").Trim());
            }
            if (line.Length > 0) output.AppendLine(o.name + line);
        }
    }
}
