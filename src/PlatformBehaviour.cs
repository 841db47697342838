/*
 * Stores a platform type, set to ice in Start, and moves the platform to an absolute world
 * position on request.
 */
using UnityEngine;



public class PlatformBehaviour : MonoBehaviour
{
	PlatformType type;
	
	// Use this for initialization
	void Start () {
		
		type = PlatformType.ice;
	}


	public void changeType(PlatformType t){

		switch(t){
	
		case(PlatformType.ice):

			break;
		case(PlatformType.special):

			break;

		case(PlatformType.breakaway):

			break;


		}



	}

	public void changeLocation(Vector3 newLocation){

		transform.position = newLocation;

	
	}



}
