/// <summary>
/// Main menu actions: open the level screen, open options, or quit.
/// </summary>
public enum MainMenuCommand
{
    LevelScreen,
    OptionScreen,
    Quit
}
