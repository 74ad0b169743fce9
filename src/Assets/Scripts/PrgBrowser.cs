/*
 * Opens and closes the PRG browser panel and prepares its parts. Opening through ToggleBrowser
 * first reruns the initialisation of the search results and the search input, so the library
 * folder setting is read again. SetPanelActive then shows the panel and reloads the selected file
 * from the stored properties. The search-button handlers set and erase a left-click hint.
 */
using UnityEngine;

public class PrgBrowser : MonoBehaviour
{
    private GameController gameController;
    private SelectedPRG selectedPRG;
    private SideMenuMainController sideMenuMainController;
    private CanvasGroup browserPanelCanvasGroup;
    private PrgSearchResultController prgSearchResultController;
    private PrgSearchInputController prgSearchInputController;
    public bool panelOpen;
    public bool pointerOnSearchButton;


    void Start() {
        panelOpen = false;
        gameController = FindObjectOfType<GameController>();
        selectedPRG = FindObjectOfType<SelectedPRG>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        prgSearchResultController = FindObjectOfType<PrgSearchResultController>();
        prgSearchInputController = FindObjectOfType<PrgSearchInputController>();
        browserPanelCanvasGroup = GameObject.Find("PRG_Browser_Panel").GetComponent<CanvasGroup>();
        SetPanelActive(false);
    }

    public void InitPrgBrowserSearchPanels() {
        prgSearchResultController.Init();
        prgSearchInputController.InitSearch();
    }

    public void ToggleBrowser() {
        // Initialisation runs only when opening, and before panelOpen flips.
        if (!panelOpen) {
            InitPrgBrowserSearchPanels();
        }
        SetPanelActive(!panelOpen);
    }

    public void SetPanelActive(bool active) {
        panelOpen = active;
        browserPanelCanvasGroup.alpha = active ? 1 : 0;
        browserPanelCanvasGroup.interactable = active;
        browserPanelCanvasGroup.blocksRaycasts = active;
        sideMenuMainController.SetBackgroundClickMask(active);
        // Start's initial hide takes the inactive branch, so the selection is reloaded here only
        // when the panel opens.
        if (active) {
            selectedPRG.InitSelectedPrgData();
        }
    }

    public void PointerEnterSearchButton() {
        pointerOnSearchButton = true;
        gameController.SetMouseLeftClickText("Search PRG-files");
    }

    public void PointerExitSearchButton() {
        pointerOnSearchButton = false;
        gameController.EraseMouseLeftClickText("Search PRG-files");
    }
}
