using UnityEngine;

public class AllyBehaviour : AbstractBehaviour
{
	public Vector3[] force;
	private Difficulty d;



	public Difficulty Easyness{
		get{ return d;}
		set{ d= value;}
	}
	
}
