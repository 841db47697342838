/*
 * Each GUI pass draws a centred button column from menu, and a clicked button invokes this
 * object's public method named at the same index in functionNames.
 */
using UnityEngine;
using System.Collections;
using Random=UnityEngine.Random;

public class MainMenuHelper: ScriptableObject {
	private GUISkin theme;
	private string playername = "Please enter your name";
	protected ArrayList menu;
	protected ArrayList functionNames;
	
	void Start () {

	}
	
	void Update () {
		
	}
	
	void OnGUI () {
		GUIHelper.DrawMenu(menu, functionNames, this);
	}
}
