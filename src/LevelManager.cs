/*
 * Measures the run while the runner reports HeroRunning: time since LevelStart, and x position
 * rounded to two places, both drawn over a texture in OnGUI. When the status turns to LevelPassed,
 * LevelFail or HeroHit, it acts once, guarded by newScreenOpened. A fail or a hit reloads scene 0.
 * A pass keeps the lowest time per level in the current profile's float array and gives the old
 * and new times to GameOverScreen. LevelStart must run first, because it sets startTime and the
 * GUI rectangles.
 */
using UnityEngine;
using System.Collections;
using System;
public class LevelManager : MonoBehaviour
{
	
	public  Texture FogOfRun;
	public GUISkin gameTheme;
	public RunnerBehaviour runner;
	Rect fullScreen;
	Rect squareScreen;
		

	private decimal distanceRan;
	private float startTime;
	float currentTime;
	float screenTime;
	public Level currentLevel;
	private bool newScreenOpened;

	void FixedUpdate ()
	{
		if (runner.status == RunnerStatus.HeroRunning) {

						// Position x is cast to decimal so Round gives exactly two places, as in
						// 12.3456 to 12.35.
						distanceRan = decimal.Round ((decimal)runner.transform.position.x, 2);

						currentTime = Time.time;
						screenTime = currentTime - startTime;
				}


		if (newScreenOpened == false) {


						switch (runner.status) {
						case RunnerStatus.LevelPassed:
								LevelOver ();
								break;
				
						case RunnerStatus.LevelFail:
								GameOver ();
								break;
				
						case RunnerStatus.HeroHit:
								LevelRestart ();
								break;

				}
				
				}
	
	}

	public void LevelStart(){
		startTime = Time.time;
		fullScreen = new Rect (0, 0, Screen.width, Screen.height);
		// This is the area to the right of a screen-height square: on 1280x720 it starts at x 720
		// and is 560 wide.
		squareScreen = new Rect (Screen.height, 0, Screen.width-Screen.height, Screen.height);
	}

	private void LevelRestart(){
		Application.LoadLevel (0);
		newScreenOpened = true;
		
				
	}
	
	private void LevelOver(){
		

		newScreenOpened = true;
		float gameTime = this.screenTime;
		int level = (int)currentLevel;
		string playerName = PlayerPrefs.GetString("CurrentProfile");
		float[] highScores = PlayerPrefsX.GetFloatArray (playerName);
		ArrayList  list = new ArrayList(highScores);
		
		// For level 3 with one stored time, the list grows to 4 entries with float.MaxValue, so
		// any first time beats the filler. The decrement then reads index 2.
		if (level > list.Count)
			while(list.Count < level+1){
				list.Add(float.MaxValue);
			}
		level--;
		float oldScore =  (float)list[level];
		// A lower time is better; oldScore is read before the overwrite so both can be shown.
		if (gameTime < (float)list[level])
						list[level] = gameTime;

		highScores = (float[])list.ToArray(typeof(float));
		PlayerPrefsX.SetFloatArray (playerName, highScores);
		GameOverScreen gameOverScreen = this.GetComponent<GameOverScreen> ();
		gameOverScreen.OldGameScore = oldScore;
		gameOverScreen.GameScore = gameTime;
		gameOverScreen.enabled = true;	
		// Disabling stops this FixedUpdate and OnGUI, so the HUD no longer draws over
		// GameOverScreen.
		this.enabled = false;
			
		

	}
	
	
	private void GameOver(){
		Application.LoadLevel (0);
		newScreenOpened = true;
	
	}

	void OnGUI(){
		GUI.skin = gameTheme;
		string _targetLabel = string.Empty;

				_targetLabel += "Current Time: \n" + 
										decimal.Round ((decimal)screenTime, 2) +
										"\nseconds\n\n";
				_targetLabel += "Distance ran:\n" + distanceRan + "\nmeters";
				
				GUI.DrawTexture (squareScreen, FogOfRun);
		
				GUI.Label(squareScreen,_targetLabel); 
		}
	
	
}
