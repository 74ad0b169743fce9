/*
 * Handles one row of the search result list. It stores a copy of a found file with a formatted
 * display name, shows that name, and on click passes the file to SelectedPRG unless its name is
 * the not-found marker.
 */
using TMPro;
using UnityEngine;

public class PrgSearchResultRow : MonoBehaviour {
    public MediaFile mediaFile;
    private GameController gameController;
    private SelectedPRG selectedPRG;
    private TMP_Text textField;


    void Start() {
        gameController = FindObjectOfType<GameController>();
        selectedPRG = FindObjectOfType<SelectedPRG>();
        textField = GetComponent<TMP_Text>();
    }

    public void UpdateResultItem(MediaFile rawMediaFile) {
        string generatedMediaFileName = StringUtil.GenerateFormattedNameFromMediaFileFilename(rawMediaFile);
        mediaFile = new MediaFile()
            .WithName(generatedMediaFileName)
            .WithFilename(rawMediaFile.filename)
            .WithFileFullpath(rawMediaFile.fileFullpath)
            .WithFileExtension(rawMediaFile.fileExtension);
        // The text component is fetched again here because the pool sets up row 0 right after
        // cloning, on an inactive object whose Start has not run yet.
        textField = GetComponent<TMP_Text>();
        textField.text = mediaFile.name;
    }

    public void PointerClick() {
        if (mediaFile.name != MediaFileUtil.NOT_FOUND) {
            selectedPRG = FindObjectOfType<SelectedPRG>();            
            selectedPRG.SetSelectedFile(mediaFile);
        }
    }
}
