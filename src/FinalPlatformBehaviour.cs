using UnityEngine;



public class FinalPlatformBehaviour : PlatformBehaviour
{
	
	// Use this for initialization
	void Start () {
		this.gameObject.tag = "FinalPlatform";
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
