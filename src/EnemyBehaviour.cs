/*
 * Holds a difficulty setting and per-difficulty force vectors for an enemy.
 */
using UnityEngine;

public class EnemyBehaviour : AbstractBehaviour
{
	public Vector3[] force;

	private Difficulty difficulty;
	
	
	
	public Difficulty Easyness{
		get{ return difficulty;}
		set{ difficulty= value;}
	}
}
