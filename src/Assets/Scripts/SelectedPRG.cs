/*
 * Holds the one selected PRG file, shows its name and file name, and keeps it in the machine
 * properties under the PRG1 keys so it survives reopening the browser. Result rows call
 * SetSelectedFile, the remove button calls Unselect, and the browser calls InitSelectedPrgData to
 * reload from properties; each of these paths also sets whether the remove and load buttons are
 * shown. LoadSelectedPrgFile hands the file to the game controller's monitor client.
 */
using TMPro;
using UnityEngine;

public class SelectedPRG : MonoBehaviour {
    public TMP_Text title;
    public TMP_Text filename;
    public TMP_Text controlPortInfo;
    public GameObject controlPortSwitchButton;
    public MediaFile mediaFile;
    public GameObject removeButton;
    public TMP_Text userInfo;
    private GameController gameController;
    private Properties props;
    private PrgSearchInputController prgSearchInputController;
    private PrgInsertButton loadButton;


    void Start() {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        prgSearchInputController = FindObjectOfType<PrgSearchInputController>();
        loadButton = FindObjectOfType<PrgInsertButton>();
        // This runs after the lookups above, since it reads props and toggles the load button.
        InitSelectedPrgData();
    }

    public bool HasSelectedFile() {
        return MediaFileUtil.HasSelectedFile(mediaFile);
    }

    public void SetSelectedFile(MediaFile newActiveMediaFile) {
        // Selections are accepted only while the library folder is valid; otherwise the stored
        // file is kept, but the load button is still refreshed below.
        if (prgSearchInputController.validDir) {
            // The four fields are copied into a new MediaFile instead of keeping the row's object.
            mediaFile = new MediaFile()
                .WithName(newActiveMediaFile.name)
                .WithFilename(newActiveMediaFile.filename)
                .WithFileFullpath(newActiveMediaFile.fileFullpath)
                .WithFileExtension(newActiveMediaFile.fileExtension);
            UpdateUIFields(mediaFile);
            removeButton.SetActive(HasSelectedFile());
            UpdatePropsWithSelectedPrg();
            // With power on, any earlier message in userInfo is left as it was.
            if (!gameController.machineState.machinePowerOn) {
                userInfo.text = "PRG file can be loaded into RAM only when power is ON.";
            }            
        }
        // The load button needs both a selected file and power on.
        loadButton.gameObject.SetActive(HasSelectedFile() && gameController.machineState.machinePowerOn);
    }

    private void UpdateUIFields(MediaFile mediaFile) {
        title.text = mediaFile.name;
        filename.text = mediaFile.filename;
    }

    public void LoadSelectedPrgFile() {
        gameController.viceMonitorClient.AttachPrg(mediaFile);
    }

    private void UpdatePropsWithSelectedPrg() {
        props.SetMachineProp(Properties.PropName.PRG1_NAME, mediaFile.name);
        props.SetMachineProp(Properties.PropName.PRG1_FILE_NAME, mediaFile.filename);
        props.SetMachineProp(Properties.PropName.PRG1_FILE_FULLPATH, mediaFile.fileFullpath);
        props.SetMachineProp(Properties.PropName.PRG1_FILE_EXTENSION, mediaFile.fileExtension);
    }

    public void InitSelectedPrgData() {
        string selectedName = props.GetMachineProp(Properties.PropName.PRG1_NAME);
        // A stored name decides whether a selection exists; the other three keys are read without
        // checks.
        if (!string.IsNullOrEmpty(selectedName)) {
            mediaFile = new MediaFile()
                .WithName(selectedName)
                .WithFilename(props.GetMachineProp(Properties.PropName.PRG1_FILE_NAME))
                .WithFileFullpath(props.GetMachineProp(Properties.PropName.PRG1_FILE_FULLPATH))
                .WithFileExtension(props.GetMachineProp(Properties.PropName.PRG1_FILE_EXTENSION));
            UpdateUIFields(mediaFile);
        } else {
            title.text = MediaFileUtil.NO_FILE;
            filename.text = "";
        }
        loadButton.gameObject.SetActive(HasSelectedFile() && gameController.machineState.machinePowerOn);
        removeButton.SetActive(HasSelectedFile());
    }

    public void Unselect() {
        // Writing the cleared file back to the properties replaces the earlier selection there.
        mediaFile = new MediaFile().NoFile();
        UpdateUIFields(mediaFile);
        UpdatePropsWithSelectedPrg();
        removeButton.SetActive(false);
        loadButton.gameObject.SetActive(false);
        userInfo.text = "";
    }

    public void PointerEnter() {
        gameController.footerLogger.SetInfoText(mediaFile.filename);
    }

    public void PointerExit() {
        gameController.footerLogger.EraseInfoText(mediaFile.filename);
    }
}
