/*
 * Opens Windows Explorer at the library folder named by propName. When the application regains
 * focus, it rebuilds the search panels of the browser for that folder so files added in Explorer
 * show up. Start caches the browser instances; any of them may be absent, and OnApplicationFocus
 * checks for that before use. Only the five library folder properties trigger a reload; with any
 * other propName, focus changes do nothing.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;

public class FileExplorer : MonoBehaviour
{
    public Properties.SettingsPropName propName;
    private GameController gameController;
    private DiskBrowser diskBrowser;
    private TapeBrowser tapeBrowser;
    private CartridgeBrowser cartridgeBrowser;
    private PrgBrowser prgBrowser;
    private BookBrowser bookBrowser;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        diskBrowser = FindObjectOfType<DiskBrowser>();
        tapeBrowser = FindObjectOfType<TapeBrowser>();
        cartridgeBrowser = FindObjectOfType<CartridgeBrowser>();
        prgBrowser = FindObjectOfType<PrgBrowser>();
        bookBrowser = FindObjectOfType<BookBrowser>();
    }

    public void OpenFileExplorer()
    {
        string path = gameController.props.GetMachineProp(propName);
        OpenPlainFileExplorer(path);
    }

    public void OpenPlainFileExplorer(string path)
    {
        // An existing folder such as D:\Disks gives the argument /root,"D:\Disks"; a missing or
        // empty path gives no argument, so Explorer opens at its default location.
        string argument = Directory.Exists(path) ? "/root,\"" + path + "\"" : "";
        ProcessStartInfo startInfo = new ProcessStartInfo()
        {
            Arguments = argument,
            FileName = "explorer.exe"
        };
        Process.Start(startInfo);
    }


    // when returning back from explorer window, need to reload library file (in case of new added files)
    private void OnApplicationFocus(bool hasFocus)
    {
        // Losing focus does nothing; the reload runs on regaining focus, and only for the matching
        // browser while its panel is open.
        if (hasFocus)
        {
            switch (propName)
            {
                case Properties.SettingsPropName.DISK_LIBRARY_FOLDER:
                    if (diskBrowser && diskBrowser.panelOpen)
                    {
                        diskBrowser.InitDiskBrowserSearchPanels();
                    }
                    break;
                case Properties.SettingsPropName.TAPE_LIBRARY_FOLDER:
                    if (tapeBrowser && tapeBrowser.panelOpen)
                    {
                        tapeBrowser.InitTapeBrowserSearchPanels();
                    }
                    break;
                case Properties.SettingsPropName.CART_LIBRARY_FOLDER:
                    if (cartridgeBrowser && cartridgeBrowser.panelOpen)
                    {
                        cartridgeBrowser.InitCartBrowserSearchPanels();
                    }
                    break;
                case Properties.SettingsPropName.PRG_LIBRARY_FOLDER:
                    if (prgBrowser && prgBrowser.panelOpen)
                    {
                        prgBrowser.InitPrgBrowserSearchPanels();
                    }
                    break;
                case Properties.SettingsPropName.BOOK_LIBRARY_FOLDER:
                    if (bookBrowser && bookBrowser.panelOpen)
                    {
                        bookBrowser.InitBookBrowserSearchPanels();
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
