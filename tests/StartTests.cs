using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is global, as Unity's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example host afresh, with no prefs, and drives it as its input lines would.</summary>
public static class Play
{
    public static void Start()
    {
        PlayerPrefs.DeleteAll();
        Host.Start();
    }

    public static void Do(params string[] lines)
    {
        foreach (string line in lines)
            Host.Do(line);
    }

    /// <summary>Loads scene n and runs the frame in which its objects start.</summary>
    public static void Level(int n)
    {
        Start();
        Do("load " + n, "wait 0.02");
    }

    public static T Find<T>() where T : Component
    {
        return (T)UnityEngine.Object.FindSceneObjectsOfType(typeof(T)).FirstOrDefault();
    }

    public static string[] Buttons()
    {
        return GUI.buttons.Select(button => button.text).ToArray();
    }
}

public class StartTests
{
    [Fact]
    public void SplashAndTitleCardLeadToTheMainMenu()
    {
        Play.Start();
        Play.Do("wait 5.1");
        Assert.Equal(new[] { "Levels", "Options", "Quit" }, Play.Buttons());
    }
}
