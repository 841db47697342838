using UnityEngine;

/// <summary>
/// Builds level three at Hard difficulty through the same platform chain. Here one platform can
/// carry several spawns: allies from InstanciateAlly and enemies of both kinds are attached to the
/// current platform before the next platform call moves the chain on. The vectors and enemy values
/// are fixed numbers, so changing any call shifts every later platform.
/// </summary>
public class Level03Loader : LevelLoader {


	// Use this for initialization
	void Start () {
		// Set before the first platform, like the other level loaders.
		Easyness = Difficulty.Hard;
		
		GameObject platform = StartLevelBuildingMode ();
		// Six stepUp platforms open the level; only the sixth uses (15,1,1).
		platform = InstantiatePlatform(platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform(platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform(platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform(platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform(platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform(platform, LevelLoader.stepUp, new Vector3(15,1,1));
		GameObject enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.75f);
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		// An ally, a BouncingBall at 0.75 and a RollingBall at 0.5 all share this one platform.
		GameObject ally = InstanciateAlly(platform, AllyType.Shooter, 0.2f);
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.75f);
		enemy = InstantiateEnemy(platform, EnemyType.RollingBall, 0.5f);
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap,new Vector3(15, 1,1));		
		platform = InstantiatePlatform (platform, LevelLoader.stepDown, new Vector3(15,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepUp);
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(10, 1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(20, 1,1));
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.6f);
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(10,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepDown);
		platform = InstantiatePlatform (platform, LevelLoader.stepDown);
		platform = InstantiatePlatform (platform, LevelLoader.stepUp);
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.3f);
		
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(7,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(35,1,1));		
		
		// The second Shooter ally shares the (35,1,1) gap with two enemies.
		ally = InstanciateAlly(platform, AllyType.Shooter, 0.2f);
		
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.5f);
		enemy = InstantiateEnemy(platform, EnemyType.RollingBall, 0.8f);
		
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.5f);
		
		platform = InstantiatePlatform (platform, LevelLoader.gap,new Vector3(15,1,1));	
		
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.6f);
		
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(15,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(30, 1,1));
		
		// Three rolling balls on the same (30,1,1) gap, with values 0.3, 0.6 and 0.9.
		enemy = InstantiateEnemy(platform, EnemyType.RollingBall, 0.3f);
		enemy = InstantiateEnemy(platform, EnemyType.RollingBall, 0.6f);
		enemy = InstantiateEnemy(platform, EnemyType.RollingBall, 0.9f);
		platform = InstantiatePlatform (platform, LevelLoader.stepUp);
		// Attached to the final stepUp, which is also the platform handed to EndLevelBuildingMode.
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.6f);
		
		
		
		EndLevelBuildingMode (platform);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
