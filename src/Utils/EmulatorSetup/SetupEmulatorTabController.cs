/*
 * Switches the emulator setup dialog between its setup, install and about tabs. It toggles tab and
 * button GameObjects, shows one panel's CanvasGroup while hiding the other two, and plays the tab
 * button animations. It also locks and unlocks the dialog's exit and Install/OK buttons around an
 * install run, and opens two web pages through Process.Start.
 */
using System;
using System.Diagnostics;
using UnityEngine;

public class SetupEmulatorTabController : MonoBehaviour
{
    public GameObject setupEmulatorTab;
    public GameObject installEmulatorTab;
    public GameObject aboutViceTab;

    public GameObject setupEmulatorPanel;
    public GameObject installEmulatorPanel;
    public GameObject aboutVicePanel;

    public GameObject buttonNext;
    public GameObject buttonInstall;
    public GameObject buttonOk;
    public UnityEngine.UI.Button exitButton;

    void Start()
    {
        // Start leaves the same state as SelectSetupEmulatorTab without the about tab's reset
        // animation: setup and about tabs visible, Next shown, setup panel active.
        setupEmulatorTab.active = true;
        aboutViceTab.active = true;
        installEmulatorTab.active = false;

        buttonNext.active = true;
        buttonInstall.active = false;
        buttonOk.active = false;

        CanvasTools.SetCanvasGroupActive(setupEmulatorPanel.GetComponent<CanvasGroup>(), true);
        CanvasTools.SetCanvasGroupActive(installEmulatorPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(aboutVicePanel.GetComponent<CanvasGroup>(), false);

        setupEmulatorTab.GetComponent<Animator>().Play("TB Hover to Pressed");
    }

    public void SelectSetupEmulatorTab()
    {
        setupEmulatorTab.active = true;
        aboutViceTab.active = true;
        installEmulatorTab.active = false;

        buttonNext.active = true;
        buttonInstall.active = false;
        buttonOk.active = false;

        CanvasTools.SetCanvasGroupActive(setupEmulatorPanel.GetComponent<CanvasGroup>(), true);
        CanvasTools.SetCanvasGroupActive(installEmulatorPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(aboutVicePanel.GetComponent<CanvasGroup>(), false);

        setupEmulatorTab.GetComponent<Animator>().Play("TB Hover to Pressed");
        // Resets the about tab's button look, since the setup tab now shows as pressed.
        if (aboutViceTab.active)
        {
            aboutViceTab.GetComponent<Animator>().Play("TB Pressed to Normal");
        }
    }

    public void SelectInstallEmulatorTab()
    {
        // The install view hides both other tabs and swaps Next for Install, so only this tab is
        // reachable.
        installEmulatorTab.active = true;
        setupEmulatorTab.active = false;
        aboutViceTab.active = false;

        buttonNext.active = false;
        buttonInstall.active = true;
        buttonOk.active = false;

        CanvasTools.SetCanvasGroupActive(setupEmulatorPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(installEmulatorPanel.GetComponent<CanvasGroup>(), true);
        CanvasTools.SetCanvasGroupActive(aboutVicePanel.GetComponent<CanvasGroup>(), false);

        installEmulatorTab.GetComponent<Animator>().Play("TB Hover to Pressed");
    }

    public void SelectAboutViceIOITab()
    {
        // Only the panels and animations change here; tab and button visibility stay as they were,
        // so Next stays shown from the setup view.
        CanvasTools.SetCanvasGroupActive(setupEmulatorPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(installEmulatorPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(aboutVicePanel.GetComponent<CanvasGroup>(), true);

        aboutViceTab.GetComponent<Animator>().Play("TB Hover to Pressed");
        if (setupEmulatorTab.active)
        {
            setupEmulatorTab.GetComponent<Animator>().Play("TB Pressed to Normal");
        }
    }

    public void SetInstallationDone()
    {
        buttonInstall.active = false;
        buttonOk.active = true;
        exitButton.interactable = true;
    }

    public void SetInstallationRunningState()
    {
        // Hiding Install and disabling exit stops the user from restarting the install or closing
        // the dialog while it runs; SetInstallationDone undoes both and shows OK.
        buttonInstall.active = false;
        exitButton.interactable = false;
    }

    public void OpenViceLink()
    {
        OpenLinkInWebBrowser("https://vice-emu.sourceforge.io/");
    }

    public void OpenViceIoiLink()
    {
        OpenLinkInWebBrowser("https://github.com/daldefen/vice-ioi");
    }

    private void OpenLinkInWebBrowser(String url)
    {
        Process.Start(url);
    }
}
