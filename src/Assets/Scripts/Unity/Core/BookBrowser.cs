/*
 * Shows and hides the book browser panel by driving its CanvasGroup, and reports hover on the
 * search button to the game controller's left-click hint. Start finds the other controllers in the
 * scene and closes the panel, so the other methods depend on Start having run first. Every open or
 * close also switches the side menu's background click mask to match the panel.
 */
using UnityEngine;

public class BookBrowser : MonoBehaviour
{
    private GameController gameController;
    private SideMenuMainController sideMenuMainController;
    private CanvasGroup browserPanelCanvasGroup;
    private BookSearchResultController bookSearchResultController;
    private BookSearchInputController bookSearchInputController;
    /// <summary>
    /// Mirrors the panel's visibility, and ToggleBrowser flips it. Change visibility only through
    /// SetPanelActive so this flag stays in step.
    /// </summary>
    public bool panelOpen;
    public bool pointerOnSearchButton;

    void Start()
    {
        panelOpen = false;
        gameController = FindObjectOfType<GameController>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        bookSearchResultController = FindObjectOfType<BookSearchResultController>();
        bookSearchInputController = FindObjectOfType<BookSearchInputController>();
        browserPanelCanvasGroup = GameObject.Find("Book_Browser_Panel").GetComponent<CanvasGroup>();
        SetPanelActive(false);
    }

    /// <summary>
    /// Reinitialises both search controllers; the input side re-reads the library folder from the
    /// properties.
    /// </summary>
    public void InitBookBrowserSearchPanels() 
    {
        bookSearchResultController.Init();
        bookSearchInputController.InitSearch();
    }

    public void ToggleBrowser() 
    {
        SetPanelActive(!panelOpen);
    }

    public void SetPanelActive(bool active) 
    {
        panelOpen = active;
        // Alpha, interactable and blocksRaycasts are set together, so a hidden panel neither shows
        // nor catches clicks.
        browserPanelCanvasGroup.alpha = active ? 1 : 0;
        browserPanelCanvasGroup.interactable = active;
        browserPanelCanvasGroup.blocksRaycasts = active;
        sideMenuMainController.SetBackgroundClickMask(active);
    }

    public void PointerEnterSearchButton()
    {
        pointerOnSearchButton = true;
        // PointerExitSearchButton erases this exact string, so the two texts must stay identical.
        gameController.SetMouseLeftClickText("Search books and documents");
    }

    public void PointerExitSearchButton()
    {
        pointerOnSearchButton = false;
        gameController.EraseMouseLeftClickText("Search books and documents");
    }
}
