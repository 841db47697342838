/*
 * Base for menu screens, holding a background, skin, title and next-screen name.
 */
using UnityEngine;

public class AbstractScreen:MonoBehaviour{
	public Texture 	background;
	public GUISkin 	theme;
	private Rect	fullScreen; 
	
	public string	title;
	public string	nextScreen;
	
	protected Rect FullScreen {
		get {
			// Rebuilt on every read so it follows the current screen size.
			fullScreen = new Rect(0,0,Screen.width, Screen.height);
			return fullScreen;
		}
	}
}
