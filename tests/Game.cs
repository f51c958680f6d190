using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world: the tests play it one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the Player's levels and commands.</summary>
static class Game
{
    /// <summary>
    /// A new start of the Player: no objects, prefs or user left from another test. The last minute
    /// before a draw slot closes bets at once: that minute is waited out in real time.
    /// </summary>
    public static void Start()
    {
        Engine.Reset();
        GlobalValues.setUsername(null);
        Program.Start();
        if (!MainScript.isNext)
        {
            Thread.Sleep((Find("Girl").GetComponent<GirlAnimation>().timeInSeconds + 1) * 1000);
            Start();
        }
    }

    public static void Run(params string[] lines)
    {
        foreach (var line in lines)
            Program.Run(line);
    }

    /// <summary>What the game prints while it plays.</summary>
    public static string Printed(Action play)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            play();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static GameObject Find(string name) => Engine.Objects(true).First(g => g.name == name);

    public static string Text(string name) => Find(name).GetComponent<Text>().text;

    public static bool Active(string name) => Find(name).activeInHierarchy;

    public static void EnterAsGuest(string name) => Run("Start PlayAsGuest", "Start avat 1", "type NameText " + name, "Start okBtnForEnter");

    /// <summary>Plays the countdown until level 1 is loaded.</summary>
    public static void PlayCountdown()
    {
        for (int second = 0; second < 1900 && GameObject.Find("Game") == null; second++)
            Engine.Play(1);
        Assert.NotNull(GameObject.Find("Game"));
    }

    /// <summary>Loads the draw at once, as the countdown's end does.</summary>
    public static void LoadDraw()
    {
        Application.LoadLevel(1);
        Engine.Frame();
    }

    /// <summary>The balls of a set that the draw carried to the end of its path.</summary>
    public static int[] Drawn(string set) => Enumerable.Range(0, 10).Where(i => Find(set).transform.GetChild(i).localPosition.y < -1).ToArray();
}
