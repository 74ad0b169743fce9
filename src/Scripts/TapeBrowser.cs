/*
 * Shows and hides the tape browser panel by changing its CanvasGroup, leaving the GameObject
 * active. The search panels are refreshed each time it opens. Its panelOpen flag is read by
 * SideMenuMainController to decide on auto-hide and which panel to close.
 */
using UnityEngine;

public class TapeBrowser : MonoBehaviour
{

    private GameController gameController;
    private SideMenuMainController sideMenuMainController;
    private CanvasGroup browserPanelCanvasGroup;
    private TapeSearchResultController tapeSearchResultController;
    private TapeSearchInputController tapeSearchInputController;
    public bool panelOpen;
    public bool pointerOnSearchButton;


    void Start()
    {
        panelOpen = false;
        gameController = FindObjectOfType<GameController>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        tapeSearchResultController = FindObjectOfType<TapeSearchResultController>();
        tapeSearchInputController= FindObjectOfType<TapeSearchInputController>();
        // Needs an active object named Tape_Browser_Panel to exist at Start. GameObject.Find does
        // not return inactive objects.
        browserPanelCanvasGroup = GameObject.Find("Tape_Browser_Panel").GetComponent<CanvasGroup>();
        SetPanelActive(false);
    }

    public void InitTapeBrowserSearchPanels()
    {
        tapeSearchResultController.Init();
        tapeSearchInputController.InitSearch();
    }

    /// <summary>
    /// The refresh runs only when opening, and before showing, so a folder changed elsewhere is
    /// picked up by both search controllers.
    /// </summary>
    public void ToggleBrowser()
    {
        if(!panelOpen)
        {
            InitTapeBrowserSearchPanels();
        }
        SetPanelActive(!panelOpen);
    }

    /// <summary>
    /// Alpha 0 with no interaction and no raycasts hides the panel. The click mask is switched
    /// together with it.
    /// </summary>
    public void SetPanelActive(bool active)
    {
        panelOpen = active;
        browserPanelCanvasGroup.alpha = active ? 1 : 0;
        browserPanelCanvasGroup.interactable = active;
        browserPanelCanvasGroup.blocksRaycasts = active;
        sideMenuMainController.SetBackgroundClickMask(active);
    }

    public void PointerEnterSearchButton()
    {
        pointerOnSearchButton = true;
        gameController.SetMouseLeftClickText("Search tapes");
    }

    public void PointerExitSearchButton()
    {
        pointerOnSearchButton = false;
        gameController.EraseMouseLeftClickText("Search tapes");
    }
}
