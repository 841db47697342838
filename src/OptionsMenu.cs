/*
 * Lets the player pick, create and clear saved profiles, kept in PlayerPrefs under
 * "PlayerProfiles" as a string array and "CurrentProfile" as the active name. Start builds the
 * buttons and loads the profile list into comboContent, which the combo box draws. OnGUI reacts to
 * a new combo selection, profile creation, clearing all prefs and saving. After any change to the
 * stored list, populateProfileComboBox must run again so the combo shows it. Saving writes
 * PlayerPrefs and hands control to nextScreen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class OptionsMenu : AbstractScreen
{
    private ComboBox playerProfiles = new ComboBox();
    private string currentProfile;

    private GUIStyle playerProfileStyle = new GUIStyle();
    private GUIContent[] comboContent;

    private Rect comboShape = new Rect(0, 0, 100, 20);
    private TextBoxButton addProfile;
    private AbstractButton clearPrefs;

    private AbstractButton cancelButton;
    private AbstractButton saveButton;

    // Use this for initialization
    private void Start()
    {
        clearPrefs = ScriptableObject.CreateInstance<AbstractButton>();
        // Controls stack at half the screen width: the text box at y 30 and this button at y 60,
        // both 100 wide and 20 high.
        clearPrefs.Shape = new Rect(Screen.width / 2, 60, 100, 20);
        clearPrefs.Text = "Clear All Prefs";

        Rect newProfileTextBox = new Rect(Screen.width / 2, 30, 100, 20);
        addProfile = ScriptableObject.CreateInstance<TextBoxButton>();
        addProfile.Text = "Create Profile";
        addProfile.TextShape = newProfileTextBox;
        // Places the create button 1 pixel to the right of the text box, at the same height and 75
        // pixels wide.
        addProfile.Shape = new Rect(newProfileTextBox.x + newProfileTextBox.width + 1, newProfileTextBox.y, 75, newProfileTextBox.height);
        
        populateProfileComboBox();

        currentProfile = PlayerPrefs.GetString("CurrentProfile");

        cancelButton = ScriptableObject.CreateInstance<AbstractButton>();
        saveButton = ScriptableObject.CreateInstance<AbstractButton>();

        cancelButton.Shape = new Rect(0, Screen.height - 100, 100, 100);
        saveButton.Shape = new Rect(Screen.width - 100, Screen.height - 100, 100, 100);

        cancelButton.Text = "a";
        saveButton.Text = "Save";
    }

    private void Update()
    {

    }

    private void populateProfileComboBox()
    {
        string[] profiles = getProfiles();
        comboContent = new GUIContent[profiles.Length];
        for (int i = 0; i < profiles.Length; i++)
        {
            comboContent[i] = new GUIContent(profiles[i]);
        }
    }

    private string[] getProfiles()
    {
        // When the stored list is empty, a "default" profile is written first and the read is
        // repeated. This means the list is never empty afterwards, and "default" also becomes the
        // current profile.
        string[] PlayerProfiles = PlayerPrefsX.GetStringArray("PlayerProfiles");
        if (PlayerProfiles.Length == 0)
        {
            createProfile("default");
            return getProfiles();
        }

        return PlayerProfiles;
    }

    private void deleteProfile(string profileName)
    {
        
    }

    private void createProfile(string profileName)
    {
        // An empty name is ignored, and a name already in the list is not added again and does not
        // change the current profile.
        if (profileName != string.Empty)
        {

            string[] PlayerProfiles = PlayerPrefsX.GetStringArray("PlayerProfiles");
            List<string> ProfileList = new List<string>(PlayerProfiles);

            if (!ProfileList.Contains(profileName))
            {
                ProfileList.Add(profileName);
                PlayerPrefsX.SetStringArray("PlayerProfiles", ProfileList.ToArray());
                changeProfile(profileName);
            }
        }
    }

    private void changeProfile(string profileName)
    {
        currentProfile = profileName;
        PlayerPrefs.SetString("CurrentProfile", currentProfile);
    }

    private void OnGUI()
    {
        GUI.DrawTexture(FullScreen, background);
        int oldIndex = playerProfiles.GetSelectedItemIndex();
        int selectedItemIndex = playerProfiles.List(comboShape, currentProfile, comboContent, playerProfileStyle);

        // The combo box's selected index is compared with its value before drawing, so a profile
        // change is made only on the frame the selection changes.
        if (oldIndex != selectedItemIndex)
        {
            changeProfile(comboContent[selectedItemIndex].text);
        }

        if (addProfile.Draw())
        {
            createProfile(addProfile.TextBox);
            populateProfileComboBox();
        }

        if (clearPrefs.Draw())
        {
            // After everything is deleted, repopulating recreates "default" through getProfiles
            // and makes it current again.
            PlayerPrefs.DeleteAll();
            populateProfileComboBox();
        }

        if (saveButton.Draw())
        {
            // Pending PlayerPrefs changes are written out before control passes to nextScreen.
            PlayerPrefs.Save();
            MonoBehaviour screen = (MonoBehaviour) this.GetComponent(nextScreen);
            screen.enabled = true;
            this.CancelInvoke();
            this.enabled = false;
        }
    }
}
