/*
 * Lists the book files found in the configured book library folder, using a fixed pool of row
 * objects cloned from one template row. Slot 0 of the pool is the "not found" row, and slots from
 * 1 upward show results in order, so a pool of N rows shows at most N-1 books. Start builds the
 * pool and then calls Init, which reads the folder setting and runs an empty search. After that,
 * UpdateResults can be called with new search text.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class BookSearchResultController : MonoBehaviour
{
    public BookSearchResultRow templateListObject;
    public TMPro.TMP_Text resultInfo;
    public int listObjectPoolSize;

    private List<MediaFile> results;
    private List<BookSearchResultRow> listObjectPool;

    private GameController gameController;
    private Properties props;
    private string bookDir;
    private bool validDir;
    private string bookFileExtension;

    // Start is called before the first frame update
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        bookFileExtension = gameController.props.GetSupportedBookFileFormat();

        // The inspector value is replaced by the first BookSearchResultRow found in the scene,
        // which is hidden and then used as the clone source.
        templateListObject = FindObjectOfType<BookSearchResultRow>();
        templateListObject.gameObject.SetActive(false);

        // Zero or negative sizes become 1. With one slot only the "not found" row exists and no
        // result is ever shown, though the count label still updates.
        listObjectPoolSize = listObjectPoolSize > 0 ? listObjectPoolSize : 1;
        listObjectPool = new List<BookSearchResultRow>(listObjectPoolSize);

        InitListObjectPool();

        Init();
    }

    public void Init()
    {
        // Init can be called again after the folder setting changes; validDir is rechecked each
        // time and gates all searching in UpdateResults.
        bookDir = props.GetMachineProp(Properties.SettingsPropName.BOOK_LIBRARY_FOLDER);
        validDir = Directory.Exists(bookDir);
        results = new List<MediaFile>();
        resultInfo.text = "Results: " + results.Count;
        UpdateResults("");
    }

    private void InitListObjectPool()
    {
        for (int i = 0; i < listObjectPoolSize; i++)
        {
            BookSearchResultRow listObjectInstance = Instantiate(templateListObject, transform);
            listObjectInstance.gameObject.SetActive(false); // Set them inactive initially.
            listObjectPool.Add(listObjectInstance);
        }

        // Create an object for "No result".
        listObjectPool[0].UpdateResultItem(new MediaFile().WithFilename(MediaFileUtil.NOT_FOUND).WithFileExtension(bookFileExtension));
    }

    public void UpdateResults(string searchCriteria)
    {
        if (validDir)
        {
            Search(searchCriteria);
            if (results.Count > 0)
            {
                listObjectPool[0].gameObject.SetActive(false);
                for (int i = 1; i < listObjectPoolSize; i++)
                {
                    // Slot i shows results[i - 1]. For example, with a pool of 5 and 2 results,
                    // slots 1 and 2 show results 0 and 1 and slots 3 and 4 are hidden. Results
                    // beyond the last slot are not shown.
                    if (results.Count >= i)
                    {
                        listObjectPool[i].gameObject.SetActive(true);
                        listObjectPool[i].UpdateResultItem(results[i - 1]);
                    }
                    else
                    {
                        listObjectPool[i].gameObject.SetActive(false);
                    }
                }
                return;
            }
        }
        // Reached when the folder is missing or the search found nothing. With a missing folder
        // Search is not called, so resultInfo keeps its previous count.
        ClearResults();
    }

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
        results = MediaFileUtil.Search(bookDir, searchCriteria, bookFileExtension);
        resultInfo.text = "Results: " + results.Count;
    }
}
