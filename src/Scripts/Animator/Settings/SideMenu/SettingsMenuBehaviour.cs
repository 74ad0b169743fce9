/*
 * Side-menu button that keeps a selected flag and shows its highlight object only while selected.
 * Selecting it asks the scene's SettingsMenuMainController to close the open settings panel and
 * clear the other buttons, then gives this Button focus.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsMenuBehaviour : MonoBehaviour
{
    public GameObject settingsMenuButtonActive;
    public bool buttonSelected = false;

    private Button settingsMenuButton;
    private SettingsMenuMainController settingsMenuMainController;

    void Start()
    {
        settingsMenuButton = GetComponent<Button>();
        settingsMenuMainController = FindObjectOfType<SettingsMenuMainController>();
        settingsMenuButtonActive.SetActive(false);
    }

    public void ToggleButton()
    {
        SetButtonSelected(!buttonSelected);
    }

    public void SetButtonSelected(bool selected)
    {
        buttonSelected = selected;
        if (selected)
        {
            // Passes this object's name so the controller's deselect loop skips this button and
            // does not undo the selection just made.
            settingsMenuMainController.CloseActiveSettingsMenuPanel(name);
            settingsMenuButton.Select();
            if (settingsMenuButtonActive)
            {
                settingsMenuButtonActive.SetActive(selected);
            }
        }
        else
        {
            if (settingsMenuButtonActive)
            {
                settingsMenuButtonActive.SetActive(selected);
            }
        }
    }
}
