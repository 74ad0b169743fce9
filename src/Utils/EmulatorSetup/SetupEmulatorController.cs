/*
 * Downloads the emulator release zip, unpacks it under the chosen install folder, and stores the
 * resulting home folder, install folder and version in the properties. InstallVice validates or
 * creates the folder, then Install starts the Download coroutine and a background task that waits
 * for it. The result is handed to Dispatcher.Instance.Invoke, which either reports the failure or
 * calls RunUnpackTask. RunUnpackTask extracts the zip on another task, writes the properties
 * through SetupVice, deletes the zip and reports the outcome. The bool flags are the only link
 * between the coroutine, the tasks and the UI steps.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using TMPro;

public class SetupEmulatorController : MonoBehaviour
{

    /// <summary>
    /// The zip name and the download URL both carry the latest version from Properties, so
    /// ParseVicePathAndVersion can read that version back out of the downloaded file name.
    /// </summary>
    private static readonly string VICE_IOI_ZIP = string.Format("VICE_IOI-{0}-win64.zip", Properties.LATEST_VICE_IOI_VERSION);
    private static readonly string VICE_IOI_RELEASE_URL = string.Format("https://github.com/daldefen/vice-ioi/releases/download/v{0}/VICE_IOI-{0}-win64.zip", Properties.LATEST_VICE_IOI_VERSION);

    public TMP_InputField viceInstallPathInputField;
    private Color normalColor;
    private Color errorColor;
    public Text toInstallText;
    public Text installInfo;
    public Text installError;

    private MainController mainController;
    private Properties props;
    private MainSetupController mainSetupController;
    private SetupEmulatorTabController setupEmulatorTabController;
    private CanvasGroup canvasGroup;

    // defaults for install path and version
    private string installPath;           // Breadbox defaults to C:\opt\Breadbox Emulators\VICE
    /// <summary>
    /// This is installPath plus the zip name without its extension; it is set by
    /// ParseVicePathAndVersion before extraction.
    /// </summary>
    private string realInstallPath;       // ioi zip file defines the folder
    private string viceVersion;

    // variables to control threading behaviours
    private bool downloadSuccessful;
    /// <summary>
    /// InstallVice resets both success flags, and SetupVice writes properties only when both are
    /// true.
    /// </summary>
    private bool unpackSuccessful;
    /// <summary>
    /// downloadRunning is cleared by Download when the request ends, whatever the result, and the
    /// waiting task in Install spins on it; unpackRunning keeps UnpackTextAnim cycling.
    /// </summary>
    private bool downloadRunning;
    private bool unpackRunning;

    // ioi zip file path after download
    private string downloadedZipFilePath;

    void Start()
    {
        mainController = FindObjectOfType<MainController>();
        props = mainController.props;
        mainSetupController = FindObjectOfType<MainSetupController>();
        setupEmulatorTabController = FindObjectOfType<SetupEmulatorTabController>();

        canvasGroup = GetComponent<CanvasGroup>();
        CanvasTools.SetCanvasGroupActive(canvasGroup, false);

        // set the current install path to the gui or use the default for Breadbox
        installPath = props.GetProp(Properties.BreadboxPropName.VICE_INSTALL_DIR);
        // A stored but empty property counts as unset, so the default folder is used.
        if (string.IsNullOrEmpty(installPath))
        {
            installPath = @"C:\opt\Breadbox Emulators\VICE";
        }
        viceInstallPathInputField.SetTextWithoutNotify(installPath);

        normalColor = viceInstallPathInputField.textComponent.color;
        errorColor = new Color(0.9607843f, 0.476549f, 0.476549f, 0.6509804f);

        SetInstallPath(installPath);
        SetVersionUpdateOrInstallTexts();
    }

    private void SetVersionUpdateOrInstallTexts()
    {
        if (props.IsNewViceVersionAvailable())
        {
            toInstallText.text = "To update VICE IOI click INSTALL.";
        } else
        {
            toInstallText.text = "To install VICE IOI click INSTALL.";
        }
        viceInstallPathInputField.ActivateInputField();
    }

    public void OpenEmulatorSetup()
    {
        CanvasTools.SetCanvasGroupActive(canvasGroup, true);
        setupEmulatorTabController.SelectSetupEmulatorTab();
        SetVersionUpdateOrInstallTexts();
        // Clears any error left from an earlier attempt when the dialog is reopened.
        installError.text = "";
    }

    public void CloseEmulatorSetup()
    {
        CanvasTools.SetCanvasGroupActive(canvasGroup, false);
        setupEmulatorTabController.SelectSetupEmulatorTab();
        viceInstallPathInputField.ActivateInputField();
    }

    // just update the install path when requested
    public void SetInstallPath(string path)
    {
        installPath = path;
        installError.text = "";
    }

    public void InstallVice()
    {
        // set start state
        downloadSuccessful = false;
        unpackSuccessful = false;

        // action start
        installPath = viceInstallPathInputField.text;
        viceInstallPathInputField.DeactivateInputField();
        Debug.Log("Using installPath: " + installPath);
        // The path comes from the input field text at click time, not from the last SetInstallPath
        // call; nothing is downloaded unless the folder passes validation or is created.
        if (ValidateOrCreateDirectory())
        {
            Install();
        } 
    }

    // if directory does not exist, create with some validation
    private bool ValidateOrCreateDirectory()
    {
        // The path needs a drive letter, a colon, a backslash and at least one more character:
        // D:\Emu passes, while D:\, relative paths and UNC paths such as \\server\share fail.
        if (!Regex.IsMatch(installPath, @"^[A-Za-z][:][\\].+"))
        {
            Debug.Log("Drive letter must be specified.");
            installError.text = "Path must be a full path with a drive letter. Please verify the path.";
            return false;
        }
        if (Directory.Exists(installPath))
        {
            Debug.Log("Emulator install directory exists, OK.");
            return true;
        } else
        {
            try
            {
                // CreateDirectory also makes any missing parent folders; a failure such as denied
                // access ends up in the catch.
                Directory.CreateDirectory(installPath);
                Debug.Log("Emulator install directory created, OK.");
                return true;
            } catch (Exception ex)
            {
                Debug.Log("Failed to create emulator install directory. " + ex);
                // Paths containing Program Files get a hint to choose another folder; any other
                // failure gets the generic message.
                if (installPath.Contains("Program Files"))
                {
                    installError.text = "Please use some other dir than 'Program Files' in path.";
                } else
                {
                    installError.text = "Unable to detect or create install path. Please verify the path.";
                }
                return false;
            }
        }
    }

    private void Install()
    {
        // Hides the Install button and disables the exit button during the run; the
        // failed-download branch and both unpack results end in SetInstallationDone, which
        // restores them.
        setupEmulatorTabController.SetInstallationRunningState();

        toInstallText.text = "Installing VICE IOI, please wait a minute.";
        downloadRunning = true;
        installInfo.text = "> downloading..";
        // The coroutine runs on Unity's frame loop; it sets downloadSuccessful on success and
        // clears downloadRunning when the request ends.
        StartCoroutine(Download(VICE_IOI_RELEASE_URL));

        Task.Run(async () =>
        {
            // wait for task to complete before checking the results
            await Task.Run(() => {
                Debug.Log("start download");
                // Spins on a pool thread until Download clears downloadRunning, so the success
                // check below never runs before the request has ended.
                while (downloadRunning)
                {

                }
                Debug.Log("download run done");
                return;
            });
           
            // The follow-up changes Text components and starts a coroutine, so it goes through
            // Dispatcher.Instance.Invoke instead of being done directly in the task.
            Dispatcher.Instance.Invoke(() => {
                
                if (downloadSuccessful)
                {
                    installInfo.text = "> downloading...";
                    RunUnpackTask();
                } else
                {
                    toInstallText.text = "VICE IOI download failed.";
                    // Download sets a specific message on failure; this generic one is only a
                    // fallback for when the text is empty.
                    if (installInfo.text == "") // specific error text not set
                    {
                        installInfo.text = "Verify your internet connection and try again.";
                    }
                    setupEmulatorTabController.SetInstallationDone();
                } 
            });
        });
    }
    private void RunUnpackTask()
    {
        // Must run before extraction because it sets realInstallPath and viceVersion from the zip
        // name.
        ParseVicePathAndVersion(downloadedZipFilePath);
        unpackRunning = true;
        StartCoroutine(UnpackTextAnim("> downloading...unpacking"));
        Task.Run(async () =>
        {
            // wait for task to complete before checking the results
            await Task.Run(() =>
            {
                // Extraction runs on a pool thread, so the frame loop, and with it the dots
                // animation, keeps going meanwhile.
                unpackSuccessful = FileUtil.ExtractZipFile(downloadedZipFilePath, realInstallPath);
            });

            Dispatcher.Instance.Invoke(() => {
                // Clearing this flag is what ends UnpackTextAnim; its loop and its guarded writes
                // both check the flag, so no further dots overwrite the text set next.
                unpackRunning = false;
                StopCoroutine(UnpackTextAnim("> downloading...unpacking"));
                installInfo.text = "> downloading...unpacking...";
                Debug.Log("UNPACK DONE! and VICE version is " + viceVersion);
                installInfo.text = "> downloading...unpacking...setting up...";
                // SetupVice writes properties only if both steps succeeded, and the zip is deleted
                // whatever the outcome.
                SetupVice();
                CleanTempFiles();

                if (unpackSuccessful)
                {
                    toInstallText.text = "VICE IOI installed.";
                    installInfo.text = "";
                    mainSetupController.UpdateViceVersionUiElements();
                    setupEmulatorTabController.SetInstallationDone();
                }
                else
                {
                    toInstallText.text = "VICE IOI install failed.";
                    installInfo.text = "Try reboot and a different install path.";
                    setupEmulatorTabController.SetInstallationDone();
                }

            });
        });
    }

    IEnumerator Download(string url)
    {
        // The zip is written straight to a file in persistentDataPath, and removeFileOnAbort
        // deletes it if the request is aborted.
        downloadedZipFilePath = Path.Combine(Application.persistentDataPath, VICE_IOI_ZIP);
        using (UnityWebRequest uwr = UnityWebRequest.Get(url))
        {
            // The timeout is in seconds, so a request still running after two minutes fails.
            uwr.timeout = 120;
            uwr.downloadHandler = new DownloadHandlerFile(downloadedZipFilePath) { removeFileOnAbort = true };
            yield return uwr.SendWebRequest();
            if (uwr.result != UnityWebRequest.Result.Success)
            {
                // An error mentioning 404 means the release file was not found and is reported as
                // the site not responding; any other error points the user at their connection.
                if (uwr.error.Contains("404"))
                {
                    installInfo.text = "Download site is not responding. Try again later.";
                }
                else
                {
                    installInfo.text = "Verify your internet connection and try again.";
                }
                Debug.Log(VICE_IOI_ZIP + " download failure. " + uwr.error);
                Debug.Log("URL used: " + url);
            }
            else
            {
                downloadSuccessful = true;
                Debug.Log(VICE_IOI_ZIP + " download saved to: " + downloadedZipFilePath);
                Debug.Log("URL used: " + url);
                Debug.Log("File size in bytes: " + uwr.downloadedBytes);
            }
        }
        // Reached after both success and failure, which releases the waiting task in Install.
        downloadRunning = false;
    }
    private void ParseVicePathAndVersion(string zipFileFullPath)
    {
        string fileName = Path.GetFileName(zipFileFullPath); // "VICE_IOI-{version}-win64.zip"
        string fileNameNoExt = fileName.Remove(fileName.Length - Path.GetExtension(fileName).Length);  // "VICE_IOI-{version}-win64"
        viceVersion = fileNameNoExt.Replace("VICE_IOI-", "").Replace("-win64", "");  // "{version}"
        // For installPath D:\Emu this gives realInstallPath D:\Emu\VICE_IOI-{version}-win64.
        realInstallPath = Path.Combine(installPath, fileNameNoExt);
        Debug.Log("ExtractZipFile: " + zipFileFullPath);
        Debug.Log("ToLocation: " + realInstallPath);
    }

    private void SetupVice()
    {
        // When either step failed, nothing is written, so the earlier settings stay unchanged.
        if (downloadSuccessful && unpackSuccessful)
        {
            Debug.Log("SetupVice, realInstallPath " + realInstallPath);
            Debug.Log("SetupVice, version " + viceVersion);
            props.SetProp(Properties.BreadboxPropName.VICE_HOME_DIR, realInstallPath);
            props.SetProp(Properties.BreadboxPropName.VICE_INSTALL_DIR, installPath);
            props.SetProp(Properties.BreadboxPropName.VICE_IOI_VERSION, viceVersion);
        }
    }

    private void CleanTempFiles()
    {
        File.Delete(downloadedZipFilePath);
    }

    public void OpenFileExplorer()
    {
        // An empty field starts the picker at the root of the current directory's drive, such as
        // C:\; the picker's result then replaces the field text.
        string startFolder = viceInstallPathInputField.text == "" ? Path.GetPathRoot(Directory.GetCurrentDirectory()) : viceInstallPathInputField.text;
        viceInstallPathInputField.text = FolderPicker.PickFolder(startFolder);
    }

    // "> downloading...unpacking.  "
    // "> downloading...unpacking.. "
    // "> downloading...unpacking..."
    IEnumerator UnpackTextAnim(string text)
    {
        // Each pass shows four frames half a second apart, a two-second cycle; the padding keeps
        // the suffix at three characters, so the text length stays the same. Each write is guarded
        // so no frame overwrites the final text once unpackRunning is cleared partway through a
        // cycle.
        while (unpackRunning)
        {

            if (unpackRunning)
            {
                installInfo.text = text + "   ";
            }
            yield return new WaitForSeconds(0.5f);

            if (unpackRunning)
            {
                installInfo.text = text + ".  ";
            }
            yield return new WaitForSeconds(0.5f);

            if (unpackRunning)
            {
                installInfo.text = text + ".. ";
            }
            yield return new WaitForSeconds(0.5f);

            if (unpackRunning)
            {
                installInfo.text = text + "...";
            }
            yield return new WaitForSeconds(0.5f);
        }
        yield return null;
    }
}
