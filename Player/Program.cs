using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: loads level 0, then plays the commands read from standard input, one a line, until
/// the end of input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    public static void Start()
    {
        Engine.levels = new System.Collections.Generic.List<Action> { Levels.Level0, Levels.Level1 };
        Engine.Load(0);
        Engine.Frame();
    }

    /// <summary>wait S, type NAME TEXT, click, show NAME, or NAME METHOD [ARG]: a button press.</summary>
    public static void Run(string line)
    {
        var words = line.Trim().Split(' ', 3);
        try
        {
            switch (words[0])
            {
                case "":
                    break;
                case "wait":
                    Engine.Play(float.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                case "click":
                    Engine.Click();
                    break;
                case "type":
                    Find(words[1], false).GetComponent<Text>().text = words.Length > 2 ? words[2] : "";
                    break;
                case "show":
                    var shown = Find(words[1], true);
                    var text = shown.GetComponent<Text>();
                    Console.WriteLine(text != null ? text.text : shown.activeInHierarchy ? "active" : "inactive");
                    break;
                default:
                    object arg = words.Length < 3 ? null : int.TryParse(words[2], out int number) ? number : words[2];
                    Find(words[0], false).SendMessage(words[1], arg);
                    // Two frames: a level that the press loads has had its first one.
                    Engine.Play(0.04f);
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
        }
    }

    /// <summary>NAME, or NAME/N for the N-th child of NAME.</summary>
    static GameObject Find(string path, bool inactive)
    {
        var parts = path.Split('/');
        var found = Engine.Objects(inactive).FirstOrDefault(g => g.name == parts[0]);
        if (found == null)
            throw new ArgumentException("no " + parts[0]);
        return parts.Length > 1 ? found.transform.GetChild(int.Parse(parts[1])).gameObject : found;
    }
}
