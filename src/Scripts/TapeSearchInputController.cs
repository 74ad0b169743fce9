/*
 * Reads the tape library folder, records in validDir whether it exists, and passes typed text to
 * the result controller. ActiveTape reads validDir to refuse selection.
 */
using System.IO;
using TMPro;
using UnityEngine;

public class TapeSearchInputController : MonoBehaviour
{

    public TMP_InputField inputField;
    public TMP_Text placeholder;
    private GameController gameController;
    private Properties props;
    private TapeSearchResultController resultController;
    public string tapeDir;
    public bool validDir;
    public string tapeFileExtension;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        tapeFileExtension = gameController.props.GetSupportedTapeFileFormat();
        props = gameController.props;
        resultController = FindObjectOfType<TapeSearchResultController>();
        InitSearch();
    }

    /// <summary>
    /// validDir is refreshed only here, so a folder created later counts once this runs again.
    /// </summary>
    public void InitSearch()
    {
        tapeDir = props.GetMachineProp(Properties.SettingsPropName.TAPE_LIBRARY_FOLDER);
        validDir = Directory.Exists(tapeDir);
        placeholder.text = validDir ? "SEARCH.." : "<Invalid Tape Library Folder>"; 
    }

    public void Search()
    {
        resultController.UpdateResults(inputField.text);
    }
}
