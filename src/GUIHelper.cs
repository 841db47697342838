using UnityEngine;
using System.Collections;
using Random=UnityEngine.Random;
using System.Reflection;

public class GUIHelper: ScriptableObject {
	
	//Bounds
	public static float minX;
	public static float maxX;	
	public static float minY;
	public static float maxY;	
	public static float border = 1;

	void Start() {
		//Bounds of the camera in world space
		Vector3 bottomLeft = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 5));
		minX = bottomLeft.x + border;
		
		Vector3 topRight = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 5));
		maxX = topRight.x - border;

		Vector3 bottomLeftY = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 5));
		minY = bottomLeftY.y + border;
		
		Vector3 topRightY = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 5));
		maxY = topRightY.y - border; 
	}
	
	void Update() {
		
	}
	
	public static int WidthCenterOffset (int w) {
		int screenWidth = Screen.width / 2;
		return screenWidth - (w / 2);
	}
	public static int WidthCenterOffset (int w, int width) {
		int screenWidth = width / 2;
		return screenWidth - (w / 2);
	}

	public static int HeightCenterOffset (int h) {
		int screenHeight = Screen.height / 2;
		return screenHeight - (h / 2);
	}
	
	/**
	 * <summary>
	 * Creates a menu 
	 * </summary>
	 * <param name="text">ArrayList of button text's in string format</param>
	 * <param name="commands">ArrayList of function calls that correspond to the text. It will call it based on the object parameter</param>
	 * <param name="commandLocation">The object, this function is being called from.(Usually commandLocation is this)</param>
	 */
	public static void DrawMenu(ArrayList text, ArrayList commands, Object commandLocation) { 
		int bHeight = 20;
		int bWidth = 200;
		
		
		int yCordinate;
		int xCordinate;
		int buffer=10;
	
		yCordinate = (Screen.height / 2) - ((bHeight+buffer) *((text.Count)/2));
		
		for (int i = 0; i < text.Count; i++) {
			
			xCordinate = GUIHelper.WidthCenterOffset(bWidth);
			Rect button = new Rect(xCordinate, yCordinate, bWidth, bHeight);
			
			if (GUI.Button(button, text[i].ToString()))
				GUIHelper.CallFunc(commandLocation, commands[i].ToString());	
			
			yCordinate += bHeight + buffer;
		} 
	}
	
	public static void DrawLabel (string text) {
		GUILayout.Label(text);
	}
	
	public static void DrawLabels(ArrayList text) {
		if (text.Count != 0) {
			for (int i = 0; i < text.Count; i++) {
				GUILayout.Label(text[i].ToString());
			}
		}
	}
	
	/// <summary>
	/// Helper function to call a dynamic function in an Object
	/// </summary>
	/// <param name="obj">
	/// A <see cref="Object"/>: Object containing the function
	/// </param>
	/// <param name="method">
	/// A <see cref="System.String"/>: fUNCTION NAME
	/// </param>
	public static void CallFunc (Object obj, string method) {
	    MethodInfo meth = obj.GetType().GetMethod(method);
		
	    if(meth != null) {
	        meth.Invoke(obj, null);
		}
	}
	/// <summary>
	/// Helper function to call a dynamic function in an object with a dynamic amount of arguments
	/// </summary>
	/// <param name="obj">
	/// A <see cref="Object"/>: Object containing the function
	/// </param>
	/// <param name="method">
	/// A <see cref="System.String"/>: FUNCTION NAME
	/// </param>
	/// <param name="args">
	/// A <see cref="Object[]"/> Array of Arguments
	/// </param>
	public static void CallFunc (Object obj, string method, Object[] args) {
	    MethodInfo meth = obj.GetType().GetMethod(method);
		
	    if(meth != null) {
	        meth.Invoke(obj, args);
		}
	}
}
