/*
 * Shows the end-of-level result: a random win or lose image and message plus the time taken. After
 * secondsToStart seconds, it reloads the first scene. The caller must set OldGameScore before
 * GameScore, because the GameScore setter compares the two to choose the result. Start sizes the
 * message box as a fraction of the screen, and OnGUI draws it each frame.
 */
using System;
using UnityEngine;

public class GameOverScreen : AbstractScreen
{
    public Texture[] loseImages;
    public Texture[] winImages;

    public string[] loseMessages;
    public string[] winMessages;

    public int secondsToStart;

    public float percentageOfWidth;
    public float percentageOfHeight;

    private Texture image;
    private string message;

    private float gameScore;
    private float oldGameScore;

    /// <summary>
    /// Sets a 200 by 250 area in the bottom-right corner for the result image.
    /// </summary>
    private Rect imageSpace;

    private Rect messageBox;

    private void Start()
    {
        imageSpace = new Rect(Screen.width - 200, Screen.height - 250, 200, 250);
        int messageWidth = (int)(Screen.width * percentageOfWidth);
        // With an 800-pixel-wide screen and percentageOfWidth 0.5, the box is 400 wide and starts
        // at x 200.
        int messageHeight = (int)(Screen.height * percentageOfHeight);

        int startX = Screen.width / 2 - messageWidth / 2;
        int startY = Screen.height / 2 - messageHeight / 2;

        messageBox = new Rect(startX, startY, messageWidth, messageHeight);
        
        this.Invoke("Restart", secondsToStart);
    }

    private void Restart()
    {
        Application.LoadLevel(0);
    }

    public float OldGameScore
    {
        set
        {
            oldGameScore = value;
        }
    }

    public float GameScore
    {
        get
        {
            return gameScore;
        }

        set
        {
            gameScore = value;
            // A lower time than before counts as a win: an old score of 42.5 and a new one of 40
            // picks from the win arrays, while an equal or higher score picks a lose entry.
            if (gameScore < oldGameScore)
            {
                // Random.Range with int arguments excludes the upper bound, so each array needs at
                // least one entry.
                int imageIndex = UnityEngine.Random.Range(0, winImages.Length);
                image = winImages[imageIndex];
                imageIndex = UnityEngine.Random.Range(0, winMessages.Length);
                message = winMessages[imageIndex];
            }
            else
            {
                int imageIndex = UnityEngine.Random.Range(0, loseImages.Length);
                image = loseImages[imageIndex];
                imageIndex = UnityEngine.Random.Range(0, loseMessages.Length);
                message = loseMessages[imageIndex];
            }
        }
    }

    private void OnGUI()
    {
        GUI.skin = theme;
        GUI.DrawTexture(FullScreen, background);
        GUI.DrawTexture(imageSpace, image);
        GUI.Label(messageBox, 
            message + "\n\nTime Taken:\n" + gameScore + " seconds");
    }

}
