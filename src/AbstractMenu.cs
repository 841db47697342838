/*
 * Base for menus that keeps a list of buttons and builds each one by type name through
 * CreateButton.
 */
using System.Collections;
using UnityEngine;

public class AbstractMenu : AbstractScreen{
	public int menuButtonWidth = 100;
	public int menuButtonHeight = 100;

	protected ArrayList menu = new ArrayList();
	
	/////////////////////////////////////////////
	//Utility Functions
	protected AbstractButton CreateButton(string buttonType, string tooltip, string text, Texture image, int startX, int startY, int buttonWidth, int buttonHeight) {
		// buttonType must name a ScriptableObject subclass of AbstractButton, or the cast fails.
		AbstractButton newButton = (AbstractButton) ScriptableObject.CreateInstance(buttonType);
		newButton.Text 		 = text;
		newButton.ToolTip 	 = tooltip;
		newButton.Image 	 = image;
		newButton.Shape 	 = new Rect(startX, startY, buttonWidth, buttonHeight);
		
		return newButton;
	}
}
