/*
 * Controls the side-menu panel found by the name Input_Settings_Panel. Start hides it, TogglePanel
 * flips it, and SetPanelActive shows or hides it through its CanvasGroup while raising or dropping
 * the side menu's background click mask. The search-button pointer handlers set and erase a
 * left-click hint on the game controller.
 */
using UnityEngine;

public class InputSettings : MonoBehaviour
{
    private GameController gameController;
    private SideMenuMainController sideMenuMainController;
    private CanvasGroup browserPanelCanvasGroup;
    public bool panelOpen;
    public bool pointerOnSearchButton;


    void Start() {
        panelOpen = false;
        gameController = FindObjectOfType<GameController>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        browserPanelCanvasGroup = GameObject.Find("Input_Settings_Panel").GetComponent<CanvasGroup>();
        SetPanelActive(false);
    }

    public void TogglePanel() {
        SetPanelActive(!panelOpen);
    }

    /// <summary>
    /// Alpha 0 alone would leave the hidden panel catching clicks, so interactable and
    /// blocksRaycasts follow the same flag.
    /// </summary>
    public void SetPanelActive(bool active) {
        panelOpen = active;
        browserPanelCanvasGroup.alpha = active ? 1 : 0;
        browserPanelCanvasGroup.interactable = active;
        browserPanelCanvasGroup.blocksRaycasts = active;
        sideMenuMainController.SetBackgroundClickMask(active);
    }

    public void PointerEnterSearchButton() {
        pointerOnSearchButton = true;
        gameController.SetMouseLeftClickText("Search TODO");
    }

    public void PointerExitSearchButton() {
        pointerOnSearchButton = false;
        gameController.EraseMouseLeftClickText("Search TODO");
    }
}
