/*
 * Builds a row of level buttons, each labelled with the current player's best time for that level.
 * When a button is clicked, it hands the chosen level to the LevelLoaderScreen on the same object.
 * Start lays the buttons out once and fills the menu list, and OnGUI draws them every frame. The
 * image, name and Level arrays are read by the same index, so each needs at least as many entries
 * as buttonNames.
 */
using UnityEngine;

public class LevelMenu : AbstractMenu
{
    public Texture[] buttonImages;
    public string[] buttonNames;
    public Level[] buttonLevels;

    private void Start()
    {
        // Centres the row: with an 800-pixel screen, 3 buttons and a width of 100, startX is 400 -
        // 300/2 = 250, so the buttons sit at 250, 350 and 450.
        int startX = Screen.width / 2 - buttonNames.Length * menuButtonWidth / 2;
        int startY = Screen.height / 2 - menuButtonHeight / 2;

        Rect buttonShape = new Rect(startX, startY, menuButtonWidth, menuButtonHeight);

        string currentPlayer = PlayerPrefs.GetString("CurrentProfile");
        
        // Times are stored per player, with array index i belonging to button i; a missing entry
        // or float.MaxValue is shown as a new challenge.
        float[] PlayerRecord = PlayerPrefsX.GetFloatArray(currentPlayer);

        for (int buttonIndex = 0; buttonIndex < buttonNames.Length; buttonIndex++)
        {
            string buttonText = string.Empty;

            if (PlayerRecord.Length > buttonIndex)
            {
                if (PlayerRecord[buttonIndex] < float.MaxValue)
                {
                    buttonText = "\n" + PlayerRecord[buttonIndex];
                }
                else
                {
                    buttonText = "\nNew Challenge!";
                }
            }
            else
            {
                buttonText = "\nNew Challenge!";
            }

            buttonShape.x = startX;
            LevelMenuButton button = ScriptableObject.CreateInstance<LevelMenuButton>();

            button.Image = buttonImages[buttonIndex];
            button.name = buttonNames[buttonIndex];
            button.ButtonLevel = buttonLevels[buttonIndex];
            button.Shape = buttonShape;
            button.Text = buttonNames[buttonIndex] + buttonText;

            startX += menuButtonWidth;
            menu.Add(button);
        }
    }

    private void OnGUI()
    {
        // set the GUI skin
        GUI.skin = theme;
        GUI.DrawTexture(FullScreen, background);
        // draw the title of the screen
        GUI.Label(FullScreen, title);
        foreach (LevelMenuButton button in menu)
        {
            if (button.Draw())
            {
                // The screens are switched before the level is assigned, because the LoadLevel
                // setter starts the scene load itself.
                LevelLoaderScreen screen = this.GetComponent<LevelLoaderScreen>();
                screen.enabled = true;
                this.enabled = false;
                screen.LoadLevel = button.ButtonLevel;                
            }
        }
    }
}
