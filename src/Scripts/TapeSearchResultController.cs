/*
 * Holds a fixed pool of row objects cloned from a template. Row 0 is a fixed NOT FOUND entry, and
 * rows 1 to n-1 show up to n-1 search results. Init re-reads the library folder and runs an empty
 * search. UpdateResults then shows either the matching rows or the NOT FOUND row alone.
 */
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;


public class TapeSearchResultController : MonoBehaviour
{
    public TapeSearchResultRow templateListObject;
    public TMP_Text resultInfo;
    public int listObjectPoolSize;

    private List<MediaFile> results;
    private List<TapeSearchResultRow> listObjectPool;
    private GameController gameController;
    private Properties props;
    private string tapeDir;
    private bool validDir;
    private string tapeFileExtension;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        tapeFileExtension = gameController.props.GetSupportedTapeFileFormat();

        // The scene's row replaces any inspector value and is deactivated, so only the clones
        // appear.
        templateListObject = FindObjectOfType<TapeSearchResultRow>();
        templateListObject.gameObject.SetActive(false);
        // Forces at least one row, because row 0 is always indexed.
        listObjectPoolSize = listObjectPoolSize > 0 ? listObjectPoolSize : 1;
        listObjectPool = new List<TapeSearchResultRow>(listObjectPoolSize);
        InitListObjectPool();
        Init();
    }

    public void Init()
    {
        tapeDir = props.GetMachineProp(Properties.SettingsPropName.TAPE_LIBRARY_FOLDER);
        validDir = Directory.Exists(tapeDir);
        results = new List<MediaFile>();
        resultInfo.text = "Results: " + results.Count;
        UpdateResults("");
    }

    /// <summary>
    /// Clones are parented under this object. Row 0's content is set once here and never changed by
    /// UpdateResults.
    /// </summary>
    private void InitListObjectPool()
    {

        for (int i = 0; i < listObjectPoolSize; i++)
        {
            TapeSearchResultRow instance = Instantiate<TapeSearchResultRow>(templateListObject, transform);
            instance.gameObject.SetActive(false);
            listObjectPool.Add(instance);
        }

        // First item is a "NOT FOUND" message
        listObjectPool[0].UpdateResultItem(new MediaFile()
            .WithFilename(MediaFileUtil.NOT_FOUND)
            .WithFileExtension(tapeFileExtension));
    }

    /// <summary>
    /// For example, with a pool of 5 and 2 results: row 0 is hidden, rows 1 and 2 show results[0]
    /// and results[1], and rows 3 and 4 are hidden. Results beyond pool size minus one are not
    /// shown, though resultInfo counts them all. An invalid folder skips Search, so resultInfo
    /// keeps its previous text.
    /// </summary>
    public void UpdateResults(string searchCriteria)
    {
        if (validDir)
        {
            Search(searchCriteria);
            if (results.Count > 0)
            {
                // Turn off "NOT FOUND" message if results
                listObjectPool[0].gameObject.SetActive(false);
                for (int i = 1; i < listObjectPoolSize; i++)
                {
                    if (results.Count >= i)
                    {
                        listObjectPool[i].gameObject.SetActive(true);
                        listObjectPool[i].UpdateResultItem(results[i-1]);
                    }
                    else
                    {
                        listObjectPool[i].gameObject.SetActive(false);
                    }
                }
                return;
            }
        }
        ClearResults();
    }

    /// <summary>
    /// Shows only the NOT FOUND row.
    /// </summary>
    private void ClearResults()
    {
        listObjectPool[0].gameObject.SetActive(true);
        for (int i = 1; i < listObjectPoolSize; i++)
        {
            listObjectPool[i].gameObject.SetActive(false);
        }
    }

    public void Search(string searchCriteria)
    {
        results = MediaFileUtil.Search(tapeDir, searchCriteria, tapeFileExtension);
        resultInfo.text = "Results: " + results.Count;
    }

}
