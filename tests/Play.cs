using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays typed commands from the start, as `dotnet run --project example` does.</summary>
static class Play
{
    static StringWriter output;

    /// <summary>A new run, the game's statics as a new process has them; returns what it printed.</summary>
    public static string Start(params string[] commands)
    {
        output = new StringWriter();
        Console.SetOut(output);
        onwater.fail = false;
        LevelSelection.l = 0;
        GamePlay.powerCount = 0;
        RCC_Settings.instance = new RCC_Settings();
        Game.Start();
        Do(commands);
        return output.ToString();
    }

    /// <summary>Goes on with the run; returns what these commands printed.</summary>
    public static string Do(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (var command in commands) Game.Run(command);
        return output.ToString().Substring(from);
    }

    /// <summary>From the start to level n of GamePlay, with the Buttons control choice.</summary>
    public static string Level(int n)
    {
        return Start("wait 6", "click next", "click Buttons", "click level" + n, "wait 4");
    }

    public static GameObject Find(string name)
    {
        return PlayerLoop.objects.Find(o => o.name == name);
    }

    public static bool Shown(string name)
    {
        return Find(name).activeInHierarchy;
    }
}
