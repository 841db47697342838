/*
 * Shows the main menu as a centred row of buttons, each tied to a MainMenuCommand. Start builds
 * the buttons once from the parallel image, name and command arrays, which must be at least as
 * long as buttonNames. OnGUI draws them each frame and passes a clicked button to SelectCommand.
 * SelectCommand either quits or enables the level or options screen on the same object and
 * disables this one.
 */
using UnityEngine;

public class MainMenu : AbstractMenu
{
    public Texture[] buttonImages;
    public string[] buttonNames;
    public MainMenuCommand[] buttonCommand;

    private void Start()
    {
        // Uses the same centring as the level menu, with each button placed one menuButtonWidth to
        // the right of the previous one.
        int startX = Screen.width / 2 - buttonNames.Length * menuButtonWidth / 2;
        int startY = Screen.height / 2 - menuButtonHeight / 2;

        Rect buttonShape = new Rect(startX, startY, menuButtonWidth, menuButtonHeight);

        for (int buttonIndex = 0; buttonIndex < buttonNames.Length; buttonIndex++)
        {
            buttonShape.x = startX;
            MainMenuButton button = ScriptableObject.CreateInstance<MainMenuButton>();

            button.Image = buttonImages[buttonIndex];
            button.name = buttonNames[buttonIndex];
            button.Command = buttonCommand[buttonIndex];
            button.Shape = buttonShape;
            button.Text = buttonNames[buttonIndex];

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

        foreach (MainMenuButton button in menu)
        {
            if (button.Draw())
            {
                SelectCommand(button);
            }
        }
    }

    /// <summary>
    /// Only one screen component stays enabled, so moving to another screen enables the target and
    /// disables this menu in the same step.
    /// </summary>
    private void SelectCommand(MainMenuButton button)
    {
        MainMenuCommand command = button.Command;
        switch (command)
        {
            case MainMenuCommand.Quit:
                Application.Quit();
                break;
            case MainMenuCommand.LevelScreen:
                LevelMenu levelScreen = this.GetComponent<LevelMenu>();
                levelScreen.enabled = true;
                this.enabled = false;
                break;
            case MainMenuCommand.OptionScreen:
                OptionsMenu optionScreen = this.GetComponent<OptionsMenu>();
                optionScreen.enabled = true;
                this.enabled = false;
                break;
            default:
                // Any command value outside the three handled cases throws here.
                throw new MenuCommandNotDefinedException();
        }
    }
}
