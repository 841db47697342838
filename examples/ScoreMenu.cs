// The helper library's example, scene 5 of the example host: a menu drawn with GUIHelper whose
// buttons call this behaviour's own public methods, and the top five scores read with ScoreHelper.
using System.Collections;
using UnityEngine;

public class ScoreMenu : MonoBehaviour
{
    private bool showScores;

    private void OnGUI()
    {
        GUIHelper.DrawMenu(new ArrayList { "Show Scores", "Read Again" }, new ArrayList { "ShowScores", "ReadAgain" }, this);
        if (showScores)
        {
            GUIHelper.DrawLabel("Top Scores");
            GUIHelper.DrawLabels(ScoreHelper.StringScore());
        }
    }

    public void ShowScores()
    {
        showScores = true;
    }

    /// <summary>The next read sees the prefs written since the last one.</summary>
    public void ReadAgain()
    {
        ScoreHelper.ClearScore();
    }
}
