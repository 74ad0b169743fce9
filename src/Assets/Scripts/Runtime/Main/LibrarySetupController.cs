/*
 * Drives the library step of the setup panel. It fills the base path input and the four sub-folder
 * name inputs, and CreateLibrary builds a folder tree under the base path and records it in the
 * properties. The base path is validated, created and stored as LIBRARY_BASE_PATH first. Then each
 * machine from Constants gets a lower-cased folder with one sub-folder per non-empty input, each
 * saved under a machine-prefixed settings key. Every folder creation goes through
 * CreateDirectoryIfPossible, which turns exceptions into a false result.
 */
using System.Text.RegularExpressions;
using System.IO;
using UnityEngine;

public class LibrarySetupController : MonoBehaviour
{
    public TMPro.TMP_InputField basePathInput;
    public TMPro.TMP_InputField disksDirInput, tapesDirInput, cartsDirInput, booksDirInput;
    public UnityEngine.UI.Text errorText, infoText;

    // Default (and current) value for breadbox library path input
    string defaultBasePath = @"C:\opt\Breadbox Library", basePath = @"C:\opt\Breadbox Library";
    private MainController mainController;
    private Properties props;

    private Color normalColor, errorColor;

    // Start is called before the first frame update
    void Start()
    {
        mainController = FindObjectOfType<MainController>();
        props = mainController.props;

        normalColor = basePathInput.textComponent.color;
        errorColor = new Color(245f/255f, 0.476549f, 0.476549f, 166f/255f);

        // Load base path from Props if it exists there and is valid, otherwise use default value.
        string basePathValue = props.GetProp(Properties.BreadboxPropName.LIBRARY_BASE_PATH);
        // An empty or missing LIBRARY_BASE_PATH falls back to the default. The stored value is not
        // validated here, only later by CreateLibrary.
        basePath = string.IsNullOrEmpty(basePathValue) ? defaultBasePath : basePathValue;

        basePathInput.SetTextWithoutNotify(basePath);
        // For each library: default last part of the path
        disksDirInput.SetTextWithoutNotify("disk");
        tapesDirInput.SetTextWithoutNotify("tape");
        cartsDirInput.SetTextWithoutNotify("cart");
        booksDirInput.SetTextWithoutNotify("books");
    }

    public bool CreateLibrary()
    {
        // Only errorText is reset; infoText keeps any earlier message.
        errorText.text = "";

        //
        // 1. Check and validate the given base path
        //
        string rootPath = basePathInput.text;
        // When the base path fails validation or creation, the method returns false, nothing more
        // is created and the props are left unchanged.
        if(!IsValidPath(rootPath))
        {
            errorText.text = "Path must be a full path with a drive letter. Please verify the path.";
            return false;
        }
        if (!CreateDirectoryIfPossible(rootPath))
        {
            errorText.text = "Failed to create Library base path. Please verify the path.";
            return false;
        }
        // The base path is saved before any machine folder is attempted, so it stays stored even
        // if later steps fail.
        props.SetProp(Properties.BreadboxPropName.LIBRARY_BASE_PATH, rootPath);

        //
        // 2. All sub-directories ...
        //
        // Each machine gets a folder each for disk/tape/cart
        foreach (var machineName in Constants.MachineName.GetAllMachines())
        {
            // For example, base D:\Lib and machine name ABC give D:\Lib\abc, and a disk input of
            // "disk" then gives D:\Lib\abc\disk.
            string machinePath = Path.Combine(rootPath, machineName.ToLower());
            if (!CreateDirectoryIfPossible(machinePath))
            {
                errorText.text = "Failed to create Library path for " + machineName;
                // A failed machine folder skips only that machine. The loop goes on, CreateLibrary
                // still returns true and shows the success text, and errorText holds the last
                // failure message.
                continue;
            }
            // The path has been created above, now processing: disk/tape/cart/book
            // Disks folder input field
            if (!string.IsNullOrEmpty(disksDirInput.text))
            {
                // Reached only for a non-empty input; an empty one skips this folder kind and
                // leaves its setting unchanged. The same pattern repeats for tapes, carts and
                // books.
                string disksPath = Path.Combine(machinePath, disksDirInput.text);
                if (CreateDirectoryIfPossible(disksPath))
                {
                    // The key joins the machine name, not lower-cased, and the setting name with
                    // an underscore, giving one key per machine and folder kind.
                    string settingsName = string.Join("_", new object[] { machineName, Properties.SettingsPropName.DISK_LIBRARY_FOLDER });
                    props.SetProp(settingsName, disksPath);
                }
                else
                {
                    errorText.text = "Failed to create Library path for disks.";
                }
            }
            // Tapes folder input field
            if (!string.IsNullOrEmpty(tapesDirInput.text))
            {
                string tapesPath = Path.Combine(machinePath, tapesDirInput.text);
                if (CreateDirectoryIfPossible(tapesPath))
                {
                    string settingsName = string.Join("_", new object[] { machineName, Properties.SettingsPropName.TAPE_LIBRARY_FOLDER });
                    props.SetProp(settingsName, tapesPath);
                }
                else
                {
                    errorText.text = "Failed to create Library path for tapes.";
                }
            }
            // Carts folder input field
            if (!string.IsNullOrEmpty(cartsDirInput.text))
            {
                string cartsPath = Path.Combine(machinePath, cartsDirInput.text);
                if (CreateDirectoryIfPossible(cartsPath))
                {
                    string settingsName = string.Join("_", new object[] { machineName, Properties.SettingsPropName.CART_LIBRARY_FOLDER });
                    props.SetProp(settingsName, cartsPath);
                }
                else
                {
                    errorText.text = "Failed to create Library path for carts.";
                }
            }
            // Books folder input field
            if (!string.IsNullOrEmpty(booksDirInput.text))
            {
                string booksPath = Path.Combine(machinePath, booksDirInput.text);
                if (CreateDirectoryIfPossible(booksPath))
                {
                    string settingsName = string.Join("_", new object[] { machineName, Properties.SettingsPropName.BOOK_LIBRARY_FOLDER });
                    props.SetProp(settingsName, booksPath);
                }
                else
                {
                    errorText.text = "Failed to create Library path for books.";
                }
            }
        }
        infoText.text = "Breadbox Library created.";
        return true;
    }
    /// <summary>
    /// Returns true when the folder already exists or was created, and false when Directory.Exists
    /// or CreateDirectory threw. Failures are only logged; callers set the message shown to the
    /// user.
    /// </summary>
    private bool CreateDirectoryIfPossible(string path)
    {
        try
        {
            if (Directory.Exists(path))
            {
                UnityEngine.Debug.Log("Directory path exists. No need to create one. Path = " + path);
                return true;
            }
            Directory.CreateDirectory(path);
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.Log("Failed to create Library path = " + path);
            UnityEngine.Debug.Log("Exception = " + e);
            return false;
        }
        UnityEngine.Debug.Log("Created Library path = " + path);
        return true;
    }
    public void OpenFileExplorer()
    {
        // An empty input starts the picker at the root of the current working directory, such as
        // C:\. The picker's result then replaces the input text.
        string root = basePathInput.text == "" ? Path.GetPathRoot(Directory.GetCurrentDirectory()) : basePathInput.text;
        basePathInput.text = FolderPicker.PickFolder(root);        
    }

    /// <summary>
    /// Accepts only a Windows-style absolute path: a letter, a colon, a backslash and at least one
    /// more character. For example, C:\opt passes, while C:\, C:/opt and /home/lib fail.
    /// </summary>
    private bool IsValidPath(string basePath)
    {
        if (!Regex.IsMatch(basePath, @"^[A-Za-z][:][\\].+"))
        {
            Debug.Log("Drive letter must be specified.");
            return false;
        }
        return true;
    }
}
