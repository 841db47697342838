/*
 * A button with an editable text field beside it, so the typed text can be read once the button is
 * clicked.
 */
using UnityEngine;

public class TextBoxButton : AbstractButton
{
    private Rect textBoxShape;
    private string textBox = string.Empty;

    public Rect TextShape
    {
        set
        {
            textBoxShape = value;
        }
    }

    public string TextBox
    {
        get
        {
            return textBox;
        }
    }

    public override bool Draw()
    {
        // GUI.TextField returns the edited string each frame, so storing it keeps the typed text
        // between frames before the base button draws.
        textBox = GUI.TextField(textBoxShape, textBox);
        return base.Draw();
    }
}
