using UnityEngine;

/// <summary>
/// Builds level two at Normal difficulty by the same chaining. Each platform call takes and returns
/// the current platform, and BouncingBall enemies are attached to whichever platform is current at
/// that point. Unlike level one, the chain opens with a stepUp. It ends with a stepUp and a
/// (15,1,1) gap, which becomes the platform passed to EndLevelBuildingMode.
/// </summary>
public class Level02Loader : LevelLoader
{


		// Use this for initialization
		void Start ()
		{
		// Chosen before StartLevelBuildingMode, ahead of every spawn in this method.
		Easyness = Difficulty.Normal;
		
		GameObject platform = StartLevelBuildingMode ();
		
		platform = InstantiatePlatform(platform, LevelLoader.stepUp);
		platform = InstantiatePlatform (platform, LevelLoader.gap,new Vector3(15, 1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap,new Vector3(10, 1,1));
		GameObject enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.4f);
		platform = InstantiatePlatform (platform, LevelLoader.stepUp,new Vector3(10, 1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepDown);
		platform = InstantiatePlatform (platform, LevelLoader.stepDown);
		platform = InstantiatePlatform (platform, LevelLoader.stepUp);
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.3f);
		
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(7,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(15,1,1));		
		
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.2f);

		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(5,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap);
		
		// Two enemies fall close together here: this one on a gap platform, the next one on the
		// very next platform.
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0.5f);
		
		platform = InstantiatePlatform (platform, LevelLoader.gap,new Vector3(15,1,1));	
		
		enemy = InstantiateEnemy(platform, EnemyType.BouncingBall, 0);

		platform = InstantiatePlatform (platform, LevelLoader.stepUp, new Vector3(15,1,1));
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(30, 1,1));
		platform = InstantiatePlatform (platform, LevelLoader.stepUp);
		platform = InstantiatePlatform (platform, LevelLoader.gap, new Vector3(15, 1,1));

		// The last platform is the (15,1,1) gap created just above.
		EndLevelBuildingMode (platform);
				
	}
	
	// Update is called once per frame
	void Update ()
	{
			
	}
}
