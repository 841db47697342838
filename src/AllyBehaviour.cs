/*
 * Holds a difficulty setting and per-difficulty force vectors for an ally.
 */
using UnityEngine;

public class AllyBehaviour : AbstractBehaviour
{
	public Vector3[] force;
	private Difficulty difficulty;



	public Difficulty Easyness{
		get{ return difficulty;}
		set{ difficulty= value;}
	}
	
}
