/*
 * Shows and hides the panel named Settings_Panel like the other side-menu panels, through its
 * CanvasGroup and the side menu's background click mask. Closing also clears the userInfoSettings
 * message, so it does not show the next time the panel opens.
 */
using TMPro;
using UnityEngine;

public class Settings : MonoBehaviour
{
    public TMP_Text userInfoSettings;
    private SideMenuMainController sideMenuMainController;
    private CanvasGroup browserPanelCanvasGroup;
    public bool panelOpen;
    public bool pointerOnSearchButton;


    void Start() {
        panelOpen = false;
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();        
        browserPanelCanvasGroup = GameObject.Find("Settings_Panel").GetComponent<CanvasGroup>();
        SetPanelActive(false);
    }

    public void TogglePanel() {
        SetPanelActive(!panelOpen);
    }

    public void SetPanelActive(bool active) {
        panelOpen = active;
        browserPanelCanvasGroup.alpha = active ? 1 : 0;
        browserPanelCanvasGroup.interactable = active;
        browserPanelCanvasGroup.blocksRaycasts = active;
        sideMenuMainController.SetBackgroundClickMask(active);
        if (!active) {
            userInfoSettings.SetText("", true);
        }
    }
}
