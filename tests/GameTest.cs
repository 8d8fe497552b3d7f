using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh install does: cleared PlayerPrefs, the scripts' statics as the program
/// starts with them, and the host on the Intro scene. What the game prints is kept in output.
/// </summary>
public abstract class GameTest
{
    protected readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        GameMaster.GameOver = true;
        GameMaster.Restart = true;
        GameMaster.interstitialAdCounter = 0;
        Mainmenu.FirstPlay = true;
        Sound.soundOn = true;
        SpawnController.Enemyspeedplus = 0;
        Screen.width = 1024;
        Screen.height = 768;
        Host.Begin();
    }

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            Assert.True(Host.Do(line), line);
        }
    }

    protected static void StartRound()
    {
        Do("wait 3", "click Play", "click Start");
    }

    protected static string Scene()
    {
        return SceneManager.GetActiveScene().name;
    }

    protected static T[] All<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectsOfType<T>();
    }

    protected static string Counter()
    {
        return GameObject.Find("Counter").GetComponent<Text>().text;
    }

    /// <summary>
    /// How many lines printed so far are line.
    /// </summary>
    protected int Count(string line)
    {
        return Printed().Count(printed => printed == line);
    }

    /// <summary>
    /// The last line printed that starts with prefix, else null.
    /// </summary>
    protected string Last(string prefix)
    {
        return Printed().LastOrDefault(line => line.StartsWith(prefix));
    }

    string[] Printed()
    {
        return output.ToString().Split(Environment.NewLine);
    }
}
