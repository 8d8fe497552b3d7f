// The host example: it does Unity's part. It loads the scenes built in Scenes, runs the frames and
// passes on the player's actions, read from standard input one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static bool quit;

    static Host()
    {
        Scenes.Register();
        Application.quitting += () => quit = true;
    }

    /// <summary>
    /// Loads Intro and runs its first frame.
    /// </summary>
    public static void Begin()
    {
        quit = false;
        SceneManager.LoadScene(0);
        Engine.RunFrame();
        Print();
    }

    public static void Main()
    {
        Begin();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Do(line);
        }
    }

    /// <summary>
    /// Carries out one line (click NAME, hold SECONDS, wait SECONDS, touch TAG OTHER), runs its frames
    /// and prints the scene. A line that can't be carried out is told as such and returns false.
    /// </summary>
    public static bool Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        bool done = false;
        int frames = 1;
        float seconds;
        if (words.Length == 2 && words[0] == "click")
        {
            done = Click(words[1]);
        }
        else if (words.Length == 2 && (words[0] == "hold" || words[0] == "wait")
            && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
        {
            done = true;
            frames = Math.Max(1, (int)Math.Round(seconds / 0.02));
            Input.held = words[0] == "hold";
        }
        else if (words.Length == 3 && words[0] == "touch")
        {
            done = Touch(words[1], words[2]);
        }
        if (!done)
        {
            Console.WriteLine("Can't do: " + line);
        }
        for (int i = 0; i < frames && !quit; i++)
        {
            Engine.RunFrame();
        }
        Input.held = false;
        Print();
        return done;
    }

    /// <summary>
    /// Only the button of an active object in the loaded scene can be clicked.
    /// </summary>
    static bool Click(string name)
    {
        GameObject found = GameObject.Find(name);
        Button button = found == null ? null : found.GetComponent<Button>();
        if (button == null)
        {
            return false;
        }
        button.onClick.Invoke();
        return true;
    }

    /// <summary>
    /// Every active object tagged tag touches the first active object tagged other.
    /// </summary>
    static bool Touch(string tag, string other)
    {
        GameObject target = GameObject.FindWithTag(other);
        GameObject[] touching = GameObject.FindGameObjectsWithTag(tag);
        if (target == null || touching.Length == 0)
        {
            return false;
        }
        foreach (GameObject gameObject in touching)
        {
            Engine.Touch(gameObject, target);
        }
        return true;
    }

    static void Print()
    {
        Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
        {
            Console.WriteLine("Text: " + text.text);
        }
        Console.WriteLine("Buttons: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<Button>()
            .Select(b => b.image.sprite == null ? b.gameObject.name : b.gameObject.name + " (" + b.image.sprite.name + ")")));
    }
}
