/*
 * Links the side-menu buttons to their panels. Start caches one instance of each browser and
 * settings component, plus every SettingsMenuBehaviour in the scene. Buttons call back into this
 * class so that opening one panel closes the open settings panel and clears the other buttons'
 * selection. Start must run before these methods, which use the cached fields.
 */
using UnityEngine;

public class SettingsMenuMainController : MonoBehaviour
{
    private GameController gameController;
    private TapeBrowser tapeBrowser;
    private DiskBrowser diskBrowser;
    private PrgBrowser prgBrowser;
    private CartridgeBrowser cartridgeBrowser;
    private InputSettings inputSettings;
    private GameControllerSetup gameControllerSetup;
    private Libraries libraries;
    private ComputerSetup computerSetup;
    private MonitorSettings monitorSettings;
    private BookBrowser bookBrowser;
    private Settings settings;
    /// <summary>
    /// Filled once in Start, so buttons created later are not part of the deselect loop.
    /// </summary>
    private SettingsMenuBehaviour[] settingsMenus;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        tapeBrowser = FindObjectOfType<TapeBrowser>();
        diskBrowser = FindObjectOfType<DiskBrowser>();
        prgBrowser = FindObjectOfType<PrgBrowser>();
        cartridgeBrowser = FindObjectOfType<CartridgeBrowser>();
        inputSettings = FindObjectOfType<InputSettings>();
        gameControllerSetup = FindObjectOfType<GameControllerSetup>();
        libraries = FindObjectOfType<Libraries>();
        computerSetup = FindObjectOfType<ComputerSetup>();
        monitorSettings = FindObjectOfType<MonitorSettings>();
        bookBrowser = FindObjectOfType<BookBrowser>();
        settings = FindObjectOfType<Settings>();
        settingsMenus = FindObjectsOfType<SettingsMenuBehaviour>();
    }

    /// <summary>
    /// Returns true if any of the five item browsers or six settings panels has panelOpen set; for
    /// example, tapeBrowser.panelOpen alone makes it true.
    /// </summary>
    public bool IsSomeMenuActive()
    {
        bool itemBrowserActive = tapeBrowser.panelOpen || diskBrowser.panelOpen || prgBrowser.panelOpen || cartridgeBrowser.panelOpen || bookBrowser.panelOpen;
        bool settingsMenuActive = settings.panelOpen || libraries.panelOpen || computerSetup.panelOpen || monitorSettings.panelOpen || inputSettings.panelOpen || gameControllerSetup.panelOpen;
        return itemBrowserActive || settingsMenuActive;
    }

    public void CloseActiveSettingsMenuPanel(string callingOpenPanel)
    {
        // The else-if chain closes at most one panel, the first one found open in this order; the
        // item browsers checked in IsSomeMenuActive are not closed here.
        if (settings.panelOpen) {
            settings.SetPanelActive(false);
        } else if (libraries.panelOpen)
        {
            libraries.SetPanelActive(false);
        }
        else if (computerSetup.panelOpen)
        {
            computerSetup.SetPanelActive(false);
        }
        else if (monitorSettings.panelOpen)
        {
            monitorSettings.SetPanelActive(false);
        }
        else if (inputSettings.panelOpen)
        {
            inputSettings.SetPanelActive(false);
        }
        else if (gameControllerSetup.panelOpen)
        {
            gameControllerSetup.SetPanelActive(false);
        }

        foreach (SettingsMenuBehaviour item in settingsMenus)
        {
            // Buttons are matched by GameObject name, so the calling button keeps its selection,
            // and so would any other button with the same name.
            if (callingOpenPanel != item.gameObject.name)
            {
                item.SetButtonSelected(false);
            }
        }
    }
}
