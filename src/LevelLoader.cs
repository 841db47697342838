/*
 * Lays out a level from code. It places a first platform at a fixed origin, then chains each new
 * platform, stair step, enemy or ally off the one before it. Subclasses call
 * StartLevelBuildingMode first, which hands out the first platform and pushes the chosen
 * difficulty into the enemy and ally prefabs. They then chain placements from that platform and
 * finish with EndLevelBuildingMode on the last one, which starts the level and removes this
 * component.
 */
using UnityEngine;

public class LevelLoader:MonoBehaviour{
	/// <summary>
	/// Origin for absolute placements; the first platform lands at (0,0,10).
	/// </summary>
	private static int	defaultX = 0;
	private static int	defaultY = 0;
	private static int	defaultZ = 10;
	protected static Vector3 defaultScale = new Vector3(10,1,1);
	protected static Vector3 stepDown = new Vector3(0,-1,0);
	protected static Vector3 stepUp = new Vector3(0,1,0);
	protected static Vector3 gap = new Vector3(3,0,0);

	public GameObject	platform;
	public GameObject[] enemyList;
	public GameObject[] allyList;
	public GameObject	runner;
	public int			secondsToStart;
	public Difficulty	Easyness = Difficulty.Normal;

	protected GameObject InstantiatePlatform(Vector3 relativePosition){
		return InstantiatePlatform(relativePosition, defaultScale);
	}

	protected GameObject InstantiatePlatform(Vector3 relativePosition, Vector3 scale){
		float x = defaultX + relativePosition.x;
		float y = defaultY + relativePosition.y;
		float z = defaultZ + relativePosition.z;
		GameObject newPlatform = (GameObject)Instantiate(platform, new Vector3(x, y, z), Quaternion.identity);
		
		newPlatform.transform.localScale = scale;
		
		return newPlatform;
	}

	protected GameObject InstantiatePlatform(GameObject previousPlatform, Vector3 relativePosition)
	{
		return InstantiatePlatform(previousPlatform, relativePosition, defaultScale);
	}

	/// <summary>
	/// The clone starts at the previous centre and is then shifted by half of each platform's size
	/// plus relativePosition, so edges meet when the offset is zero. With default 10x1x1 platforms,
	/// stepDown gives (10,-1,0): the new platform is touching and one unit lower. A gap gives x=13,
	/// leaving 3 units of empty space.
	/// </summary>
	protected GameObject InstantiatePlatform(GameObject previousPlatform, Vector3 relativePosition, Vector3 scale) {
		GameObject newPlatform = (GameObject)Instantiate(platform, previousPlatform.transform.position, Quaternion.identity);
		
		newPlatform.transform.localScale = scale;
		
		relativePosition.x = ((previousPlatform.transform.localScale.x + scale.x) / 2) + relativePosition.x;
		// The extra -1 on y and z cancels the added half-sizes, so that for 1-unit-thick pieces
		// the offset alone decides the height and depth.
		relativePosition.y = ((previousPlatform.transform.localScale.y + scale.y) / 2) + relativePosition.y - 1;
		relativePosition.z = ((previousPlatform.transform.localScale.z + scale.z) / 2) + relativePosition.z - 1;
		newPlatform.transform.Translate(relativePosition);
		
		return newPlatform;
	}

	protected GameObject InstantiateStairsUp(GameObject previousPlatform, int numberOfStairs)
	{	
		// From a 10x1 platform, the first step up is shifted by (6.25,0.75,0) and each later one
		// by (2.5,0.5,0); going down, each step is shifted by (2.5,-0.5,0).
		Vector3 step = new Vector3(2.5f,0.5f,1);
			
		for (int i = 0; i < numberOfStairs; i++)
		{
			previousPlatform = InstantiatePlatform(previousPlatform, stepUp, step);
		}
		
		return previousPlatform;
	}
	
	protected GameObject InstantiateStairsDown(GameObject previousPlatform, int numberOfStairs)
	{
		Vector3 step = new Vector3(2.5f,0.5f,1);
			
		for (int i = 0; i < numberOfStairs; i++)
		{
			previousPlatform = InstantiatePlatform(previousPlatform, new Vector3(0,0,0), step);
		}
		
		return previousPlatform;
	}


	/// <summary>
	/// The enum's integer value is used as the array index, so enemyList must follow the enum
	/// order, and a missing entry throws.
	/// </summary>
	protected GameObject SelectEnemyType(EnemyType et){
		return enemyList[(int)et]; 
	}
	
	/// <summary>
	/// A percentage from 0 to 1 runs from the platform's left edge to its right edge. For example,
	/// 0.75 on a 10-wide platform gives the centre plus 2.5. The height is set one unit above the
	/// platform's height.
	/// </summary>
	protected GameObject InstantiateEnemy(GameObject platform, EnemyType et, float percentage){
		float x = platform.transform.position.x;
		x -= platform.transform.localScale.x/2;
		float y = platform.transform.position.y;
		float z = platform.transform.position.z;
		float newX = x + (platform.transform.localScale.x * percentage);
		float newY = y + platform.transform.localScale.y + 1;
		float newZ = z;
		
		GameObject newEnemy = (GameObject)Instantiate(SelectEnemyType(et), new Vector3(newX,newY,newZ), Quaternion.identity);

		return newEnemy;
	}
	
	
	private GameObject SelectAllyType(AllyType at){
		return allyList[(int)at];
	}
	
	protected GameObject InstanciateAlly(GameObject platform, AllyType at, float percentage){
		float x = platform.transform.position.x;
		x -= platform.transform.localScale.x/2;
		float y = platform.transform.position.y;
		float z = platform.transform.position.z;
		float newX = x + (platform.transform.localScale.x * percentage);
		float newY = y + platform.transform.localScale.y + 1;
		float newZ = z;

		GameObject newAlly = (GameObject)Instantiate(SelectAllyType(at), new Vector3(newX,newY,newZ), Quaternion.identity);
		
		return newAlly;
	}

	/// <summary>
	/// Difficulty is written onto the prefabs themselves, so this must run before any enemy or ally
	/// is placed. Every prefab needs the matching behaviour component.
	/// </summary>
	protected GameObject StartLevelBuildingMode(){
		foreach(GameObject go in enemyList){
			EnemyBehaviour eb = (EnemyBehaviour)go.GetComponent(typeof(EnemyBehaviour));
			eb.Easyness = Easyness;
		}
		
		foreach(GameObject o in allyList){
			AllyBehaviour ab = (AllyBehaviour)o.GetComponent(typeof(AllyBehaviour));
			ab.Easyness = Easyness;
		}
		
		return InstantiatePlatform(new Vector3(0,0,0));
	}


	/// <summary>
	/// Needs runner, a LevelManager on the same object and the last platform built. The camera is
	/// put at 3 right of and 2 above the runner, at z=-10.
	/// </summary>
	protected void EndLevelBuildingMode(GameObject platform){
		float x = runner.transform.position.x + 3;
		float y = runner.transform.position.y + 2;
		float z = -10;
		Camera.mainCamera.transform.position = new Vector3(x,y,z);

		platform.AddComponent("FinalPlatformBehaviour");		
		
		LevelManager lm = GetComponent<LevelManager>();
		lm.LevelStart();

		// Only this loader component is removed; the game object and the level it built stay.
		Destroy(this);
	}
}
