/*
 * Reveals rollingText under the title one character per tick, then enables nextScreen.
 */
using System;
using UnityEngine;

public class TitleCard : AbstractScreen
{
    // does the rolling done
    public string rollingText;
    public float rollingInterval;

    private string currentText;
    private int pointer;

    private void Start()
    {
        // Pads the text with a space on each side, so the first ticks show blank padding.
        rollingText = " " + rollingText + " ";
        InvokeRepeating("Tick", rollingInterval, rollingInterval);
    }

    private void Tick()
    {

        //build next values for the title card:
        //empty .. title .. empty
        string empty = new String(' ', rollingText.Length - pointer);
        // The unrevealed part is filled with spaces, so the string length stays constant.
        currentText = title + "\n" + rollingText.Substring(0, pointer) + empty;

        pointer += 1;
        // For "Go", padded to " Go " with length 4, five ticks run with pointer 0 to 4, and the
        // screen switches when pointer reaches 5.
        if (pointer >= rollingText.Length + 1)
        {
            MonoBehaviour screen = (MonoBehaviour)this.GetComponent(nextScreen);
            screen.enabled = true;
            this.CancelInvoke();
            this.enabled = false;
        }
    }

    private void OnGUI()
    {
        GUI.skin = theme;
        GUI.DrawTexture(FullScreen, background);
        GUI.Label(FullScreen, currentText);
    }   
}
