/*
 * Shows and hides the game controller setup panel by switching its CanvasGroup between fully
 * visible, interactive and raycast-blocking, and fully hidden. It keeps the side menu's background
 * click mask in step with the panel. It also sets and clears the footer left-click hover text for
 * the panel's search button.
 */
using UnityEngine;

public class GameControllerSetup : MonoBehaviour
{

    private GameController gameController;
    private SideMenuMainController sideMenuMainController;
    private CanvasGroup browserPanelCanvasGroup;
    public bool panelOpen;
    public bool pointerOnSearchButton;

    private void Start()
    {
        panelOpen = false;
        gameController = FindObjectOfType<GameController>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        // GameObject.Find only sees active objects, so the panel must be active at Start; after
        // that it is hidden through the CanvasGroup, not through SetActive.
        browserPanelCanvasGroup = GameObject.Find("Game_Controller_Setup_Panel").GetComponent<CanvasGroup>();
        SetPanelActive(false);
    }

    public void TogglePanel()
    {
        SetPanelActive(!panelOpen);
    }

    public void SetPanelActive(bool active)
    {
        panelOpen = active;
        browserPanelCanvasGroup.alpha = active ? 1f : 0f;
        browserPanelCanvasGroup.interactable = active;
        browserPanelCanvasGroup.blocksRaycasts = active;
        sideMenuMainController.SetBackgroundClickMask(active);
    }

    public void PointerEnterSearchButton()
    {
        pointerOnSearchButton = true;
        gameController.SetMouseLeftClickText("Search TODO");
    }
    public void PointerExitSearchButton()
    {
        pointerOnSearchButton = false;
        gameController.EraseMouseLeftClickText("Search TODO");
    }
}
