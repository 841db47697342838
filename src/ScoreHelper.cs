using UnityEngine;
using System.Collections;

public class ScoreHelper : ScriptableObject {
	
	// Use PlayerPrefs to store top 5 scores on the HD
	private static int maxNumberOfScores = 5;
	
	// Default name and score in case no one has played the game before
	private static string defaultName = "Unknown";
	private static int defaultScore = 0;
	
	// Arrays to hold top 5 names and scores
	private static ArrayList highNames;
	private static ArrayList highScores;
	
	void Start () {

	}
	
	void Update () {
	
	}
	
	// Populate arrays with high scores from PlayerPrefs
	private static void GetScore() {
		if (highNames == null || highScores == null) {
			highNames = new ArrayList();
			highScores = new ArrayList();
			for (int i=0; i < maxNumberOfScores; i++) {
				string highName = PlayerPrefs.GetString("name" + i);
				int highScore = PlayerPrefs.GetInt("score" + i);
				if (highName == string.Empty || highName == null) {
					highName = defaultName;
					highScore = defaultScore;
				}
				
				highScores.Add(highScore);
				highNames.Add(highName);
			}
		}
	}
	
	public static void ClearScore(){
		highNames = null;
		highScores = null;
	}
	
	// Use bubble sort to sort the array - this generally isn't 
	// preferable because it's an O(n^2) algorithm, but since the 
	// array is always so small, it should be OK.
	private static void SortScore(ArrayList tmpNames, ArrayList tmpScores) {
		bool swap = false;
		
		while (!swap) {
			swap = true;
			for (int i = 1; i < tmpScores.Count; i++) {
				int tmpScore1 = (int)tmpScores[i-1];
				int tmpScore2 = (int)tmpScores[i];
				if (tmpScore1 < tmpScore2) {
					swap = false;
					
					string tmpName1 = (string)tmpNames[i-1];
					string tmpName2 = (string)tmpNames[i];
					
					// Swap elements around if they're not in the right order
					tmpScores[i] = tmpScore1;
					tmpScores[i-1] = tmpScore2;
					
					tmpNames[i] = tmpName1;
					tmpNames[i-1] = tmpName2;
				}
			}
		}
		
		highScores = tmpScores;
		highNames = tmpNames;
	}
	
	// Save the new high score list to PlayerPrefs
	private static void SaveScore(string playerName, int playerScore) {
		
		GetScore();
		
		ArrayList tmpScores = highScores;
		ArrayList tmpNames = highNames;
		
		tmpScores.Add(playerScore);
		tmpNames.Add(playerName);
		
		SortScore(tmpNames, tmpScores);
		
		highNames.RemoveAt(highNames.Count - 1);
		highScores.RemoveAt(highScores.Count - 1);
		
		for (int i = 0; i < tmpScores.Count; i++) {
			PlayerPrefs.SetInt("score" + i, (int)highScores[i]);
			PlayerPrefs.SetString("name" + i, (string)highNames[i]);
		}
	}	
	
	public static ArrayList StringScore () {
		GetScore();
		ArrayList score = new ArrayList();
		for (int i = 0; i < highNames.Count; i++) 
			score.Add(highNames[i].ToString() + " - " + highScores[i].ToString());
		 
		return score;
	}
}
