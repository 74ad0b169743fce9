/*
 * Browses the cartridge library through a search box, a panel that opens and closes, a pooled list
 * of result rows and the row that mounts a cartridge. Opening the panel through
 * CartridgeBrowser.ToggleBrowser reinitialises CartSearchResultController and
 * CartSearchInputController from the CART_LIBRARY_FOLDER setting. CartSearchInputController.Search
 * passes the typed text to UpdateResults, which fills the pooled rows from MediaFileUtil.Search.
 * Clicking a filled row hands its MediaFile to ActiveCart.SetActiveCartFile, and row 0 of the pool
 * is a fixed placeholder shown only when nothing is listed.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;
using System;
using System.IO;
using System.Collections.Generic;

public class CartSearchInputController : MonoBehaviour
{
    public TMP_InputField inputField;
    public TMP_Text placeholder;

    private GameController gameController;

    private Properties props;
    private CartSearchResultController resultController;
    public string cartDir;
    public bool validDir;
    public string cartFileExtension;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        this.cartFileExtension = gameController.props.GetSupportedCartridgeFileFormat();
        props = gameController.props;
        resultController = FindObjectOfType<CartSearchResultController>();
        InitSearch();
    }

    /// <summary>
    /// Reads the folder setting again on each call, so a changed library folder takes effect the
    /// next time the panel opens. The placeholder text shows when the folder is invalid.
    /// </summary>
    public void InitSearch() {
        cartDir = props.GetMachineProp(Properties.SettingsPropName.CART_LIBRARY_FOLDER);
        validDir = Directory.Exists(cartDir);
        
        placeholder.text = validDir ? "SEARCH.." : "<Invalid Cartridge Library Folder>";
    }
    
    public void Search() {
      resultController.UpdateResults(inputField.text);
    }
}

public class CartridgeBrowser : MonoBehaviour
{
    GameController gameController;
    SideMenuMainController sideMenuMainController;
    CanvasGroup browserPanelCanvasGroup;
    CartSearchResultController cartSearchResultController;
    CartSearchInputController cartSearchInputController;
    public TMP_Text userInfo;

    public bool panelOpen;
    public bool pointerOnSearchButton;

    void Start()
    {
        panelOpen = false;
        gameController = FindObjectOfType<GameController>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        cartSearchResultController = FindObjectOfType<CartSearchResultController>();
        cartSearchInputController = FindObjectOfType<CartSearchInputController>();
        browserPanelCanvasGroup = GameObject.Find("Cartridge_Browser_Panel").GetComponent<CanvasGroup>();
        this.SetPanelActive(false);
    }

    public void InitCartBrowserSearchPanels() {
      cartSearchResultController.Init();
      cartSearchInputController.InitSearch();
    }

    /// <summary>
    /// Only opening refreshes the search panels; closing just hides them.
    /// </summary>
    public void ToggleBrowser()
    {
      if(!panelOpen) {
        InitCartBrowserSearchPanels();
      }
      this.SetPanelActive(!panelOpen);
    }

    /// <summary>
    /// Hiding works through the CanvasGroup alpha, interactable and raycast flags, so the panel
    /// object stays active. The side menu's background click mask follows the panel state, and
    /// closing clears the user info text.
    /// </summary>
    public void SetPanelActive(Boolean active) {
      panelOpen = active;
      browserPanelCanvasGroup.alpha = active ? 1f : 0f;
      browserPanelCanvasGroup.interactable = active;
      browserPanelCanvasGroup.blocksRaycasts = active;
      sideMenuMainController.SetBackgroundClickMask(active);
      if(!active) {
        userInfo.text = "";
      }
    }

    public void PointerEnterSearchButton() {
      pointerOnSearchButton = true;
      gameController.SetMouseLeftClickText("Search cartridges");
    }
    
    public void PointerExitSearchButton() {
      pointerOnSearchButton = false;
      gameController.EraseMouseLeftClickText("Search cartridges");
    }
    
}

public class CartSearchResultController : MonoBehaviour
{
    public CartSearchResultRow templateListObject;
    public TMP_Text resultInfo;
    public int listObjectPoolSize;
    private List<MediaFile> results;
    private List<CartSearchResultRow> listObjectPool;

    private GameController gameController;

    private Properties props;
    string cartDir;
    bool validDir;

    string fileExtension;

    /// <summary>
    /// The CartSearchResultRow found in the scene becomes the hidden template. The pool size is
    /// raised to at least 1 because row 0 is always used as the placeholder.
    /// </summary>
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        this.fileExtension = gameController.props.GetSupportedCartridgeFileFormat();

        templateListObject = FindObjectOfType<CartSearchResultRow>();
        templateListObject.gameObject.SetActive(false);

        listObjectPoolSize = listObjectPoolSize > 0 ? listObjectPoolSize : 1;
        listObjectPool = new List<CartSearchResultRow>(listObjectPoolSize);
        InitListObjectPool();

        this.Init();
    }

    /// <summary>
    /// Results start empty, so the count reads 0 and stays at 0 when the folder is missing;
    /// otherwise UpdateResults runs a search with empty criteria.
    /// </summary>
    public void Init() {
        cartDir = props.GetMachineProp(Properties.SettingsPropName.CART_LIBRARY_FOLDER);
        validDir = Directory.Exists(cartDir);

        results = new List<MediaFile>();
        resultInfo.text = "Results: " + results.Count;
        UpdateResults("");
    }

    /// <summary>
    /// Pool rows are parented to this object and start hidden.
    /// </summary>
    private void InitListObjectPool() {
      for(int i=0; i<listObjectPoolSize; i++) {
        CartSearchResultRow row = Instantiate<CartSearchResultRow>(templateListObject, transform);
        row.gameObject.SetActive(false);
        listObjectPool.Add(row);
      }
      
      // first search result is always size object = row size for guaranteed empty line
      listObjectPool[0].UpdateResultItem(new MediaFile().WithFilename(MediaFileUtil.NOT_FOUND).WithFileExtension(fileExtension));
    }

    /// <summary>
    /// Row i shows results[i-1], so a pool of N rows lists at most N-1 results, while the count
    /// text still shows the full total. For example, with a pool of 4 and 2 results, rows 1 and 2
    /// are filled and row 3 is hidden; with 7 results, only the first 3 appear. An invalid folder
    /// or an empty result falls through to ClearResults.
    /// </summary>
    public void UpdateResults(string searchCriteria) {
      if(validDir) {
        this.Search(searchCriteria);

        if(results.Count > 0) {
          //first search result is always size object = row size for guaranteed empty line
          listObjectPool[0].gameObject.SetActive(false);

          for (int i = 1; i < listObjectPoolSize; i++)
          {
            if(results.Count >= i) {
              listObjectPool[i].gameObject.SetActive(true);
              listObjectPool[i].UpdateResultItem(results[i-1]);
            }
            else {
              listObjectPool[i].gameObject.SetActive(false);
            }
          }
          return;
        }
      }
      
      ClearResults();
    }

    private void ClearResults() {
      //first search result is always size object = row size for guaranteed empty line
      listObjectPool[0].gameObject.SetActive(true);

      for (int i = 1; i < listObjectPoolSize; i++)
      {
        listObjectPool[i].gameObject.SetActive(false);
      }
    }

    public void Search(string searchCriteria) {
      results = MediaFileUtil.Search(cartDir, searchCriteria, fileExtension);
      resultInfo.text = "Results: " + results.Count;
    }
}

public class CartSearchResultRow : MonoBehaviour
{
  public MediaFile mediaFile;

  private GameController gameController;
  private ActiveCart activeCart;
    
  TMP_Text textField;
  void Start()
  {
    gameController = FindObjectOfType<GameController>();
    activeCart = FindObjectOfType<ActiveCart>();
    textField = GetComponent<TMP_Text>();
  }

  /// <summary>
  /// This can run before the row's own Start, because InitListObjectPool fills row 0 right after
  /// Instantiate, so the text component is fetched here again.
  /// </summary>
  public void UpdateResultItem(MediaFile rawMediaFile) {
    
    String formattedName = StringUtil.GenerateFormattedNameFromMediaFileFilename(rawMediaFile);
    mediaFile = new MediaFile()
      .WithName(formattedName)
      .WithFilename(rawMediaFile.filename)
      .WithFileFullpath(rawMediaFile.fileFullpath)
      .WithFileExtension(rawMediaFile.fileExtension);
    
    textField = GetComponent<TMP_Text>();
    textField.text = mediaFile.name;
  }

  /// <summary>
  /// Looks up ActiveCart at click time instead of using the reference cached in Start.
  /// </summary>
  public void PointerClick() {
    if(mediaFile.name != MediaFileUtil.NOT_FOUND) {
      activeCart = FindObjectOfType<ActiveCart>();
      activeCart.SetActiveCartFile(mediaFile);
    }
  }
}
