/*
 * Keeps track of the one tape attached to the emulated machine and mirrors it in three places: the
 * panel's text and buttons, the cassette controller, and the TAPE1_* machine properties. At Start
 * it rebuilds the tape from those properties. SetActiveTapeFile (called when a search result row
 * is clicked), Unselect and CreateNewBlank change it, and each writes the result back through
 * UpdatePropsWithActiveTape. NewBlank only switches the panel into name entry. CreateNewBlank then
 * copies a blank template into the tape library folder and loads the copy through the same path
 * Start uses. After every change the remove, new-blank and apply buttons and the newBlank panel
 * are set as a group, so only actions that suit the current state are shown.
 */
using System.IO;
using TMPro;
using UnityEngine;

public class ActiveTape : MonoBehaviour
{
    public TMP_Text title;
    public TMP_InputField newName;
    public TMP_Text filename;
    public TMP_Text controlPortInfo;
    public GameObject controlPortSwitchButton;
    /// <summary>
    /// The active tape. MediaFileUtil.HasActiveTape judges from it whether a tape is present.
    /// Unselect replaces it with a NoTape instance rather than null.
    /// </summary>
    public MediaFile mediaFile;

    public GameObject activeTapeName;
    public GameObject newBlank;
    public GameObject removeButton;
    public GameObject applyButton;
    public GameObject newBlankButton;

    private GameController gameController;
    private Properties props;
    private TapeBrowser tapeBrowser;
    private TapeSearchInputController tapeSearchInputController;
    private CassetteTapeController cassetteTapeController;


    /// <summary>
    /// InitActiveTapeData runs last because it needs both props and cassetteTapeController to be
    /// found first.
    /// </summary>
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;

        tapeBrowser = FindObjectOfType<TapeBrowser>();
        tapeSearchInputController = FindObjectOfType<TapeSearchInputController>();
        cassetteTapeController = FindObjectOfType<CassetteTapeController>();

        InitActiveTapeData();
    }

    public bool HasActiveTape()
    {
        return MediaFileUtil.HasActiveTape(mediaFile);
    }

    /// <summary>
    /// Does nothing unless the tape library folder existed at the last InitSearch. The four fields
    /// are copied into a new MediaFile, so the active tape does not share the row's instance.
    /// </summary>
    public void SetActiveTapeFile(MediaFile newActiveMediaFile)
    {
        if (tapeSearchInputController.validDir)
        {
            mediaFile = new MediaFile()
                .WithName(newActiveMediaFile.name)
                .WithFilename(newActiveMediaFile.filename)
                .WithFileFullpath(newActiveMediaFile.fileFullpath)
                .WithFileExtension(newActiveMediaFile.fileExtension);
            UpdateUIFields(mediaFile);
            // The label is updated before visibility and attach, so the cassette shows the new
            // name once it appears.
            cassetteTapeController.UpdateTapeLabel();
            cassetteTapeController.SetVisibility(HasActiveTape());
            cassetteTapeController.AttachTape();
            // Writing the props lets InitActiveTapeData later rebuild the same tape from these
            // keys.
            UpdatePropsWithActiveTape();
            removeButton.SetActive(HasActiveTape());
            newBlankButton.SetActive(!HasActiveTape());
            applyButton.SetActive(false);
            newBlank.SetActive(!HasActiveTape());
        }
    }

    /// <summary>
    /// Re-shows activeTapeName, which NewBlank hides.
    /// </summary>
    void UpdateUIFields(MediaFile mediaFile)
    {
        activeTapeName.SetActive(true);
        title.text = mediaFile.name;
        filename.text = mediaFile.filename;
    }

    private void UpdatePropsWithActiveTape()
    {
        props.SetMachineProp(Properties.PropName.TAPE1_NAME, mediaFile.name);
        props.SetMachineProp(Properties.PropName.TAPE1_FILE_NAME, mediaFile.filename);
        props.SetMachineProp(Properties.PropName.TAPE1_FILE_FULLPATH, mediaFile.fileFullpath);
        props.SetMachineProp(Properties.PropName.TAPE1_FILE_EXTENSION, mediaFile.fileExtension);
    }


    /// <summary>
    /// A tape counts as stored only when TAPE1_NAME is non-empty. The other three props are read
    /// without checks. In the else branch mediaFile is left as it was, so the visibility lines
    /// below still judge by its existing value.
    /// </summary>
    private void InitActiveTapeData()
    {
        string activeTapeName = props.GetMachineProp(Properties.PropName.TAPE1_NAME);
        if (!string.IsNullOrEmpty(activeTapeName))
        {
            mediaFile = new MediaFile()
                .WithName(activeTapeName)
                .WithFilename(props.GetMachineProp(Properties.PropName.TAPE1_FILE_NAME))
                .WithFileFullpath(props.GetMachineProp(Properties.PropName.TAPE1_FILE_FULLPATH))
                .WithFileExtension(props.GetMachineProp(Properties.PropName.TAPE1_FILE_EXTENSION)); ;
            UpdateUIFields(mediaFile);
            cassetteTapeController.UpdateTapeLabel();
        }
        else
        {
            title.text = MediaFileUtil.NO_TAPE;
            filename.text = "";
        }
        cassetteTapeController.SetVisibility(HasActiveTape());
        removeButton.SetActive(HasActiveTape());
        newBlankButton.SetActive(!HasActiveTape());
        applyButton.SetActive(false);
        // Unlike SetActiveTapeFile, this always closes the name-entry panel.
        newBlank.SetActive(false);
    }

    /// <summary>
    /// Writes the NoTape fields into the TAPE1 props, so the cleared state replaces the stored
    /// tape. The tape is detached before the cassette is hidden.
    /// </summary>
    public void Unselect()
    {
        mediaFile = new MediaFile().NoTape();
        UpdateUIFields(mediaFile);
        cassetteTapeController.UpdateTapeLabel();
        cassetteTapeController.DetachTape();
        cassetteTapeController.SetVisibility(false);
        UpdatePropsWithActiveTape();
        removeButton.SetActive(false);
        newBlankButton.SetActive(true);
        applyButton.SetActive(false);
        newBlank.SetActive(false);
    }

    /// <summary>
    /// Builds the target path before validating the name, and appends the extension as is. For
    /// example, folder "/tapes", input " Game 1 " and an extension ".x" give "/tapes/Game 1.x". Any
    /// failure sets an info message and returns, leaving the current tape unchanged.
    /// </summary>
    public void CreateNewBlank()
    {
        gameController.SetInfoText("");
        string tapeLibFolder = props.GetMachineProp(Properties.SettingsPropName.TAPE_LIBRARY_FOLDER);
        string newFilename = newName.text.Trim();
        
        string tapeFileExtension = props.GetSupportedTapeFileFormat();

        string newFilenameFullpath = Path.Combine(tapeLibFolder, newFilename + tapeFileExtension);
        // Names with no letters or digits, including an empty or all-space input, are rejected.
        if (!StringUtil.ContainsAlphanumerics(newFilename))
        {
            gameController.SetInfoText("Valid name is required!");
            return;
        }
        // Refuses to reuse a name, so an existing tape is never replaced.
        if (File.Exists(newFilenameFullpath))
        {
            gameController.SetInfoText("Name is already in use!");
            return;
        }

        // Create new blank
        string existingBlankTapeFilenameFullpath = Path.Combine(Application.streamingAssetsPath, "blank.tap");
        try
        {
            // The same template file is copied whatever extension the new name received.
            File.Copy(existingBlankTapeFilenameFullpath, newFilenameFullpath);
        }
        catch (System.Exception e)
        {
            Debug.Log("Error while creating blank tape: " + e);
            gameController.SetInfoText("Error. Unable to create blank tape.");
            return;
        }
        // Checks again after the copy, so the new file is used only if it is actually on disk.
        if (!File.Exists(newFilenameFullpath))
        {
            Debug.Log("New blank tape doesn't exist!");
            gameController.SetInfoText("Error. Unable to create blank tape.");
            return;
        }

        Debug.Log("New blank tape created: " + newFilenameFullpath);
        gameController.SetInfoText("New blank tape created.");
        mediaFile = new MediaFile()
            .WithFilename(newFilename + tapeFileExtension)
            .WithFileFullpath(newFilenameFullpath)
            .WithFileExtension(tapeFileExtension);
        // The display name is derived from the filename after construction, the same way search
        // result rows derive theirs.
        mediaFile.name = StringUtil.GenerateFormattedNameFromMediaFileFilename(mediaFile);

        // Update props
        UpdatePropsWithActiveTape();
        newBlank.SetActive(false);
        activeTapeName.SetActive(true);
        applyButton.SetActive(false);
        newBlankButton.SetActive(false);

        // Reloads mediaFile, label, visibility and buttons from the props just written. The tape
        // browser is then re-initialised so the new file shows up in searches.
        InitActiveTapeData();
        tapeBrowser.InitTapeBrowserSearchPanels();
    }

    /// <summary>
    /// Only prepares the panel for name entry: the input is cleared and the name display is swapped
    /// for the input and apply button.
    /// </summary>
    public void NewBlank()
    {
        newName.text = "";
        newBlank.SetActive(true);
        activeTapeName.SetActive(false);
        applyButton.SetActive(true);
        newBlankButton.SetActive(false);
    }

    /// <summary>
    /// Shows the active tape's filename in the footer while hovered.
    /// </summary>
    public void PointerEnter()
    {
        gameController.footerLogger.SetInfoText(mediaFile.filename);
    }

    public void PointerExit()
    {
        // EraseInfoText receives the same filename that PointerEnter showed.
        gameController.footerLogger.EraseInfoText(mediaFile.filename);
    }

}
