/*
 * Shows each image for splashScreenLength seconds, then enables nextScreen and stops.
 */
using UnityEngine;

public class SplashScreen : AbstractScreen
{
    public Texture[] images;

    public int splashScreenLength = 5;

    private int pointer;

    private void Start()
    {
        this.InvokeRepeating("AdvanceScreen", splashScreenLength,
            splashScreenLength);
    }

    private void AdvanceScreen()
    {
        pointer++;
        // Once the pointer passes the last image, this screen is disabled in the same call, so
        // OnGUI never draws images[pointer] past the end.
        if (pointer >= images.Length)
        {
            MonoBehaviour screen = (MonoBehaviour) this.GetComponent(nextScreen);
            screen.enabled = true;
            this.CancelInvoke();
            this.enabled = false;
        }
    }

    private void OnGUI()
    {
        GUI.skin = theme;
        GUI.DrawTexture(FullScreen, images[pointer]);
        GUI.Label(FullScreen, title);
    }
}
