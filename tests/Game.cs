using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's state is static, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens the scenes of examples/Play and drives them with its commands, from nothing saved and sound on.
/// </summary>
public abstract class Game
{
    readonly StringWriter log = new StringWriter();

    protected Game()
    {
        Console.SetOut(log);
        Scenes.Use();
        PlayerLoop.Quit = false;
        PlayerPrefs.SetInt("planebombing", 0);
        PlayerPrefs.SetInt("SelectedPlayer", 0);
        GlobalScripts.soundBool = true;
        GlobalScripts.CurrLevelIndex = 0;
        AudioListener.volume = 1f;
        AudioListener.pause = false;
        Time.timeScale = 1f;
        // A quiet scene for two frames, so no message of an earlier test counts as repeating.
        PlayerLoop.Open("Splash");
        PlayerLoop.Frame();
        PlayerLoop.Frame();
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    protected static GameObject Find(string name) => Program.Find(name);

    protected static T Get<T>(string name) => Find(name).GetComponent<T>();

    /// <summary>Those of the named objects that are shown, in the order given.</summary>
    protected static string Visible(params string[] names) => string.Join(" ", names.Where(n => Find(n).activeInHierarchy));

    /// <summary>How many logged lines start so.</summary>
    protected int Logged(string start) => log.ToString().Split('\n').Count(line => line.StartsWith(start));

    /// <summary>Opens level N and skips its briefing.</summary>
    protected static GameUI Fly(int level)
    {
        GlobalScripts.CurrLevelIndex = level - 1;
        Run("load AllLevels", "key Escape");
        return Get<GameUI>("GameUI");
    }
}
