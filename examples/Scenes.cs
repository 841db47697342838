// The example host's scenes, built in code where Unity would load its scene files: 0 the menu,
// 1 to 3 the levels, 4 the sample level and 5 the helper library's example. Art is blank
// placeholders with names; values are the host's choice.
using UnityEngine;

public static class Scenes
{
    public static void Build(int scene)
    {
        if (scene == 0)
            Menu();
        else if (scene == 5)
            new GameObject("Scores").AddComponent<ScoreMenu>();
        else
            Level(scene);
    }

    private static void Menu()
    {
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        GameObject menu = new GameObject("Menu");

        SplashScreen splash = Add<SplashScreen>(menu, "Runner", "TitleCard");
        splash.images = new[] { Blank("splash 1"), Blank("splash 2") };
        splash.splashScreenLength = 2;
        splash.enabled = true;

        TitleCard titleCard = Add<TitleCard>(menu, "Runner", "MainMenu");
        titleCard.rollingText = "Run!";
        titleCard.rollingInterval = 0.1f;

        MainMenu mainMenu = Add<MainMenu>(menu, "Main Menu", null);
        mainMenu.buttonNames = new[] { "Levels", "Options", "Quit" };
        mainMenu.buttonImages = new[] { Blank("levels"), Blank("options"), Blank("quit") };
        mainMenu.buttonCommand = new[] { MainMenuCommand.LevelScreen, MainMenuCommand.OptionScreen, MainMenuCommand.Quit };

        Add<OptionsMenu>(menu, "Options", "MainMenu");

        LevelMenu levelMenu = Add<LevelMenu>(menu, "Levels", null);
        levelMenu.buttonNames = new[] { "Level 1", "Level 2", "Level 3" };
        levelMenu.buttonImages = new[] { Blank("level 1"), Blank("level 2"), Blank("level 3") };
        levelMenu.buttonLevels = new[] { global::Level.Level01, global::Level.Level02, global::Level.Level03 };

        Add<LevelLoaderScreen>(menu, "Loading", null);
    }

    /// <summary>Scenes 1 to 3 are Level01 to Level03; scene 4 is the sample level.</summary>
    private static void Level(int scene)
    {
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        new GameObject("Background").AddComponent<GUITexture>().enabled = false;
        camera.AddComponent<CameraBehaviour>().BackGroundTexture = Blank("sky");

        GameObject runner = new GameObject("Runner") { tag = "Player" };
        runner.AddComponent<Rigidbody>();
        runner.AddComponent<Collider>();
        runner.AddComponent<Renderer>().material = new Material { name = "runner" };
        runner.AddComponent<ConstantForce>();
        RunnerBehaviour runnerBehaviour = runner.AddComponent<RunnerBehaviour>();
        runnerBehaviour.runnerMaterial = new[] { new Material { name = "running" }, new Material { name = "hit" }, new Material { name = "falling" } };

        GameObject level = new GameObject("Level");
        LevelLoader loader = scene == 1 ? level.AddComponent<Level01Loader>()
            : scene == 2 ? level.AddComponent<Level02Loader>()
            : scene == 3 ? level.AddComponent<Level03Loader>()
            : level.AddComponent<SampleLevelLoader>();
        loader.runner = runner;
        loader.platform = Prefab("Platform", "platform");
        loader.platform.AddComponent<PlatformBehaviour>();
        loader.enemyList = new[]
        {
            Enemy<BallBouncingBehaviour>("Bouncing Ball", new Vector3(-50, 200, 0)),
            Enemy<BallRollingBehaviour>("Rolling Ball", new Vector3(-200, 0, 0))
        };
        GameObject shooter = Prefab("Shooter", "ally");
        shooter.AddComponent<Rigidbody>();
        shooter.AddComponent<ShooterBehaviour>().force = Forces(new Vector3(500, 0, 0));
        loader.allyList = new[] { shooter };

        LevelManager manager = level.AddComponent<LevelManager>();
        manager.runner = runnerBehaviour;
        manager.currentLevel = (Level)scene;
        manager.FogOfRun = Blank("fog");

        GameOverScreen gameOver = Add<GameOverScreen>(level, "Game Over", null);
        gameOver.winImages = new[] { Blank("cup") };
        gameOver.winMessages = new[] { "New best time!" };
        gameOver.loseImages = new[] { Blank("snail") };
        gameOver.loseMessages = new[] { "No new best time." };
        gameOver.secondsToStart = 3;
        gameOver.percentageOfWidth = 0.5f;
        gameOver.percentageOfHeight = 0.5f;

        CountDown countDown = Add<CountDown>(level, "Count Down", null);
        countDown.secondsToStart = 3;
        countDown.parentComponent = "RunnerBehaviour";
        countDown.enabled = true;
    }

    /// <summary>A screen component, disabled as every screen but the first is.</summary>
    private static T Add<T>(GameObject go, string title, string nextScreen) where T : AbstractScreen, new()
    {
        T screen = go.AddComponent<T>();
        screen.title = title;
        screen.nextScreen = nextScreen;
        screen.background = Blank(title + " background");
        screen.theme = new GUISkin();
        screen.enabled = false;
        return screen;
    }

    /// <summary>An object kept out of the scene, as Unity keeps its prefabs among the assets.</summary>
    private static GameObject Prefab(string name, string tag)
    {
        GameObject prefab = new GameObject(name) { tag = tag };
        Engine.scene.Remove(prefab);
        prefab.AddComponent<Collider>();
        prefab.AddComponent<Renderer>().material = new Material { name = name };
        return prefab;
    }

    private static GameObject Enemy<T>(string name, Vector3 easyForce) where T : EnemyBehaviour, new()
    {
        GameObject enemy = Prefab(name, "enemy");
        enemy.AddComponent<Rigidbody>().isKinematic = true;
        enemy.AddComponent<T>().force = Forces(easyForce);
        return enemy;
    }

    /// <summary>A force for each Difficulty: easy, normal (twice) and hard (three times).</summary>
    private static Vector3[] Forces(Vector3 easy)
    {
        return new[] { easy, easy * 2, easy * 3 };
    }

    private static Texture Blank(string name)
    {
        return new Texture { name = name };
    }
}
