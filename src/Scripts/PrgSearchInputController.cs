/*
 * Reads the PRG library folder from the machine properties, records in validDir whether it exists,
 * shows a placeholder that says so, and on Search passes the input text to the result controller.
 * SelectedPRG reads validDir before accepting a selection, and PrgBrowser reruns InitSearch when
 * it opens, so a changed folder setting is picked up.
 */
using System.IO;
using TMPro;
using UnityEngine;

public class PrgSearchInputController : MonoBehaviour {
    public TMP_InputField inputField;
    public TMP_Text placeholder;
    private GameController gameController;
    private Properties props;
    private PrgSearchResultController resultController;
    public string prgDir;
    public bool validDir;
    public string prgFileExtension;

    void Start() {
        gameController = FindObjectOfType<GameController>();
        prgFileExtension = gameController.props.GetSupportedPrgFileFormat();
        props = gameController.props;
        resultController = FindObjectOfType<PrgSearchResultController>();
        InitSearch();
    }

    public void InitSearch() {
        prgDir = props.GetMachineProp(Properties.SettingsPropName.PRG_LIBRARY_FOLDER);
        validDir = Directory.Exists(prgDir);
        placeholder.text = (validDir ? "SEARCH.." : "<Invalid PRG Library Folder>");
    }

    public void Search() {
        resultController.UpdateResults(inputField.text);
    }
}
