/*
 * Stores a button's rectangle and content; Draw shows it with GUI.Button and returns true when it
 * is clicked.
 */
using UnityEngine;

public class AbstractButton : ScriptableObject{
	private Rect 	shape;
	private GUIContent	button = new GUIContent();
	
	public Rect Shape {
	set {
		shape = value;
		}
	}
	
	public string Text {
		set {
			button.text = value;
		}
	}
	
	public Texture Image {
		get{
			return button.image;
		}
		set{
			button.image = value;
		}
	}

	public string ToolTip {
		set {
			button.tooltip = value;
		}
	}
	
	/// <summary>
	/// Works only inside OnGUI; the shape stays an empty rectangle until Shape is set.
	/// </summary>
	public virtual bool Draw() {
		return GUI.Button(shape,button);
	}
}
