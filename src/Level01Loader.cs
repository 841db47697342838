/*
 * Builds level one at Easy difficulty as a chain. Each InstantiatePlatform call takes the previous
 * platform and an offset kind, and sometimes a vector, and returns the new platform, which becomes
 * the next call's input. Enemies are attached to the current platform with a number from 0 to 0.9.
 * The chain starts at StartLevelBuildingMode, and its last platform goes to EndLevelBuildingMode,
 * so the order of the calls fixes the layout.
 */
using UnityEngine;

public class Level01Loader : LevelLoader {


	// Use this for initialization
	void Start () {
		// Set first, before any platform or enemy is created.
		Easyness = Difficulty.Easy;
			
		GameObject platform = StartLevelBuildingMode ();

		platform = InstantiatePlatform (platform, LevelLoader.gap);
		platform = InstantiatePlatform (platform, LevelLoader.gap,new Vector3(15, 1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap,new Vector3(10, 1,1));
		GameObject enemy = InstantiateEnemy(platform, EnemyType.RollingBall, 0.9f);
		platform = InstantiatePlatform (platform, LevelLoader.stepDown,new Vector3(10, 1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepDown);
		platform = InstantiatePlatform (platform, LevelLoader.stepDown);
		platform = InstantiatePlatform (platform, LevelLoader.stepUp);
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		platform = InstantiatePlatform (platform, LevelLoader.gap);

		enemy = InstantiateEnemy(platform, EnemyType.RollingBall, 0.3f);

		platform = InstantiatePlatform (platform, LevelLoader.gap);
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(7,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap,new Vector3(15, 1,1));		
		
		enemy = InstantiateEnemy(platform, EnemyType.RollingBall, 0.2f);
		
		// Six consecutive stepUp placements, all with the same (5,1,1) vector, come before the
		// enemy with value 0.
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		
		enemy = InstantiateEnemy(platform, EnemyType.RollingBall, 0);
		
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(15,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(30, 1,1));

		

		
						
		// Receives the last platform built, the gap with the (30,1,1) vector.
		EndLevelBuildingMode (platform);
				
	}
		

}
