// The host: does Unity's part for the game's scripts. It fills the engine stand-in's scene list, starts
// in the scene "Loading" and turns the commands read from standard input into frames, button presses,
// the back key and mouse drags (see README.md for the command list).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Static host that fills the scene list, loads the first scene and turns each text command into
/// engine calls; Main chains Start and Run.
/// </summary>
public static class Host
{
    /// <summary>
    /// The five Register calls must run before LoadScene, because "Loading" can only be built once
    /// MenuScenes has put it in Engine.Scenes.
    /// </summary>
    public static void Start()
    {
        MenuScenes.Register();
        WashingScenes.Register();
        HairCuttingScenes.Register();
        DyeShavingScenes.Register();
        DressUpScenes.Register();
        Engine.LoadScene("Loading");
    }

    /// <summary>
    /// The quit flag is checked before each read, so once a frame asks to quit the remaining input
    /// lines stay unread.
    /// </summary>
    public static void Run(TextReader input)
    {
        string line;
        while (!Engine.QuitRequested && (line = input.ReadLine()) != null) Execute(line);
    }

    public static void Execute(string line)
    {
        // RemoveEmptyEntries makes runs of spaces act as one separator, so a blank or all-space
        // line gives zero words.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Lines whose first word starts with '#' are comments and do nothing.
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        switch (words[0])
        {
            case "frames":
                // "frames 3" runs three frames; a count of 0 or less runs none, and a frame that
                // requests quitting stops the loop early.
                for (int i = int.Parse(words[1]); i > 0 && !Engine.QuitRequested; i--) Engine.Frame();
                break;
            case "click":
                // FindReceiver looks for a script in the scene that has the named method; a null
                // script means none does.
                var (script, method) = Engine.FindReceiver(words[1]);
                if (script == null) Engine.Log("No script in the scene has " + words[1]);
                else Engine.Call(script, method, words.Length > 2 ? int.Parse(words[2]) : (object)null);
                break;
            case "key":
                // The key is looked up by its KeyCode member name, so "key Escape" releases the
                // back key.
                Engine.ReleaseKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "drag":
                Drag(words[1], words.Skip(2).ToArray());
                break;
            case "show":
                Show(words[1]);
                break;
            case "scene":
                // Only names registered by the Register calls can be loaded; any other name is
                // just logged.
                if (Engine.Scenes.ContainsKey(words[1])) Engine.LoadScene(words[1]);
                else Engine.Log("No scene " + words[1]);
                break;
            default:
                // Any unknown first word prints the command list.
                Engine.Log("Commands: frames N | click METHOD [N] | key Escape | drag TOOL T1 T2 ... | show NAME | scene NAME");
                break;
        }
    }

    /// <summary>Presses the mouse on the tool, moves it onto each target for a frame, then releases it.</summary>
    static void Drag(string tool, string[] targets)
    {
        // The tool is looked up by name among active objects, so a hidden tool can't be dragged.
        GameObject toolObject = GameObject.Find(tool);
        if (toolObject == null) { Engine.Log("No active object " + tool); return; }
        Engine.MoveMouse(toolObject.transform.position);
        // The button goes down over the tool and a frame runs, so scripts see the press before the
        // mouse moves.
        Engine.SetMouseButton(true);
        Engine.Frame();
        foreach (string target in targets)
        {
            string[] xy = target.Split(',');
            // A target made of two comma-separated parts is a position, so "1.5,-2" moves to (1.5,
            // -2, 0); any other target is looked up as an object name.
            GameObject targetObject = xy.Length == 2 ? null : GameObject.Find(target);
            // A target name that isn't found is skipped and the drag carries on with the next
            // target.
            if (xy.Length != 2 && targetObject == null) { Engine.Log("No active object " + target); continue; }
            Engine.MoveMouse(targetObject != null ? targetObject.transform.position
                : new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0));
            Engine.Frame();
        }
        // The release gets its own frame so scripts see the button go up at the last target.
        Engine.SetMouseButton(false);
        Engine.Frame();
    }

    static void Show(string name)
    {
        // An active object with the name is preferred; an inactive one is shown only when no
        // active one matches.
        GameObject go = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy)
            ?? Engine.Objects.FirstOrDefault(o => o.name == name);
        if (go == null) { Engine.Log("No object " + name); return; }
        var t = go.transform;
        // Transforms and disabled Behaviours are left out, and each remaining component shows its
        // State in parentheses when State is not empty.
        string parts = string.Join(" ", go.components.Where(c => !(c is Transform) && (!(c is Behaviour b) || b.enabled))
            .Select(c => c.GetType().Name + (c.State == "" ? "" : "(" + c.State + ")")));
        // Only the z rotation is printed, with at most two decimals.
        Engine.Log(string.Format(CultureInfo.InvariantCulture, "{0}: active={1} pos={2} scale={3} rot={4:0.##} {5}",
            name, go.activeInHierarchy, t.localPosition, t.localScale, t.localEulerAngles.z, parts));
    }

    public static void Main()
    {
        Start();
        Run(Console.In);
    }
}
