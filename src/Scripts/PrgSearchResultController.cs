/*
 * Lists PRG files matching a search, using a fixed pool of row objects cloned from one template
 * row. Row 0 of the pool holds the not-found entry and is shown only when there are no results or
 * the folder is invalid; rows 1 and up show the results in order. Init rereads the folder setting
 * and runs an empty search.
 */
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;

public class PrgSearchResultController : MonoBehaviour {
    public PrgSearchResultRow templateListObject;
    public TMP_Text resultInfo;
    public int listObjectPoolSize;
    private List<MediaFile> results;
    private List<PrgSearchResultRow> listObjectPool;
    private GameController gameController;
    private Properties props;
    private string prgDir;
    private bool validDir;
    private string fileExtension;

    void Start() {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        fileExtension = gameController.props.GetSupportedPrgFileFormat();
        // The template is found and hidden before any cloning, so the clones cannot be picked up
        // by this lookup.
        templateListObject = FindObjectOfType<PrgSearchResultRow>();
        templateListObject.gameObject.SetActive(false);
        // A size of zero or less becomes 1, which leaves only the not-found row, so results can
        // then never be shown.
        listObjectPoolSize = (listObjectPoolSize > 0 ? listObjectPoolSize : 1);
        listObjectPool = new List<PrgSearchResultRow>(listObjectPoolSize);
        InitListObjectPool();
        Init();
    }

    public void Init() {
        prgDir = props.GetMachineProp(Properties.SettingsPropName.PRG_LIBRARY_FOLDER);
        validDir = Directory.Exists(prgDir);
        results = new List<MediaFile>();
        resultInfo.text = "Results: " + results.Count;
        UpdateResults("");
    }

    private void InitListObjectPool() {
        for (int i=0; i < listObjectPoolSize; i++) {
            PrgSearchResultRow instantiated = Instantiate(templateListObject, gameObject.transform);
            instantiated.gameObject.SetActive(false);
            listObjectPool.Add(instantiated);
        }
        listObjectPool[0].UpdateResultItem(new MediaFile().WithFilename(MediaFileUtil.NOT_FOUND).WithFileExtension(fileExtension));
    }

    public void UpdateResults(string searchCriteria) {
        if (validDir) {
            Search(searchCriteria);
            if (results.Count > 0) {
                listObjectPool[0].gameObject.SetActive(false);
                // Row i shows results[i - 1], so a pool of 5 shows at most 4 results. With 7
                // results, rows 1 to 4 show the first four while the count text still reads 7;
                // with 2 results, rows 3 and 4 are hidden.
                for (int i = 1; i < listObjectPoolSize; i++) {
                    if (results.Count >= i) {
                        listObjectPool[i].gameObject.SetActive(true);
                        listObjectPool[i].UpdateResultItem(results[i - 1]);
                    } else {
                        listObjectPool[i].gameObject.SetActive(false);
                    }
                }
                return;
            }
        }
        // With an invalid folder no search runs, and the count text keeps its last value.
        ClearResults();
    }

    private void ClearResults() {
        listObjectPool[0].gameObject.SetActive(true);
        for (int i = 1; i < listObjectPoolSize; i++) {
            listObjectPool[i].gameObject.SetActive(false);
        }
    }

    public void Search(string searchCriteria) {
        results = MediaFileUtil.Search(prgDir, searchCriteria, fileExtension);
        resultInfo.text = "Results: " + results.Count;
    }
}
