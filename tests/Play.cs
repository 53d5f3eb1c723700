using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example host as a player would: a fresh game, typed commands, the printed lines.</summary>
public static class Play
{
    static StringWriter output;

    /// <summary>Starts the game in "Loading" with its own PlayerPrefs file (a new, empty one unless given).</summary>
    public static string Start(string prefsFile = null)
    {
        Engine.Reset();
        PlayerPrefs.FilePath = prefsFile ?? Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".prefs");
        Engine.Out = output = new StringWriter();
        Host.Start();
        return PlayerPrefs.FilePath;
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public static string Do(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (var command in commands) Host.Execute(command);
        return output.ToString().Substring(from);
    }

    /// <summary>The show line of an object.</summary>
    public static string Show(string name) => Do("show " + name);
}
