/*
 * Displays one search result as a formatted name and, when clicked, makes it the active tape. The
 * NOT FOUND row is ignored.
 */
using TMPro;
using UnityEngine;

public class TapeSearchResultRow : MonoBehaviour
{
    GameController gameController;
    ActiveTape activeTape;

    public MediaFile mediaFile;
    TMP_Text textField;

    
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        activeTape = FindObjectOfType<ActiveTape>();
        textField = GetComponent<TMP_Text>();
    }

    /// <summary>
    /// The component is fetched again here because the pool calls this right after Instantiate,
    /// before this row's Start has run.
    /// </summary>
    public void UpdateResultItem(MediaFile rawMediaFile)
    {
        string formattedName = StringUtil.GenerateFormattedNameFromMediaFileFilename(rawMediaFile);
        mediaFile = new MediaFile()
            .WithName(formattedName)
            .WithFilename(rawMediaFile.filename)
            .WithFileFullpath(rawMediaFile.fileFullpath)
            .WithFileExtension(rawMediaFile.fileExtension);

        textField = GetComponent<TMP_Text>();
        textField.text = mediaFile.name;
    }

    public void PointerClick()
    {
        // ActiveTape is looked up again at click time rather than relying on Start.
        if (mediaFile.name != MediaFileUtil.NOT_FOUND)
        {
            activeTape = FindObjectOfType<ActiveTape>();
            activeTape.SetActiveTapeFile(mediaFile);
        }
    }

}
