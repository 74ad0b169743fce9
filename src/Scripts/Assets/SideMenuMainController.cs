/*
 * Coordinates the side menu's panels. It reports whether any browser or settings panel is open,
 * closes whichever one is open, and hides the side menu through HideAndSeekUI once the pointer
 * leaves and no panel is open. Start finds every panel component once, then hides the settings
 * menu container and turns off the background click mask. The settings-group panels (Settings,
 * Libraries, ComputerSetup, MonitorSettings, InputSettings and GameControllerSetup) live inside
 * that container, so closing any of them hides it too. Panels such as TapeBrowser call
 * SetBackgroundClickMask when they open or close.
 */
using System.Collections;
using TMPro;
using UnityEngine;

public class SideMenuMainController : MonoBehaviour
{
    /// <summary>
    /// Assigned in the inspector but overwritten in Start. It may still be null, which
    /// SetBackgroundClickMask allows for.
    /// </summary>
    public BackgroundClickMask backgroundClickMask;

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
    private Info info;
    private Settings settings;
    private SettingsMenuMainController settingsMenuMainController;
    private HideAndSeekUI hideAndSeekUI;

    /// <summary>
    /// Filled once in Start. FindObjectsOfType returns only objects active at that moment, so menus
    /// activated later are not deselected by CloseActiveSideMenuPanel.
    /// </summary>
    private SideMenuBehaviour[] sideMenus;


    /// <summary>
    /// The settings container is found before it is deactivated. FindObjectOfType does not return
    /// inactive objects, so doing the lookup after the deactivation would leave it null.
    /// </summary>
    void Start()
    {
        gameController = FindObjectOfType<GameController>();

        backgroundClickMask = FindObjectOfType<BackgroundClickMask>();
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
        info = FindObjectOfType<Info>();
        settings = FindObjectOfType<Settings>();
        settingsMenuMainController = FindObjectOfType<SettingsMenuMainController>();
        sideMenus = FindObjectsOfType<SideMenuBehaviour>();
        hideAndSeekUI = FindObjectOfType<HideAndSeekUI>();
        settingsMenuMainController.gameObject.SetActive(false);
        SetBackgroundClickMask(false);
    }

    /// <summary>
    /// Drives the auto-hide: the side menu stays shown while any browser, info or settings-group
    /// panel has panelOpen set.
    /// </summary>
    public bool IsSomeMenuActive()
    {
        return tapeBrowser.panelOpen || diskBrowser.panelOpen || prgBrowser.panelOpen ||
            cartridgeBrowser.panelOpen || bookBrowser.panelOpen || info.panelOpen ||
            IsSomeSettingsMenuActive();
    }

    /// <summary>
    /// Covers only the panels shown inside the settings container.
    /// </summary>
    public bool IsSomeSettingsMenuActive()
    {
        return settings.panelOpen || libraries.panelOpen || computerSetup.panelOpen || monitorSettings.panelOpen || inputSettings.panelOpen || gameControllerSetup.panelOpen;
    }

    public void CloseActiveSideMenuPanel()
    {
        CloseActiveSideMenuPanel("");
    }

    /// <summary>
    /// Closes at most one panel: the first open one in this fixed order. This relies on only one
    /// panel being open at a time. It then deselects every side menu button except the one whose
    /// GameObject name equals callingOpenPanel. For example, a menu object named "Tapes" passing
    /// "Tapes" keeps its own button selected, while the no-argument overload passes "" and so
    /// deselects all of them.
    /// </summary>
    public void CloseActiveSideMenuPanel(string callingOpenPanel)
    {
        if (diskBrowser.panelOpen)
        {
            diskBrowser.SetPanelActive(false);
        }
        else if (tapeBrowser.panelOpen)
        {
            tapeBrowser.SetPanelActive(false);
        }
        else if (prgBrowser.panelOpen)
        {
            prgBrowser.SetPanelActive(false);
        }
        else if (cartridgeBrowser.panelOpen)
        {
            cartridgeBrowser.SetPanelActive(false);
        }
        else if (bookBrowser.panelOpen)
        {
            bookBrowser.SetPanelActive(false);
        }
        else if (info.panelOpen)
        {
            info.SetPanelActive(false);
        }
        else if (settings.panelOpen)
        {
            // Settings-group panels share the container, so it is hidden along with the panel.
            settings.SetPanelActive(false);
            settingsMenuMainController.gameObject.SetActive(false);
        }
        else if (libraries.panelOpen)
        {
            libraries.SetPanelActive(false);
            settingsMenuMainController.gameObject.SetActive(false);
        }
        else if (computerSetup.panelOpen)
        {
            computerSetup.SetPanelActive(false);
            settingsMenuMainController.gameObject.SetActive(false);
        }
        else if (monitorSettings.panelOpen)
        {
            monitorSettings.SetPanelActive(false);
            settingsMenuMainController.gameObject.SetActive(false);
        }
        else if (inputSettings.panelOpen)
        {
            inputSettings.SetPanelActive(false);
            settingsMenuMainController.gameObject.SetActive(false);
        }
        else if (gameControllerSetup.panelOpen)
        {
            gameControllerSetup.SetPanelActive(false);
            settingsMenuMainController.gameObject.SetActive(false);
        }
        // Runs even when no panel was open, so the buttons end up deselected in every case.
        foreach (SideMenuBehaviour menu in sideMenus)
        {
            if (callingOpenPanel != menu.gameObject.name)
            {
                menu.SetButtonSelected(false);
            }
        }
    }

    public void PointerEnter()
    {
        hideAndSeekUI.TriggerShow();
    }

    public void PointerExit()
    {
        StartCoroutine(DelayedAutoHideTrigger());
    }

    /// <summary>
    /// The check happens after the 0.3 s wait, so a panel opened during that time keeps the menu
    /// shown. Each PointerExit starts its own coroutine.
    /// </summary>
    IEnumerator DelayedAutoHideTrigger()
    {
        yield return new WaitForSeconds(0.3f);
        if (!IsSomeMenuActive())
        {
            hideAndSeekUI.TriggerHide();
        }
    }

    /// <summary>
    /// Unity's object truth test also covers a mask that was never found.
    /// </summary>
    public void SetBackgroundClickMask(bool active)
    {
        if (backgroundClickMask)
        {
            backgroundClickMask.gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// Outside the settings panels the text is always written. While a settings panel is open it is
    /// written only if the current left-click text is empty, so a tooltip already shown there is
    /// kept.
    /// </summary>
    public void SetMouseLeftClickTextButPreserveSettingsMenuTooltipText(string text)
    {
        if (!IsSomeSettingsMenuActive())
        {
            gameController.SetMouseLeftClickText(text);
        }
        else if (gameController.footerLogger.mouseLeftClickText.text.Length == 0)
        {
            gameController.SetMouseLeftClickText(text);
        }
    }

}
