using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the host as a player would, each test from empty PlayerPrefs in a file of its own.</summary>
public abstract class Play : IDisposable
{
    readonly string prefs = Path.GetTempFileName();

    protected Play() => PlayerPrefs.Load(prefs);

    /// <summary>Starts the host afresh at Main_Menu, reading the saved PlayerPrefs, and feeds it the
    /// commands; returns what it printed.</summary>
    protected string Run(params string[] commands)
    {
        PlayerPrefs.Load(prefs);
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            Host.Run(new StringReader(string.Join("\n", commands)));
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>Section 1 from the main menu, past the instructions, then the commands given.</summary>
    protected static string[] Game(params string[] then) => new[] { "click Play_Button", "click Backdrop" }.Concat(then).ToArray();

    /// <summary>An object of the level the last run ended in.</summary>
    protected static GameObject Find(string name) => Player.Scene.Single(o => o.name == name);

    protected static string Text(string name) => Find(name).guiText.text;

    public void Dispose() => File.Delete(prefs);
}
