/*
 * Checks the score menu and the GUIHelper calls it relies on. The constructor first loads scene 5
 * afresh with no prefs and clears the score. Each test then drives the host through Play and
 * compares what GUI.buttons and GUI.shown recorded.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class LibraryTests
{
    public LibraryTests()
    {
        // Scene 5 holds the ScoreMenu these tests look up.
        Play.Level(5);
        ScoreHelper.ClearScore();
    }

    [Fact]
    public void MenuIsACentredColumnWhoseClicksCallTheNamedMethods()
    {
        // Both buttons are 200 wide at x 300, so the column is centred on x 400, and they stand 30
        // apart from y 270.
        Assert.Equal(new[] { new Rect(300, 270, 200, 20), new Rect(300, 300, 200, 20) }, GUI.buttons.Select(button => button.shape));
        Play.Do("click Show Scores");
        Assert.Contains("label Top Scores", GUI.shown);
    }

    [Fact]
    public void CallFuncPassesItsArgumentsAndIgnoresANameThatIsNoPublicMethod()
    {
        ScoreMenu menu = Play.Find<ScoreMenu>();
        GUIHelper.CallFunc(menu, "OnGUI");
        // The button count is still two after this call, so a name with no public method neither
        // draws nor throws.
        GUIHelper.CallFunc(menu, "NoSuchMethod", new UnityEngine.Object[] { menu });
        Assert.Equal(2, GUI.buttons.Count);
        Play.Level(4);
        Texture night = new Texture { name = "night" };
        // A property setter is reached through its accessor name, and its argument ends up on the
        // GUITexture.
        GUIHelper.CallFunc(Play.Find<CameraBehaviour>(), "set_BackGroundTexture", new UnityEngine.Object[] { night });
        Assert.Same(night, Play.Find<GUITexture>().texture);
    }

    [Fact]
    public void LabelsAreDrawnOneUnderAnotherAndAnEmptyListDrawsNone()
    {
        // The empty list adds nothing, so the three labels follow in call order.
        GUIHelper.DrawLabels(new ArrayList());
        GUIHelper.DrawLabel("first");
        GUIHelper.DrawLabels(new ArrayList { "second", "third" });
        Assert.Equal(new[] { "label first", "label second", "label third" }, GUI.shown.Skip(2));
    }

    [Fact]
    public void TopFiveScoresAreReadOnceUntilCleared()
    {
        PlayerPrefs.SetString("name0", "Ann");
        PlayerPrefs.SetInt("score0", 120);
        PlayerPrefs.SetInt("score1", 80);
        Play.Do("click Show Scores");
        // Slots with no stored name show Unknown - 0, even slot one, whose score is 80.
        Assert.Equal(new[] { "label Ann - 120", "label Unknown - 0", "label Unknown - 0", "label Unknown - 0", "label Unknown - 0" }, GUI.shown.Skip(3));
        PlayerPrefs.SetString("name1", "Bob");
        Play.Do("wait 0.02");
        // Setting name1 after the first read changes nothing until Read Again reads the prefs
        // anew.
        Assert.Equal("label Unknown - 0", GUI.shown[4]);
        Play.Do("click Read Again");
        Assert.Equal("label Bob - 80", GUI.shown[4]);
    }
}
