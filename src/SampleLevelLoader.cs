/*
 * Builds a fixed sample level on Start. It starts with steps down and up, then two gaps, and puts
 * an ally and two enemies on the platform after them. Wider platforms across gaps follow, then
 * three stairs up and two down, and a final platform that becomes the level's end.
 */
using UnityEngine;

public class SampleLevelLoader : LevelLoader {
	void Start () {
		GameObject currentPlatform = StartLevelBuildingMode();
		currentPlatform 			= InstantiatePlatform(currentPlatform, stepDown);
		currentPlatform 			= InstantiatePlatform(currentPlatform, stepDown);
		currentPlatform 			= InstantiatePlatform(currentPlatform, stepUp);
		currentPlatform 			= InstantiatePlatform(currentPlatform, gap);
		currentPlatform 			= InstantiatePlatform(currentPlatform, gap);

		GameObject newAlly			= InstanciateAlly(currentPlatform, AllyType.Shooter, 0.2f);
		
		// Both enemies stand on the same platform, at three quarters and at half of its width.
		GameObject newEnemy			= InstantiateEnemy(currentPlatform, EnemyType.BouncingBall, 0.75f);
		newEnemy					= InstantiateEnemy(currentPlatform, EnemyType.RollingBall, 0.5f);

		currentPlatform				= InstantiatePlatform(currentPlatform, gap, new Vector3(5,1,1));

		currentPlatform				= InstantiatePlatform(currentPlatform, gap, new Vector3(5,1,1));

		currentPlatform				= InstantiatePlatform(currentPlatform, gap, new Vector3(15,1,1));
		
		currentPlatform				= InstantiatePlatform(currentPlatform, stepDown, new Vector3(15,1,1));

		currentPlatform				= InstantiateStairsUp(currentPlatform, 3);

		currentPlatform				= InstantiateStairsDown(currentPlatform, 2);

		currentPlatform				= InstantiatePlatform(currentPlatform, gap, new Vector3(15,1,1));
		
		
		
		EndLevelBuildingMode(currentPlatform);
	}
	
}
