// The start: a short example host that plays the device's and the engine's part. It builds each
// level (Levels.cs), starts at Main_Menu and feeds the commands it reads, one a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
    public static void Main()
    {
        PlayerPrefs.Load("PlayerPrefs.txt");
        Run(Console.In);
    }

    /// <summary>Starts the game at Main_Menu and runs the commands until the input ends.</summary>
    public static void Run(TextReader input)
    {
        Player.Begin("Main_Menu", Levels.Build);
        for (string line; (line = input.ReadLine()) != null;)
            Do(line.Trim());
    }

    static void Do(string line)
    {
        var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (word.FirstOrDefault())
        {
            case null:
                break;
            case "click" when word.Length is 2 or 3:
                var target = Player.Scene.FirstOrDefault(o => o.name == word[1] && o.GetComponent<BoxCollider>() != null);
                if (target == null)
                    Console.WriteLine(word[1] + " is not in this level");
                else
                    Player.Tap(word.Length == 3 ? Number(word[2]) : target.transform.position.x, target.transform.position.y);
                break;
            case "tilt" when word.Length == 3:
                Player.Tilt(Number(word[1]), Number(word[2]));
                break;
            case "back":
                Player.Back();
                break;
            case "type":
                if (!Player.Type(line.Substring(4).TrimStart()))
                    Console.WriteLine("no keyboard is open");
                break;
            case "wait" when word.Length == 2:
                Player.Wait(Number(word[1]));
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("commands: click NAME [X], tilt X Y, back, type TEXT, wait SECONDS, show");
                break;
        }
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>Prints the level and each active object with its text, colour and state.</summary>
    static void Show()
    {
        Console.WriteLine("level " + Application.loadedLevelName);
        foreach (var o in Player.Scene.Where(o => o.active))
        {
            var line = "  " + o.name;
            if (o.guiText != null)
                line += " \"" + o.guiText.text.Replace("\n", "\\n") + "\" " + o.guiText.material.color;
            if (o.renderer != null)
                line += " " + o.renderer.material.color;
            if (o.camera != null)
                line += o.camera.active ? " camera on" : " camera off";
            if (o.audio != null)
                line += o.audio.isPlaying ? " playing" : " silent";
            if (o.rigidbody != null || !o.transform.position.Equals(default(Vector3)))
                line += " at " + o.transform.position;
            Console.WriteLine(line);
        }
    }
}
