/*
 * Searches the diskette library. The input controller reads DISK_LIBRARY_FOLDER and forwards typed
 * text, the result controller fills a fixed pool of rows from MediaFileUtil.Search, and each row
 * mounts its diskette through ActiveDisk.SetActiveDiskFile when clicked. Row 0 of the pool is a
 * placeholder shown only when nothing is listed, and ActiveDisk checks this input controller's
 * validDir before mounting.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;
using System;
using System.IO;
using System.Collections.Generic;

public class DiskSearchInputController : MonoBehaviour
{
    public TMP_InputField inputField;
    public TMP_Text placeholder;

    private GameController gameController;

    private Properties props;
    private DiskSearchResultController resultController;
    public string diskDir;
    public bool validDir;
    public string diskFileExtension;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        this.diskFileExtension = gameController.props.GetSupportedDiskFileFormat();
        props = gameController.props;
        resultController = FindObjectOfType<DiskSearchResultController>();
        InitSearch();
    }

    /// <summary>
    /// DiskBrowser calls this again each time the panel opens, so the validity check and the
    /// placeholder follow the current folder setting.
    /// </summary>
    public void InitSearch() {
        diskDir = props.GetMachineProp(Properties.SettingsPropName.DISK_LIBRARY_FOLDER);
        validDir = Directory.Exists(diskDir);

        placeholder.text = validDir ? "SEARCH.." : "<Invalid Diskette Library Folder>";
    }
    
    public void Search() {
      resultController.UpdateResults(inputField.text);
    }
}

public class DiskSearchResultController : MonoBehaviour
{
    public DiskSearchResultRow templateListObject;
    public TMP_Text resultInfo;
    public int listObjectPoolSize;
    private List<MediaFile> results;
    private List<DiskSearchResultRow> listObjectPool;

    private GameController gameController;

    private Properties props;
    string diskDir;
    bool validDir;

    string diskFileExtension;

    /// <summary>
    /// The diskette row found in the scene becomes the hidden template. The pool size is raised to
    /// at least 1 because row 0 is always used as the placeholder.
    /// </summary>
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        this.diskFileExtension = gameController.props.GetSupportedDiskFileFormat();

        templateListObject = FindObjectOfType<DiskSearchResultRow>();
        templateListObject.gameObject.SetActive(false);

        listObjectPoolSize = listObjectPoolSize > 0 ? listObjectPoolSize : 1;
        listObjectPool = new List<DiskSearchResultRow>(listObjectPoolSize);
        InitListObjectPool();

        this.Init();
    }

    /// <summary>
    /// Resets the count to 0, which stays when the folder is missing; otherwise UpdateResults
    /// searches with empty criteria.
    /// </summary>
    public void Init() {
        diskDir = props.GetMachineProp(Properties.SettingsPropName.DISK_LIBRARY_FOLDER);
        validDir = Directory.Exists(diskDir);

        results = new List<MediaFile>();
        resultInfo.text = "Results: " + results.Count;
        UpdateResults("");
    }

    private void InitListObjectPool() {
        for(int i=0; i<listObjectPoolSize; i++) {
            DiskSearchResultRow row = Instantiate<DiskSearchResultRow>(templateListObject, transform);
            row.gameObject.SetActive(false);
            listObjectPool.Add(row);
        }
      
        // first search result is always size object = row size for guaranteed empty line
        listObjectPool[0].UpdateResultItem(new MediaFile().WithFilename(MediaFileUtil.NOT_FOUND).WithFileExtension(diskFileExtension));
    }

    /// <summary>
    /// Row i shows results[i-1], so N pool rows show at most N-1 results while the count text gives
    /// the full total. With a pool of 3 and 5 results, rows 1 and 2 show results[0] and results[1].
    /// An empty result or an invalid folder ends in ClearResults.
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
      results = MediaFileUtil.Search(diskDir, searchCriteria, diskFileExtension);
      resultInfo.text = "Results: " + results.Count;
    }
}

public class DiskSearchResultRow : MonoBehaviour
{
  public MediaFile mediaFile;

  private ActiveDisk activeDisk;
    
  TMP_Text textField;
  void Start()
  {
    activeDisk = FindObjectOfType<ActiveDisk>();
    textField = GetComponent<TMP_Text>();
  }

  /// <summary>
  /// This may run before the row's Start, because the pool fills row 0 right after Instantiate, so
  /// the text component is fetched here.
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
  /// A row whose name equals MediaFileUtil.NOT_FOUND is not mounted. ActiveDisk is looked up again
  /// at click time.
  /// </summary>
  public void PointerClick() {
    if(mediaFile.name != MediaFileUtil.NOT_FOUND) {
      activeDisk = FindObjectOfType<ActiveDisk>();
      activeDisk.SetActiveDiskFile(mediaFile);
    }
  }
}
