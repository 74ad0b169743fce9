/*
 * Opens and closes the computer setup panel by toggling its CanvasGroup alpha, interactable and
 * raycast flags. It keeps panelOpen and the side menu's background click mask in step with the
 * panel.
 */
using UnityEngine;

public class ComputerSetup : MonoBehaviour
{
    GameController gameController;
    SideMenuMainController sideMenuMainController;
    CanvasGroup browserPanelCanvasGroup;

    public bool panelOpen;
    public bool pointerOnSearchButton;

    /// <summary>
    /// The panel starts hidden once the scene objects are found.
    /// </summary>
    void Start()
    {
        panelOpen = false;
        gameController = FindObjectOfType<GameController>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        browserPanelCanvasGroup = GameObject.Find("Computer_Setup_Panel").GetComponent<CanvasGroup>();
        this.SetPanelActive(false);
    }

    /// <summary>
    /// Unlike the browsers, nothing in the panel is reinitialised on opening.
    /// </summary>
    public void TogglePanel()
    {
      this.SetPanelActive(!panelOpen);
    }

    public void SetPanelActive(bool active) {
      panelOpen = active;
      browserPanelCanvasGroup.alpha = active ? 1f : 0f;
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
