/*
 * Keeps the ball's rigidbody frozen while it is off-screen. Once the ball is visible, it pushes
 * the ball with the force entry indexed by its difficulty.
 */
using UnityEngine;



public class BallBouncingBehaviour : EnemyBehaviour
{

	void OnBecameInvisible ()
	{
		rigidbody.isKinematic = true;
		if (deleteNext)
			Destroy (this.gameObject);
	}

	void OnBecameVisible ()
	{
		deleteNext = true;
		int easyness = (int)this.Easyness;
		
		rigidbody.isKinematic = false;
		rigidbody.AddForce (force [easyness]);
	}

}
