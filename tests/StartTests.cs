using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is global, as Unity's is.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void SplashAndTitleCardLeadToTheMainMenu()
    {
        PlayerPrefs.DeleteAll();
        Host.Start();
        Host.Do("wait 5.1");
        Assert.Equal(new[] { "button Levels", "button Options", "button Quit" }, GUI.shown.Where(line => line.StartsWith("button")));
    }
}
