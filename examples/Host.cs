// The example host does the part of Unity that the scripts need: it builds the scenes (Scenes.cs),
// runs frames and hands in what a player and the physics would, read one action a line from
// standard input. After each action it prints what the screen shows, when that changed; a click or
// typed text gets a second frame, for the screen that it leads to.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
    private static string shown;

    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Do(line);
    }

    public static void Start()
    {
        Engine.buildScene = Scenes.Build;
        Engine.quit = false;
        Engine.frames = 0;
        Input.held.Clear();
        Engine.Load(0);
    }

    public static void Do(string line)
    {
        Console.WriteLine("> " + line);
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string rest = line.Trim().Substring(words.Length > 0 ? words[0].Length : 0).Trim();
        int frames = 1;
        switch (words.FirstOrDefault())
        {
            case "wait":
                frames = Math.Max(1, (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Engine.frameTime));
                break;
            case "click":
                (string text, Rect shape) button = GUI.buttons.LastOrDefault(drawn => drawn.text.StartsWith(rest));
                if (button.text == null)
                {
                    Console.WriteLine("no button \"" + rest + "\" on the screen");
                    return;
                }
                GUI.click = new Vector3(button.shape.x + button.shape.width / 2, button.shape.y + button.shape.height / 2, 0);
                frames = 2;
                break;
            case "type":
                GUI.typed = rest;
                frames = 2;
                break;
            case "hold":
                Input.held.Add(rest);
                break;
            case "release":
                Input.held.Remove(rest);
                break;
            case "touch":
            case "leave":
                string toTag = words.Length > 2 ? words[2] : "Player";
                GameObject other = Nearest(words[1], toTag);
                if (other == null)
                    return;
                GameObject one = GameObject.FindGameObjectWithTag(toTag);
                string message = words[0] == "touch" ? "OnCollisionEnter" : "OnCollisionExit";
                one.SendMessage(message, new Collision(other));
                other.SendMessage(message, new Collision(one));
                break;
            case "show":
            case "hide":
                GameObject seen = Nearest(rest, "Player");
                if (seen == null)
                    return;
                seen.SendMessage(words[0] == "show" ? "OnBecameVisible" : "OnBecameInvisible", null);
                break;
            case "move":
                GameObject moved = Nearest(words[1], "Player");
                if (moved == null)
                    return;
                Vector3 place = new Vector3(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture), moved.transform.position.z);
                PlatformBehaviour platform = moved.GetComponent<PlatformBehaviour>();
                if (platform != null)
                    platform.changeLocation(place);
                else
                    moved.transform.position = place;
                break;
            case "load":
                Application.LoadLevel(int.Parse(rest));
                break;
            default:
                Console.WriteLine("unknown action: " + line);
                return;
        }
        for (int i = 0; i < frames && !Engine.quit; i++)
            Engine.Frame();
        string now = string.Join("\n", GUI.shown.Select(drawn => "  " + drawn.Replace("\n", " / ")));
        if (now != shown)
            Console.WriteLine(shown = now);
    }

    /// <summary>The scene object tagged tag nearest to the one tagged toTag; a message when there is none.</summary>
    private static GameObject Nearest(string tag, string toTag)
    {
        GameObject to = GameObject.FindGameObjectWithTag(toTag);
        GameObject found = to == null ? null : Engine.scene.Where(go => go.tag == tag).OrderBy(go => Distance(go.transform.position, to.transform.position)).FirstOrDefault();
        if (found == null)
            Console.WriteLine("nothing tagged " + tag + " near " + toTag + " in the scene");
        return found;
    }

    private static float Distance(Vector3 a, Vector3 b)
    {
        return (a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z);
    }
}
