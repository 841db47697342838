using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    private static GameObject[] Tagged(string tag)
    {
        return Engine.scene.Where(go => go.tag == tag).ToArray();
    }

    [Fact]
    public void SampleLevelChainsPlatformsStairsEnemiesAndAllyAsTheLoaderSays()
    {
        Play.Level(4);
        Vector3[] platforms = Engine.scene.Where(go => go.GetComponent<PlatformBehaviour>() != null).Select(go => go.transform.position).ToArray();
        Assert.Equal(new[]
        {
            new Vector3(0, 0, 10), new Vector3(10, -1, 10), new Vector3(20, -2, 10), new Vector3(30, -1, 10),
            new Vector3(43, -1, 10), new Vector3(56, -1, 10), new Vector3(66.5f, -1, 10), new Vector3(74.5f, -1, 10),
            new Vector3(87.5f, -1, 10), new Vector3(102.5f, -2, 10),
            // three stairs up and two down, 2.5 by 0.5, from a 15-wide platform
            new Vector3(111.25f, -1.25f, 10), new Vector3(113.75f, -0.75f, 10), new Vector3(116.25f, -0.25f, 10),
            new Vector3(118.75f, -0.75f, 10), new Vector3(121.25f, -1.25f, 10), new Vector3(133, -1.5f, 10)
        }, platforms);
        Assert.Equal(new[] { new Vector3(58.5f, 1, 10), new Vector3(56, 1, 10) }, Tagged("enemy").Select(go => go.transform.position));
        Assert.Equal(new Vector3(53, 1, 10), Tagged("ally").Single().transform.position);
        Assert.Equal(new Vector3(3, 4, -10), Camera.main.transform.position);
    }

    [Theory]
    [InlineData(1, Difficulty.Easy, 22, 4, 0)]
    [InlineData(2, Difficulty.Normal, 22, 5, 0)]
    [InlineData(3, Difficulty.Hard, 33, 13, 2)]
    [InlineData(4, Difficulty.Normal, 16, 2, 1)]
    public void EachLoaderBuildsItsLevelAndHandsOverToTheLevelManager(int scene, Difficulty difficulty, int platforms, int enemies, int allies)
    {
        Play.Level(scene);
        Assert.Equal(platforms, Tagged("platform").Length + 1);
        Assert.Equal(enemies, Tagged("enemy").Length);
        Assert.Equal(allies, Tagged("ally").Length);
        Assert.All(Tagged("enemy"), go => Assert.Equal(difficulty, go.GetComponent<EnemyBehaviour>().Easyness));
        Assert.All(Tagged("ally"), go => Assert.Equal(difficulty, go.GetComponent<AllyBehaviour>().Easyness));
        GameObject final = Tagged("FinalPlatform").Single();
        Assert.NotNull(final.GetComponent<FinalPlatformBehaviour>());
        Assert.Equal(final.transform.position.x, Engine.scene.Where(go => go.GetComponent<PlatformBehaviour>() != null).Max(go => go.transform.position.x));
        Assert.Null(Play.Find<LevelLoader>());
        Play.Do("wait 1");
        Assert.Equal("label Current Time: \n1.00\nseconds\n\nDistance ran:\n0\nmeters", GUI.shown[1]);
    }

    [Fact]
    public void CountDownHoldsTheRunnerThenSetsItFree()
    {
        Play.Level(1);
        Assert.False(Play.Find<RunnerBehaviour>().enabled);
        Assert.Contains("label 3", GUI.shown);
        Play.Do("wait 2");
        Assert.Contains("label 1", GUI.shown);
        Play.Do("wait 2");
        Assert.True(Play.Find<RunnerBehaviour>().enabled);
        Assert.Null(Play.Find<CountDown>());
    }

    [Fact]
    public void RunnerRunsOnAPlatformAndJumpsAndBoostsWhenHeld()
    {
        Play.Level(1);
        Play.Do("wait 4", "touch platform");
        Rigidbody body = Play.Find<RunnerBehaviour>().rigidbody;
        Assert.Equal(2, body.velocity.x);
        // Each frame on a platform adds 2 to the speed; Jump adds (2, 20), Fire1 2 more.
        Play.Do("hold Jump");
        Assert.Equal(new Vector3(6, 20, 0), body.velocity);
        Play.Do("release Jump", "hold Fire1");
        Assert.Equal(new Vector3(12, 20, 0), body.velocity);
        Play.Do("leave platform", "wait 1");
        Assert.Equal(new Vector3(12, 20, 0), body.velocity);
    }

    [Fact]
    public void EnemyHitsTheRunnerAndTheGameGoesBackToSceneZero()
    {
        Play.Level(2);
        RunnerBehaviour runner = Play.Find<RunnerBehaviour>();
        Play.Do("wait 4", "touch enemy");
        Assert.Equal(RunnerStatus.HeroHit, runner.status);
        Assert.Equal("hit", runner.renderer.material.name);
        Assert.NotNull(Play.Find<SplashScreen>());
    }

    [Fact]
    public void FallingRunnerDiesAndFails()
    {
        Play.Level(3);
        RunnerBehaviour runner = Play.Find<RunnerBehaviour>();
        Play.Do("wait 4", "move Player 20 -3.5");
        Assert.Equal(RunnerStatus.HeroFalling, runner.status);
        Assert.Equal("falling", runner.renderer.material.name);
        Play.Do("move Player 20 -4.5", "wait 1.9");
        Assert.Equal(RunnerStatus.HeroDead, runner.status);
        Play.Do("wait 0.2");
        Assert.NotNull(Play.Find<SplashScreen>());
    }

    [Fact]
    public void RunnerStuckAtTheSameXBetweenTwoChecksFails()
    {
        Play.Level(4);
        RunnerBehaviour runner = Play.Find<RunnerBehaviour>();
        Play.Do("wait 4");
        // A wall: the body no longer moves.
        runner.rigidbody.isKinematic = true;
        Play.Do("touch platform", "wait 4", "touch platform", "wait 3.9");
        Assert.Equal(RunnerStatus.HeroRunning, runner.status);
        Play.Do("wait 0.2");
        Assert.Equal(RunnerStatus.LevelFail, runner.status);
        Assert.NotNull(Play.Find<SplashScreen>());
    }

    [Fact]
    public void PassStoresTheLevelsTimeAsTheProfilesBestTime()
    {
        Play.Start();
        PlayerPrefs.SetString("CurrentProfile", "Ann");
        PlayerPrefsX.SetFloatArray("Ann", new[] { 5f });
        // Time spent in the menus does not count toward the level's time.
        Play.Do("wait 10", "load 2", "wait 4", "touch platform", "wait 2", "touch FinalPlatform");
        RunnerBehaviour runner = Play.Find<RunnerBehaviour>();
        Assert.Equal(RunnerStatus.HeroExiting, runner.status);
        Assert.False(runner.rigidbody.useGravity);
        float speed = runner.rigidbody.velocity.x;
        Play.Do("wait 1");
        Assert.True(runner.rigidbody.velocity.x > speed);
        Play.Do("hide Player");
        // A level beyond the stored list pads it with float.MaxValue.
        float[] record = PlayerPrefsX.GetFloatArray("Ann");
        Assert.Equal(3, record.Length);
        Assert.Equal(5f, record[0]);
        Assert.Equal(6f, record[1], 3);
        Assert.Equal(float.MaxValue, record[2]);
        Assert.True(Play.Find<GameOverScreen>().enabled);
        Assert.False(Play.Find<LevelManager>().enabled);
    }

    [Theory]
    [InlineData(1000f, "texture cup", "New best time!")]
    [InlineData(1f, "texture snail", "No new best time.")]
    public void GameOverScreenComparesWithTheOldBestThenGoesBackToSceneZero(float oldBest, string image, string message)
    {
        Play.Start();
        PlayerPrefs.SetString("CurrentProfile", "Ann");
        PlayerPrefsX.SetFloatArray("Ann", new[] { oldBest });
        Play.Do("load 1", "wait 4", "touch FinalPlatform", "hide Player", "wait 0.02");
        Assert.Contains(image, GUI.shown);
        Assert.Contains(message + "\n\nTime Taken:\n3.98 seconds", GUI.shown.Select(line => line.Substring("label ".Length)));
        Play.Do("wait 3", "wait 5.1", "click Levels");
        Assert.Equal("Level 1\n" + System.Math.Min(oldBest, 3.98f), Play.Buttons()[0]);
    }

    [Fact]
    public void EqualTimeIsNoWin()
    {
        Play.Level(1);
        GameOverScreen screen = Play.Find<GameOverScreen>();
        screen.OldGameScore = 5;
        screen.GameScore = 5;
        screen.enabled = true;
        Play.Do("wait 0.02");
        Assert.Contains("texture snail", GUI.shown);
    }

    [Theory]
    [InlineData(1, "Rolling Ball", -4, 0)]
    [InlineData(2, "Bouncing Ball", -2, 8)]
    public void BallInViewStartsWithTheForceOfItsDifficultyAndGoesWhenOutOfView(int scene, string name, float x, float y)
    {
        Play.Level(scene);
        Play.Do("show enemy");
        GameObject ball = Tagged("enemy").OrderBy(go => go.transform.position.x).First();
        Assert.Equal(name, ball.name);
        Assert.False(ball.rigidbody.isKinematic);
        Assert.Equal(new Vector3(x, y, 0), ball.rigidbody.velocity);
        Play.Do("hide enemy");
        Assert.True(ball.rigidbody.isKinematic);
        Assert.DoesNotContain(ball, Engine.scene);
    }

    [Fact]
    public void PushedAllyGoesOnThroughAnEnemyAndAStillOneTakesItAlong()
    {
        Play.Level(4);
        GameObject ally = Tagged("ally").Single();
        Play.Do("touch enemy ally");
        Assert.DoesNotContain(ally, Engine.scene);
        Assert.Single(Tagged("enemy"));

        Play.Level(4);
        ally = Tagged("ally").Single();
        Play.Do("touch ally");
        Assert.Equal(new Vector3(20, 0, 0), ally.rigidbody.velocity);
        Play.Do("touch enemy ally");
        Assert.Equal(new Vector3(2020, 0, 0), ally.rigidbody.velocity);
        Assert.Equal(2, Tagged("enemy").Length);
    }

    [Fact]
    public void CameraKeepsLevelAndShowsTheBackground()
    {
        Play.Level(4);
        Camera.main.transform.rotation = new Quaternion(0, 0, 0.5f, 0.5f);
        Play.Do("wait 0.02");
        Assert.Equal(Quaternion.identity, Camera.main.transform.rotation);
        GUITexture background = Play.Find<GUITexture>();
        Assert.Equal("sky", background.texture.name);
        Assert.True(background.enabled);
    }

    [Fact]
    public void PlatformMovesToANewLocation()
    {
        Play.Level(4);
        Play.Do("move platform 5 7");
        Assert.Contains(Engine.scene, go => go.tag == "platform" && go.transform.position == new Vector3(5, 7, 10));
    }
}
