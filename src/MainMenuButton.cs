/*
 * Holds the MainMenuCommand that a main-menu button runs when clicked.
 */
using UnityEngine;

public class MainMenuButton : AbstractButton
{
    private MainMenuCommand command;

    public MainMenuCommand Command
    {
        get
        {
            return command;
        }

        set
        {
            command = value;
        }
    }
}
