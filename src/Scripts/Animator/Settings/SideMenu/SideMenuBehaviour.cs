/*
 * A side menu button with a selected flag and a highlight object. Selecting it asks
 * SideMenuMainController to close other side panels, passing this object's name. Deselecting moves
 * UI focus to the SideMenu_Unselect button and, on a real change from selected, calls PointerExit.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Diagnostics;

public class SideMenuBehaviour : MonoBehaviour
{
    private Button sideMenuButton;
    private SideMenuMainController sideMenuMainController;
    public GameObject sideMenuButtonActive;
    public Button sideMenuButtonUnselect;
    public bool buttonSelected = false;

    void Start()
    {
        sideMenuButton = GetComponent<Button>();
        // Overwrites any inspector assignment with the button found by this exact name.
        sideMenuButtonUnselect = GameObject.Find("SideMenu_Unselect").GetComponent<Button>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        sideMenuButtonActive.SetActive(false);
    }

    public void ToggleButton()
    {
        SetButtonSelected(!buttonSelected);
    }

    public void SetButtonSelected(bool selected)
    {
        bool oldSelected = buttonSelected;
        buttonSelected = selected;
        if (selected)
        {
            sideMenuMainController.CloseActiveSideMenuPanel(name);
            sideMenuButton.Select();
            if (sideMenuButtonActive)
            {
                sideMenuButtonActive.SetActive(selected);
            }
        }
        else
        {
            if (sideMenuButtonActive)
            {
                sideMenuButtonActive.SetActive(selected);
            }

            if (sideMenuButtonUnselect)
            {
                // Moving the selection to the unselect button takes focus off this button so that
                // its selected look clears.
                sideMenuButtonUnselect.Select();
            }

            // PointerExit fires only on a change from selected to unselected, so repeated
            // deselects do not call it again.
            if (oldSelected && !selected)
            {
                sideMenuMainController.PointerExit();
            }
        }
    }

    public void OpenHelpInBrowser()
    {
        // Opens the manual page with the system's default handler for web addresses.
        System.Diagnostics.Process.Start("https://manual.example/breadbox/index.php?title=Manual");
    }

}
