/*
 * Tracks which diskette image is mounted as drive 1, saves it in the machine properties and drives
 * the panel that shows it. Start restores the disk from the saved DISK1_* properties. Picking a
 * search row calls SetActiveDiskFile, Unselect clears the drive, and NewBlank followed by
 * CreateNewBlank copies a blank image into the library and mounts it. Each path rebuilds
 * mediaFile, writes it to props, tells NewFloppyController to relabel, attach or detach, and
 * switches the remove, new-blank and apply buttons to match.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;
using System;
using System.IO;

public class ActiveDisk : MonoBehaviour
{
    public TMP_Text title;
    public TMP_Text filename;
    public TMP_Text controlPortInfo;
    public GameObject controlPortSwitchButton;
    public MediaFile mediaFile;

    private GameController gameController;
    private Properties props;
    private DiskBrowser diskBrowser;
    private DiskSearchInputController diskSearchInputController;
    public GameObject activeFloppyName;
    public GameObject newBlank;
    public TMP_InputField newName;
    public GameObject removeButton;
    public GameObject applyButton;
    public GameObject newBlankButton;
    private NewFloppyController newFloppyController;


    /// <summary>
    /// InitActiveDiskData uses props and newFloppyController, so every lookup must finish before it
    /// runs.
    /// </summary>
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        diskBrowser = FindObjectOfType<DiskBrowser>();
        diskSearchInputController = FindObjectOfType<DiskSearchInputController>();
        newFloppyController = FindObjectOfType<NewFloppyController>();
        InitActiveDiskData();
    }

    public Boolean HasActiveDisk(){
      return MediaFileUtil.HasActiveDisk(mediaFile);
    }

    /// <summary>
    /// Does nothing while the diskette library folder is invalid. Otherwise it builds a fresh
    /// MediaFile from the chosen row's four fields, then updates the label, visibility and
    /// attachment before saving the disk to props.
    /// </summary>
    public void SetActiveDiskFile(MediaFile newActiveMediaFile) {
        if(diskSearchInputController.validDir) {
            mediaFile = new MediaFile()
                .WithName(newActiveMediaFile.name)
                .WithFilename(newActiveMediaFile.filename)
                .WithFileFullpath(newActiveMediaFile.fileFullpath)
                .WithFileExtension(newActiveMediaFile.fileExtension);

            UpdateUIFields(mediaFile);
            newFloppyController.UpdateFloppyLabel();
        
            newFloppyController.SetVisibility(HasActiveDisk());

            newFloppyController.AttachFloppy();
            UpdatePropsWithActiveDisk();

            removeButton.SetActive(HasActiveDisk());
            newBlankButton.SetActive(!HasActiveDisk());
            applyButton.SetActive(false);
            newBlank.SetActive(!HasActiveDisk());
        }

    }

    private void UpdateUIFields(MediaFile mediaFile) {
        activeFloppyName.SetActive(true);
        title.text = mediaFile.name;
        filename.text = mediaFile.filename;
    }

    /// <summary>
    /// Saves the current mediaFile into the four DISK1_* machine properties that InitActiveDiskData
    /// reads back on the next start.
    /// </summary>
    private void UpdatePropsWithActiveDisk() {
        props.SetMachineProp(Properties.PropName.DISK1_NAME, mediaFile.name);
        props.SetMachineProp(Properties.PropName.DISK1_FILE_NAME, mediaFile.filename);
        props.SetMachineProp(Properties.PropName.DISK1_FILE_FULLPATH, mediaFile.fileFullpath);
        props.SetMachineProp(Properties.PropName.DISK1_FILE_EXTENSION, mediaFile.fileExtension); 
    }

     /// <summary>
     /// Only DISK1_NAME decides whether a disk is restored: an empty or missing name shows NO_DISK
     /// even if the other DISK1_* values are set. The new-blank form always starts hidden.
     /// </summary>
     private void InitActiveDiskData() {
        String diskName = props.GetMachineProp(Properties.PropName.DISK1_NAME);
        if (!String.IsNullOrEmpty(diskName)){
          mediaFile = new MediaFile()
            .WithName(diskName)
            .WithFilename(props.GetMachineProp(Properties.PropName.DISK1_FILE_NAME))
            .WithFileFullpath(props.GetMachineProp(Properties.PropName.DISK1_FILE_FULLPATH))
            .WithFileExtension(props.GetMachineProp(Properties.PropName.DISK1_FILE_EXTENSION));
          
          UpdateUIFields(mediaFile);
          newFloppyController.UpdateFloppyLabel();
        }
        else {
            title.text = MediaFileUtil.NO_DISK;
            filename.text = "";
        }
        
        newFloppyController.SetVisibility(HasActiveDisk());
        removeButton.SetActive(HasActiveDisk());
        newBlankButton.SetActive(!HasActiveDisk());
        applyButton.SetActive(false);
        newBlank.SetActive(false);
    }

    /// <summary>
    /// The no-disk MediaFile is written to props as well, so the saved DISK1_* values match the
    /// empty drive.
    /// </summary>
    public void Unselect() {
      mediaFile = new MediaFile().NoDisk();
      UpdateUIFields(mediaFile);
      newFloppyController.UpdateFloppyLabel();
      newFloppyController.DetachFloppy();

      newFloppyController.SetVisibility(false);
      UpdatePropsWithActiveDisk();
      removeButton.SetActive(false);
      newBlankButton.SetActive(true);
      applyButton.SetActive(false);
      newBlank.SetActive(false);
    }

    /// <summary>
    /// Checks the typed name, then copies blank.d64 from StreamingAssets to the library folder as
    /// name plus extension. For example, " work " with a supported extension of ".d64" is trimmed
    /// and becomes work.d64. Any failure sets an info message and returns before mediaFile changes.
    /// </summary>
    public void CreateNewBlank() {
        gameController.SetInfoText("");
        String diskFolder = props.GetMachineProp(Properties.SettingsPropName.DISK_LIBRARY_FOLDER);
        String inputFilename = newName.text.Trim();
        String fileExt = props.GetSupportedDiskFileFormat();
        String diskFullPath = Path.Combine(diskFolder, inputFilename + fileExt);

        // A name needs at least one alphanumeric character, and a name whose file already exists
        // is refused.
        if (!StringUtil.ContainsAlphanumerics(inputFilename)) {
            gameController.SetInfoText("Valid name is required!");
            return;
        }
        else if (File.Exists(diskFullPath)) {
            gameController.SetInfoText("Name is already in use!");
            return;
        }

        String sourceFullPath = Path.Combine(Application.streamingAssetsPath, "blank.d64");
        try {
            File.Copy(sourceFullPath, diskFullPath);
        }
        catch (Exception e) {
            Debug.Log("Error while creating blank diskette: " + e);
            gameController.SetInfoText("Error. Unable to create blank diskette.");

            return;
        }
        // Checks again after the copy and reports a missing file the same way as a thrown copy
        // error.
        if (!File.Exists(diskFullPath)) {
            Debug.Log("New blank diskette doesn't exist!");
            gameController.SetInfoText("Error. Unable to create blank diskette.");
            return;
        }

        Debug.Log("New blank diskette created: " + diskFullPath);
        gameController.SetInfoText("New blank diskette created.");
        mediaFile = new MediaFile()
            .WithFilename(inputFilename + fileExt)
            .WithFileFullpath(diskFullPath)
            .WithFileExtension(fileExt);

        mediaFile.name = StringUtil.GenerateFormattedNameFromMediaFileFilename(mediaFile);
        
        // Props must be written before InitActiveDiskData, which rebuilds mediaFile and the labels
        // from them. The browser is reinitialised last so the new file can appear in its results.
        UpdatePropsWithActiveDisk();
        newBlank.SetActive(false);
        activeFloppyName.SetActive(true);
        applyButton.SetActive(false);
        newBlankButton.SetActive(false);
        InitActiveDiskData();
        newFloppyController.AttachFloppy();
        diskBrowser.InitDiskBrowserSearchPanels();
    }

    public void NewBlank() {
        newName.text = "";
        newBlank.SetActive(true);
        activeFloppyName.SetActive(false);
        applyButton.SetActive(true);
        newBlankButton.SetActive(false);
    }

    public void PointerEnter() {
      gameController.footerLogger.SetInfoText(mediaFile.filename);
    }

    /// <summary>
    /// Passes the same filename that PointerEnter set, so only that text is erased from the footer.
    /// </summary>
    public void PointerExit() {
      gameController.footerLogger.EraseInfoText(mediaFile.filename);
    }
}
