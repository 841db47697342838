/*
 * Moves a physics-driven runner and tracks its state in the public status field. FixedUpdate
 * applies run, jump and boost forces only while status is HeroRunning or HeroExiting. The
 * collision callbacks set the permission flags according to the tag of the collider touched.
 * Update and delayed Invoke calls then move status toward HeroDead or LevelFail. The material
 * shown is picked by casting status to int, so runnerMaterial must be ordered to match
 * RunnerStatus.
 */
using UnityEngine;


public class RunnerBehaviour : MonoBehaviour
{

	/// <summary>
	/// These flags are set and cleared by OnCollisionEnter and OnCollisionExit and read in
	/// FixedUpdate.
	/// </summary>
	private bool touchingPlatform;
	private bool canJump;
	private bool canBoost;
	private bool canRun;
	
	public RunnerStatus status;

	public Material[] runnerMaterial;

	static Vector3 stillSpeed = new Vector3 (0f, 0f, 0f);
	static Vector3 runnerSpeed = new Vector3 (100f, 0f, 0f);
	static Vector3 stopSpeed = new Vector3 (0f, 0f, 0f);
	static Vector3 jumpVelocity = new Vector3 (100f, 1000f, 0f);
	static Vector3 boostSpeed = new Vector3 (100f, 0, 0f);
	
	/// <summary>
	/// Holds the x position, rounded to two decimals, from the last CheckIfStuck call.
	/// </summary>
	decimal previousPosition = -1;
				
	void Start ()
	{
		Debug.Log (renderer.material.passCount);
		renderer.material = runnerMaterial [(int)RunnerStatus.HeroRunning];
		this.transform.position = new Vector3 (0, 2, 10f);

		Camera.mainCamera.transform.parent = this.transform;
	}

	void FixedUpdate ()
	{
		// Any other status applies no force here, so the body is left to physics alone.
		if (status == RunnerStatus.HeroRunning || status ==  RunnerStatus.HeroExiting) {
			if (touchingPlatform && canRun) {
				gameObject.rigidbody.AddForce (runnerSpeed);
			} else {
				constantForce.force = stopSpeed;
			}
		
			if (canJump && Input.GetButton ("Jump")) {
				gameObject.rigidbody.AddForce (jumpVelocity);
		
				Debug.Log ("jumping");
			}
		
			if (canBoost && Input.GetButton ("Fire1")) {
				gameObject.rigidbody.AddForce (boostSpeed);
			Debug.Log("boosting");
		}
		}
	}

	/// <summary>
	/// Runs 4 seconds after each platform landing. For example, x values of 12.341 and 12.338 both
	/// round to 12.34, so they count as stuck and give LevelFail.
	/// </summary>
	void CheckIfStuck(){
		decimal currentPostion = decimal.Round ((decimal)this.transform.position.x, 2);
		if (currentPostion == previousPosition) {
				status = RunnerStatus.LevelFail;
		} else {
				previousPosition = currentPostion;
		}
	}
	
	void OnCollisionEnter (Collision thing)
	{
		
		Debug.Log ("Enter collsion with: " + thing.collider.tag);
		switch (thing.collider.tag) {
			
		case "platform":
			touchingPlatform = true;
			canJump = true;
			canBoost = true;
			canRun = true;
			Invoke("CheckIfStuck",4);
			break;
		case "FinalPlatform":
			touchingPlatform = true;
			canJump = false;
			canBoost = false;
			canRun = true;
			this.rigidbody.useGravity = false;
			status = RunnerStatus.HeroExiting;
			Camera.mainCamera.transform.parent = null;
			break;
		case "enemy":
			touchingPlatform = true;
			canJump = false;
			canBoost = false;
			canRun = false;
			status = RunnerStatus.HeroHit;
			// The array index comes from the enum value, so HeroHit's position in runnerMaterial
			// must match it.
			renderer.material = runnerMaterial [(int)status];
			Invoke("KillRunner",2);
				
			break;
						
		}
				
				
	}

	private void KillRunner ()
	{
		status = RunnerStatus.LevelFail;
	}
	

	void OnBecameInvisible ()
	{
		Destroy (this);
		status = RunnerStatus.LevelPassed;
	}
	void OnCollisionExit (Collision thing)
	{
		
		Debug.Log ("Exit collsion with: " + thing.collider.tag);
		switch (thing.collider.tag) {
			
		// canRun is left set, but running in FixedUpdate still needs touchingPlatform.
		case "platform":
			touchingPlatform = false;
			canJump = false;
			canBoost = false;
			break;
		}
	}


	void Update ()
	{



		// At y = -5 both checks pass in the same frame, so HeroFalling is overwritten by HeroDead.
		// KillRunner is scheduled again each frame until status becomes LevelFail.
		if (transform.position.y < -3 && status != RunnerStatus.LevelFail) {
			status = RunnerStatus.HeroFalling;
			
			renderer.material = runnerMaterial [(int)status];

		}

		if (this.transform.position.y < -4 && status != RunnerStatus.LevelFail) {
					
			status = RunnerStatus.HeroDead;
			Invoke ("KillRunner", 2);

		}
		
	}
	
}
