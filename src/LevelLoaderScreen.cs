/*
 * Shows a loading message; assigning LoadLevel loads the scene whose build index is the Level's
 * integer value.
 */
using UnityEngine;

public class LevelLoaderScreen : AbstractScreen
{
    public Level LoadLevel
    {
        set
        {
            Application.LoadLevel((int)value);
        }
    }

    public string loadingMessage = "Loading... please wait";

    public void OnGUI()
    {
        GUI.skin = theme;
        GUI.DrawTexture(FullScreen, background);
        GUI.Label(FullScreen, loadingMessage);
    }
}
