/*
 * Reacts to collisions by tag. If it hits an enemy while moving right, it gets a large push along
 * +x; otherwise both it and the enemy are destroyed. If it touches the Player, it gets the force
 * entry indexed by its difficulty.
 */
using UnityEngine;



public class ShooterBehaviour : AllyBehaviour
{


	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnCollisionEnter (Collision thing) {
		
		Debug.Log (this.collider.tag +"entered collsion with: " + thing.collider.tag);
		switch (thing.collider.tag) {
		
		// The check uses the velocity at the moment of contact, so resting or leftward motion
		// counts as the destroy case.
		case "enemy":
			if (rigidbody.velocity.x > 0)
				rigidbody.AddForce (100000, 0, 0);
			else{
				Destroy(thing.gameObject);
				Destroy (this.gameObject);
			}
			break;
		case "Player":
			int easyness = (int)this.Easyness;
			rigidbody.AddForce(force[easyness]);
			break;
		}
	
	
	}


		
}
