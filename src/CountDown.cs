/*
 * Shows a full-screen number that counts down once per second while a named component on the
 * Player-tagged object is disabled. When the count passes zero, it re-enables that component and
 * removes itself.
 */
using UnityEngine;

public class CountDown : AbstractScreen
{
	public int secondsToStart;
	public string parentComponent;
	private int remainingSeconds;
	// Use this for initialization
	void Start ()
	{
		// At zero or less, the component stays enabled and no ticking starts.
		if (secondsToStart > 0)
						SecondsToStart = secondsToStart;
		
	}

	public int SecondsToStart{

		set{
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			MonoBehaviour comp = (MonoBehaviour)player.GetComponent(parentComponent);
			comp.enabled = false;
			
			remainingSeconds = value;
			InvokeRepeating ("Tick", 1f, 1f);
		}
	}

	private void Tick(){
		remainingSeconds--;
		// The test is below zero. A start of 3 shows 3, 2, 1, 0 and finishes on the fourth tick.
		if (remainingSeconds < 0) {
						CancelInvoke ();
						Destroy (this);
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			MonoBehaviour comp = (MonoBehaviour)player.GetComponent(parentComponent);
			comp.enabled = true;
				}



	}

	void OnGUI ()
	{
		GUI.Label (FullScreen, remainingSeconds.ToString ());
	}

}
