/*
 * Holds the Level that a level-menu button loads when clicked.
 */
using UnityEngine;

public class LevelMenuButton : AbstractButton
{
    private Level loadLevel;

    public Level ButtonLevel
    {
        get
        {
            return loadLevel;
        }

        set
        {
            loadLevel = value;
        }
    }
}
