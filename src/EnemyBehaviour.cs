using UnityEngine;

public class EnemyBehaviour : AbstractBehaviour
{
	public Vector3[] force;

	private Difficulty d;
	
	
	
	public Difficulty Easyness{
		get{ return d;}
		set{ d= value;}
	}
}
