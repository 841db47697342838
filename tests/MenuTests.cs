/*
 * Drives the start-up sequence after Play.Start resets the host and its prefs: the splash images,
 * then the title card, then the main menu and the options and level screens it opens. It advances
 * time with waits and acts with clicks and typing. Each screen hands over by disabling itself and
 * enabling the next component, and the tests check this through enabled. The profile and level
 * tests also read the stored prefs and the saved PlayerPrefs.json file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    public MenuTests()
    {
        Play.Start();
    }

    [Fact]
    public void SplashShowsEachImageInTurnThenTheTitleCard()
    {
        // Each splash image stays for two seconds, and the title card follows after the second
        // one.
        Play.Do("wait 0.1");
        Assert.Contains("texture splash 1", GUI.shown);
        Play.Do("wait 2");
        Assert.Contains("texture splash 2", GUI.shown);
        Play.Do("wait 2");
        Assert.False(Play.Find<SplashScreen>().enabled);
        Assert.True(Play.Find<TitleCard>().enabled);
    }

    [Fact]
    public void TitleCardRevealsOneCharacterATickThenOpensTheMainMenu()
    {
        // At 4.05 seconds the title card is showing but has not yet opened the main menu.
        Play.Do("wait 4.05");
        string[] texts = new string[6];
        for (int tick = 0; tick < 6; tick++)
        {
            Play.Do("wait 0.1");
            // Index 1 holds the title label, which is the name, a newline, then the revealed text.
            texts[tick] = GUI.shown[1];
        }
        // "Run!" padded to " Run! ": one more character each tick, the rest kept as spaces; the
        // seventh tick reveals the whole of it and opens the main menu.
        Assert.Equal(new[] { "      ", "      ", " R    ", " Ru   ", " Run  ", " Run! " }, texts.Select(text => text.Substring("label Runner\n".Length)));
        Play.Do("wait 0.1");
        Assert.True(Play.Find<MainMenu>().enabled);
        Assert.False(Play.Find<TitleCard>().enabled);
    }

    [Fact]
    public void MainMenuButtonsStandInACentredRowAndOpenTheirScreens()
    {
        Play.Do("wait 5.1");
        // The three buttons stand 100 apart, starting at x 250.
        Assert.Equal(new float[] { 250, 350, 450 }, GUI.buttons.Select(button => button.shape.x));
        Play.Do("click Options");
        Assert.True(Play.Find<OptionsMenu>().enabled);
        Assert.False(Play.Find<MainMenu>().enabled);
        // Save closes the options and returns to the main menu, and from there Levels opens the
        // level screen.
        Play.Do("click Save", "click Levels");
        Assert.True(Play.Find<LevelMenu>().enabled);
        Assert.False(Play.Find<MainMenu>().enabled);
        // A restart is needed because the level screen has replaced the main menu.
        Play.Start();
        Play.Do("wait 5.1", "click Quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void CommandOutsideTheThreeThrows()
    {
        // Casting 3 puts a command outside the three defined ones onto the third button, the one
        // labelled Quit.
        Play.Find<MainMenu>().buttonCommand[2] = (MainMenuCommand)3;
        Play.Do("wait 5.1");
        Assert.Throws<MenuCommandNotDefinedException>(() => Play.Do("click Quit"));
    }

    [Fact]
    public void ProfilesAreCreatedPickedClearedAndSaved()
    {
        // With no saved file, opening Options creates a single default profile and makes it
        // current.
        File.Delete("PlayerPrefs.json");
        Play.Do("wait 5.1", "click Options");
        Assert.Equal(new[] { "default" }, PlayerPrefsX.GetStringArray("PlayerProfiles"));
        Assert.Equal("default", PlayerPrefs.GetString("CurrentProfile"));

        Play.Do("type Ann", "click Create Profile", "type Bob", "click Create Profile");
        Assert.Equal(new[] { "default", "Ann", "Bob" }, PlayerPrefsX.GetStringArray("PlayerProfiles"));
        Assert.Equal("Bob", PlayerPrefs.GetString("CurrentProfile"));

        // An empty name, or one already stored, changes nothing.
        Play.Do("type ", "click Create Profile", "type Ann", "click Create Profile");
        Assert.Equal(new[] { "default", "Ann", "Bob" }, PlayerPrefsX.GetStringArray("PlayerProfiles"));
        Assert.Equal("Bob", PlayerPrefs.GetString("CurrentProfile"));

        Play.Do("click Bob");
        // Clicking the current profile lists it first, followed by every stored profile.
        Assert.Equal(new[] { "Bob", "default", "Ann", "Bob" }, Play.Buttons().Take(4));
        Play.Do("click Ann");
        Assert.Equal("Ann", PlayerPrefs.GetString("CurrentProfile"));
        Assert.DoesNotContain("default", Play.Buttons());

        Play.Do("click Clear All Prefs");
        Assert.Equal(new[] { "default" }, PlayerPrefsX.GetStringArray("PlayerProfiles"));
        Assert.Equal("default", PlayerPrefs.GetString("CurrentProfile"));

        // Save writes the prefs to PlayerPrefs.json and also returns to the main menu.
        Play.Do("type Ann", "click Create Profile", "click Save");
        Assert.Contains("Ann", File.ReadAllText("PlayerPrefs.json"));
        Assert.True(Play.Find<MainMenu>().enabled);
    }

    [Fact]
    public void LevelMenuShowsTheCurrentProfilesBestTimesAndLoadsTheLevel()
    {
        PlayerPrefs.SetString("CurrentProfile", "Ann");
        // float.MaxValue marks a level with no best time, shown as New Challenge!; level 3 has no
        // entry at all and shows the same.
        PlayerPrefsX.SetFloatArray("Ann", new[] { 12.5f, float.MaxValue });
        Play.Do("wait 5.1", "click Levels");
        Assert.Equal(new[] { "Level 1\n12.5", "Level 2\nNew Challenge!", "Level 3\nNew Challenge!" }, Play.Buttons());
        // Picking a level creates a LevelManager set to that level.
        Play.Do("click Level 2");
        Assert.NotNull(Play.Find<LevelManager>());
        Assert.Equal(Level.Level02, Play.Find<LevelManager>().currentLevel);
    }
}
