/*
 * Reads the book library folder from the machine properties and checks that it exists. The
 * placeholder text of the search field shows whether the folder is valid, and Search passes the
 * typed text to the result controller.
 */
using UnityEngine;
using TMPro;
using System.IO;

public class BookSearchInputController : MonoBehaviour
{
    private GameController gameController;
    private Properties props;
    public TMP_InputField inputField;
    public TMP_Text placeholder;
    private BookSearchResultController resultController;
    public string bookDir;
    public bool validDir;
    public string bookFileExtension;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        bookFileExtension = gameController.props.GetSupportedBookFileFormat();
        // InitSearch reads props, so props has to be cached before the call below.
        props = gameController.props;
        resultController = FindObjectOfType<BookSearchResultController>();
        InitSearch();
    }

    public void InitSearch()
    {
        
        // Also called from BookBrowser.InitBookBrowserSearchPanels, so bookDir and validDir are
        // refreshed on each call.
        bookDir = props.GetMachineProp(Properties.SettingsPropName.BOOK_LIBRARY_FOLDER);
    
        if (Directory.Exists(bookDir))
        {
            validDir = true;
            placeholder.text = "SEARCH..";
        } else 
        {
            validDir = false;
            placeholder.text = "<Invalid Book Library Folder>";
        } 
    }

    public void Search()
    {
        resultController.UpdateResults(inputField.text);
    }
}
