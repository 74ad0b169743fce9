/*
 * Edits one library folder setting through a TMP input field. Start shows the stored path without
 * firing change events. Save stores the text only if it names an existing directory and then
 * re-initialises the search panels of the matching browser; otherwise it tints the text with
 * errorColor and leaves the property unchanged. Two buttons either pick a folder through the
 * folder picker, which saves right away, or open the system file explorer at the current path.
 */
using SFB;
using System.Diagnostics;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SettingsInputController : MonoBehaviour
{
    public TMP_InputField inputField;
    public Properties.SettingsPropName propName;

    private GameController gameController;
    private Properties props;
    private SideMenuMainController sideMenuMainController;
    private FloppyController floppyController;
    private DiskBrowser diskBrowser;
    private TapeBrowser tapeBrowser;
    private CartridgeBrowser cartBrowser;
    private PrgBrowser prgBrowser;
    private BookBrowser bookBrowser;
    private SetupEmulatorController setupEmulatorController;
    /// <summary>
    /// Taken from the text component in Start so that a later valid save can remove the error tint.
    /// </summary>
    private Color normalColor;
    private Color errorColor;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        floppyController = FindObjectOfType<FloppyController>();
        cartBrowser = FindObjectOfType<CartridgeBrowser>();
        diskBrowser = FindObjectOfType<DiskBrowser>();
        tapeBrowser = FindObjectOfType<TapeBrowser>();
        prgBrowser = FindObjectOfType<PrgBrowser>();
        bookBrowser = FindObjectOfType<BookBrowser>();
        setupEmulatorController = FindObjectOfType<SetupEmulatorController>();
        props = gameController.props;
        normalColor = inputField.textComponent.color;
        errorColor = new Color(0.9607843f, 0.476549f, 0.476549f, 0.6509804f);   // ~#F57A7A
        inputField.SetTextWithoutNotify(props.GetMachineProp(propName));
    }

    public void Save()
    {
        if (IsValidPath())
        {
            props.SetMachineProp(propName, inputField.text);
            // The browser is re-initialised only after the property is written, so it reads the
            // new folder.
            UpdateRelevantComponentOnSave();
            inputField.textComponent.color = normalColor;
        }
        else
        {
            inputField.textComponent.color = errorColor;
        }
    }

    private void UpdateRelevantComponentOnSave()
    {
        switch (propName)
        {
            case Properties.SettingsPropName.CART_LIBRARY_FOLDER:
                cartBrowser.InitCartBrowserSearchPanels();
                break;
            case Properties.SettingsPropName.DISK_LIBRARY_FOLDER:
                diskBrowser.InitDiskBrowserSearchPanels();
                break;
            case Properties.SettingsPropName.TAPE_LIBRARY_FOLDER:
                tapeBrowser.InitTapeBrowserSearchPanels();
                break;
            case Properties.SettingsPropName.PRG_LIBRARY_FOLDER:
                prgBrowser.InitPrgBrowserSearchPanels();
                break;
            case Properties.SettingsPropName.BOOK_LIBRARY_FOLDER:
                bookBrowser.InitBookBrowserSearchPanels();
                break;
        }
    }

    /// <summary>
    /// Only the five library folder settings can be valid; any other propName returns false, so
    /// Save never writes it, and empty text fails Directory.Exists.
    /// </summary>
    private bool IsValidPath()
    {
        bool isValid = false;
        switch (propName)
        {
            case Properties.SettingsPropName.CART_LIBRARY_FOLDER:
            case Properties.SettingsPropName.DISK_LIBRARY_FOLDER:
            case Properties.SettingsPropName.TAPE_LIBRARY_FOLDER:
            case Properties.SettingsPropName.PRG_LIBRARY_FOLDER:
            case Properties.SettingsPropName.BOOK_LIBRARY_FOLDER:
                isValid = Directory.Exists(inputField.text);
                break;

            default:
                break;
        }
        return isValid;
    }

    public void OpenFileExplorer()
    {
        // An empty field makes the picker start at the root of the current working directory's
        // drive; whatever the picker returns replaces the text and goes through the same
        // validation in Save.
        string initPath = inputField.text == "" ? System.IO.Path.GetPathRoot(Directory.GetCurrentDirectory()) : inputField.text;
        inputField.text = FolderPicker.PickFolder(initPath);
        Save();
    }

    // https://learn.microsoft.com/en-us/troubleshoot/windows-client/cannot-view-particular-folders-or-virtual-folders
    public void OpenPlainFileExplorer()
    {
        string initPath = inputField.text;
        // Explorer's /select switch opens the parent folder with this folder highlighted; when the
        // path does not exist, explorer starts with no arguments.
        string arguments = Directory.Exists(initPath) ? "/select,\"" + initPath + "\"" : "";
        ProcessStartInfo startInfo = new ProcessStartInfo()
        {
            Arguments = arguments,
            FileName = "explorer.exe"
        };

        Process.Start(startInfo);
    }
}
