/*
 * Displays one book search result as text and, when clicked, passes its entry to the SelectedBook
 * panel.
 */
using UnityEngine;

public class BookSearchResultRow : MonoBehaviour
{
    public MediaFile mediaFile;

    private GameController gameController;
    private SelectedBook selectedBook;
    private TMPro.TMP_Text textField;

    // Start is called before the first frame update
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        selectedBook = FindObjectOfType<SelectedBook>();
        textField = GetComponent<TMPro.TMP_Text>();
    }

    public void UpdateResultItem(MediaFile rawMediaFile)
    {
        // Get generic book name without file specific extra spaces and numbers.
        string bookName = StringUtil.GenerateFormattedNameFromMediaFileFilename(rawMediaFile);

        mediaFile = new MediaFile().WithName(bookName)
            .WithFilename(rawMediaFile.filename)
            .WithFileFullpath(rawMediaFile.fileFullpath)
            .WithFileExtension(rawMediaFile.fileExtension);

        // Fetched again here because pooled rows are filled while still inactive, before their
        // Start has run, so textField may still be unset.
        textField = GetComponent<TMPro.TMP_Text>();
        textField.text = mediaFile.name;
    }

    public void PointerClick()
    {
        // The "not found" placeholder row is not selectable. SelectedBook is looked up again at
        // click time rather than relying on the Start field.
        if (mediaFile.name != MediaFileUtil.NOT_FOUND)
        {
            selectedBook = FindObjectOfType<SelectedBook>();
            selectedBook.SetSelectedFile(mediaFile);
        }
    }
}
