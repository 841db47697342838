// Replacement for ComboBox, an outside script that the options menu uses and no registry serves:
// a button showing buttonText, which opens or closes a list of item buttons drawn under it.
using UnityEngine;

public class ComboBox {
	private bool open;
	private int selected;

	public int GetSelectedItemIndex() {
		return selected;
	}

	/// <summary>A click on an item selects it and closes the list; returns the selected index.</summary>
	public int List(Rect rect, string buttonText, GUIContent[] listContent, GUIStyle listStyle) {
		if (GUI.Button(rect, buttonText))
			open = !open;
		for (int i = 0; open && i < listContent.Length; i++)
			if (GUI.Button(new Rect(rect.x, rect.y + rect.height * (i + 1), rect.width, rect.height), listContent[i])) {
				selected = i;
				open = false;
			}
		return selected;
	}
}
