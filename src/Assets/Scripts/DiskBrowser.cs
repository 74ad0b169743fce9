/*
 * Opens and closes the diskette library panel and shows the hint for its search button. The panel
 * is hidden through its CanvasGroup alpha, interactable and raycast flags, and the side menu's
 * background click mask follows the panel state.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using System;

public class DiskBrowser : MonoBehaviour
{
    GameController gameController;
    SideMenuMainController sideMenuMainController;
    CanvasGroup browserPanelCanvasGroup;
    DiskSearchResultController diskSearchResultController;
    DiskSearchInputController diskSearchInputController;
    public bool panelOpen;
    public bool pointerOnSearchButton;

    void Start()
    {
        panelOpen = false;
        gameController = FindObjectOfType<GameController>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        diskSearchResultController = FindObjectOfType<DiskSearchResultController>();
        diskSearchInputController = FindObjectOfType<DiskSearchInputController>();
        browserPanelCanvasGroup = GameObject.Find("Disk_Browser_Panel").GetComponent<CanvasGroup>();
        this.SetPanelActive(false);
    }

    public void InitDiskBrowserSearchPanels() {
      diskSearchResultController.Init();
      diskSearchInputController.InitSearch();
    }

    /// <summary>
    /// Opening first reinitialises the result list and the search box so they read the current
    /// DISK_LIBRARY_FOLDER; closing only hides the panel.
    /// </summary>
    public void ToggleBrowser()
    {
      if(!panelOpen) {
        InitDiskBrowserSearchPanels();
      }
      this.SetPanelActive(!panelOpen);
    }

    public void SetPanelActive(Boolean active) {
      panelOpen = active;
      browserPanelCanvasGroup.alpha = active ? 1f : 0f;
      browserPanelCanvasGroup.interactable = active;
      browserPanelCanvasGroup.blocksRaycasts = active;
      sideMenuMainController.SetBackgroundClickMask(active);
    }

    public void PointerEnterSearchButton() {
      pointerOnSearchButton = true;
      gameController.SetMouseLeftClickText("Search floppies");
    }
    
    /// <summary>
    /// The same text is passed as on enter, so exactly that hint is erased.
    /// </summary>
    public void PointerExitSearchButton() {
      pointerOnSearchButton = false;
      gameController.EraseMouseLeftClickText("Search floppies");
    }
}
