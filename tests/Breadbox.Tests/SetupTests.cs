/*
 * Tests for the main menu's setup flow that drive the wizard, library, keyboard and VICE installer
 * controllers by calling their methods directly, then check UI texts, CanvasGroup alphas,
 * properties, PlayerPrefs and the files created. LoadMain loads the main scene and runs two frames
 * before any controller is read. When it is given a VICE version, even an empty one, it first
 * marks the installation as done so the wizard stays closed. The constructor moves the working
 * directory into the test's data folder. Dispose puts back the working directory, the web root
 * variable and the keyboard layout before the base cleanup deletes that folder.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;
using static Properties.BreadboxPropName;

// The main menu's setup: the first-run wizard, the main setup panel and the VICE installer.
// Paths such as C:\opt\... have no drive here: they are relative paths, so each test runs in its own folder.
public class SetupTests : TestHost
{
    /// <summary>
    /// Read by the field initializer before the constructor changes the directory, so Dispose can
    /// return there before base.Dispose deletes dataDir.
    /// </summary>
    readonly string cwd = Directory.GetCurrentDirectory();

    public SetupTests()
    {
        Directory.SetCurrentDirectory(dataDir);
    }

    public override void Dispose()
    {
        Host.Reset();
        Directory.SetCurrentDirectory(cwd);
        // Cleared because two tests point the installer at a web root, and later tests must not
        // inherit it.
        Environment.SetEnvironmentVariable("BREADBOX_WEB_ROOT", null);
        // Undoes the layout set by the wizard test, since the layout outlives the test.
        Keyboard.current.keyboardLayout = "00000409";
        base.Dispose();
    }

    /// <summary>
    /// Returns the first loaded object of the type, or null if there is none.
    /// </summary>
    static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    /// <summary>
    /// A null version leaves PlayerPrefs empty, so the first-run wizard opens. "3.5.2" leads to the
    /// update prompt, while "" or "3.5.3" opens no panel, as the StartTests theory checks.
    /// </summary>
    static Properties LoadMain(string viceVersion = null)
    {
        if (viceVersion != null)
        {
            PlayerPrefs.SetString("MAIN_INSTALLATION_DONE", "True");
            PlayerPrefs.SetString("VICE_IOI_VERSION", viceVersion);
            PlayerPrefs.Save();
        }
        Host.LoadScene(Scenes.Main);
        Host.RunFrames(2);
        return Find<MainController>().props;
    }

    /// <summary>
    /// Panels are shown and hidden through CanvasGroup alpha: 1 means shown, 0 hidden.
    /// </summary>
    static float Alpha(GameObject panel) => panel.GetComponent<CanvasGroup>().alpha;

    [Fact]
    public void WizardCreatesTheLibraryStoresTheMappingAndIsNotShownAgain()
    {
        // This layout is what the wizard turns into the "FI - Finnish" default asserted after the
        // next step.
        Keyboard.current.keyboardLayout = "0000040b";
        var props = LoadMain();
        var wizard = Find<SetupBreadboxTabController>();
        Assert.Equal(1, Alpha(wizard.gameObject));

        wizard.Next();
        Assert.Equal(1, Alpha(wizard.setupLibrariesPanel));
        var library = Find<LibrarySetupController>();
        Assert.Equal(@"C:\opt\Breadbox Library", library.basePathInput.text);
        wizard.Create();
        Assert.Equal("Breadbox Library created.", library.infoText.text);
        // After a successful create, the Create button gives way to Next.
        Assert.True(wizard.buttonNext.activeSelf && !wizard.buttonCreate.activeSelf);
        Assert.Equal(@"C:\opt\Breadbox Library", props.GetProp(LIBRARY_BASE_PATH));
        // Three machines by four kinds gives twelve folders, each stored under
        // MACHINE_KIND_LIBRARY_FOLDER. For example, PET with TAPE gives PET_TAPE_LIBRARY_FOLDER =
        // C:\opt\Breadbox Library\pet\tape. The BOOK kind uses the folder "books".
        foreach (string machine in new[] { "C64", "PET", "VIC20" })
        {
            foreach (var (prop, dir) in new[] { ("DISK", "disk"), ("TAPE", "tape"), ("CART", "cart"), ("BOOK", "books") })
            {
                string path = Path.Combine(@"C:\opt\Breadbox Library", machine.ToLower(), dir);
                Assert.Equal(path, props.GetProp(machine + "_" + prop + "_LIBRARY_FOLDER"));
                Assert.True(Directory.Exists(path), path);
            }
        }

        wizard.Next();
        Assert.Equal("FI - Finnish", props.GetProp(DEFAULT_KEYBOARD_MAPPING));
        var keyboard = Find<KeyboardLayoutSetupController>();
        // Picks the option by its text; FindIndex would give -1 if no option matched.
        keyboard.keyboarMappingDropdown.value = keyboard.keyboarMappingDropdown.options.FindIndex(o => o.text == "DE - German");
        keyboard.Save();
        // The confirmation appears on the main setup controller, not on the keyboard controller.
        Assert.Equal("All keyboard mappings set to DE - German", Find<MainSetupController>().infoText.text);

        wizard.Next();
        // The last Next hides the wizard, shows the emulators panel and sets
        // MAIN_INSTALLATION_DONE.
        Assert.Equal(0, Alpha(wizard.gameObject));
        Assert.Equal(1, Alpha(wizard.setupEmulatorsPanel));
        Assert.True(props.IsPropTrue(MAIN_INSTALLATION_DONE));

        // Reloading proves the values were persisted: the chosen mapping was copied to each
        // machine's key, such as VIC20_KEYBOARD_MAPPING.
        props = LoadMain();
        Assert.Equal(0, Alpha(Find<SetupBreadboxTabController>().gameObject));
        Assert.Equal("DE - German", props.GetProp(DEFAULT_KEYBOARD_MAPPING));
        Assert.Equal("DE - German", PlayerPrefs.GetString("VIC20_KEYBOARD_MAPPING"));
        Assert.Equal(Path.Combine(@"C:\opt\Breadbox Library", "pet", "tape"), PlayerPrefs.GetString("PET_TAPE_LIBRARY_FOLDER"));
    }

    [Fact]
    public void WizardRefusesABasePathWithoutDriveLetterAndStaysUndoneWithoutALibrary()
    {
        var props = LoadMain();
        var wizard = Find<SetupBreadboxTabController>();
        wizard.SelectSetupLibrariesTab();
        var library = Find<LibrarySetupController>();
        // A path without a drive letter is rejected before any folder is created or any property
        // is stored.
        library.basePathInput.text = "Breadbox Library";
        wizard.Create();
        Assert.Equal("Path must be a full path with a drive letter. Please verify the path.", library.errorText.text);
        Assert.True(wizard.buttonCreate.activeSelf);
        Assert.False(Directory.Exists("Breadbox Library"));
        Assert.Equal("", props.GetProp(LIBRARY_BASE_PATH));

        // Switching tabs away and back resets the buttons to Next shown and Create hidden.
        wizard.SelectSetupKeyboardMappingTab();
        wizard.SelectSetupBreadboxTab();
        Assert.Equal(1, Alpha(wizard.setupBreadboxPanel));
        Assert.True(wizard.buttonNext.activeSelf && !wizard.buttonCreate.activeSelf);
        // Closing without a library leaves MAIN_INSTALLATION_DONE false, so the next load opens
        // the wizard again.
        wizard.Close();
        Assert.Equal(0, Alpha(wizard.gameObject));
        Assert.False(props.IsPropTrue(MAIN_INSTALLATION_DONE));

        LoadMain();
        Assert.Equal(1, Alpha(Find<SetupBreadboxTabController>().gameObject));
    }

    [Fact]
    public void ViceInstallerDownloadsUnpacksAndStoresTheInstallation()
    {
        // The installer downloads from the webroot folder in the test output directory.
        Environment.SetEnvironmentVariable("BREADBOX_WEB_ROOT", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webroot"));
        // An empty version marks setup as done with no VICE, so the panel shows "- not installed
        // -" and a Setup button.
        var props = LoadMain("");
        var mainSetup = Find<MainSetupController>();
        Assert.Equal("- not installed -", mainSetup.viceVersionValueField.text);
        Assert.Equal("Setup", mainSetup.viceSetupButtonText.text);

        var installer = Find<SetupEmulatorController>();
        installer.OpenEmulatorSetup();
        Assert.Equal("To install VICE IOI click INSTALL.", installer.toInstallText.text);
        Assert.Equal(@"C:\opt\Breadbox Emulators\VICE", installer.viceInstallPathInputField.text);
        var tabs = Find<SetupEmulatorTabController>();
        tabs.SelectInstallEmulatorTab();
        installer.InstallVice();
        // Exit stays disabled while the installation runs and is enabled again once it ends.
        Assert.False(tabs.exitButton.interactable);
        // RunUntil keeps running frames until the condition holds, and reports false if it never
        // does within the limit of 60.
        Assert.True(Host.RunUntil(() => tabs.buttonOk.activeSelf, 60));

        Assert.Equal("VICE IOI installed.", installer.toInstallText.text);
        // The home folder is the install folder plus the folder unpacked from the zip.
        string home = Path.Combine(@"C:\opt\Breadbox Emulators\VICE", "VICE_IOI-3.5.3-win64");
        Assert.Equal(home, props.GetProp(VICE_HOME_DIR));
        Assert.Equal(@"C:\opt\Breadbox Emulators\VICE", props.GetProp(VICE_INSTALL_DIR));
        Assert.Equal("3.5.3", props.GetProp(VICE_IOI_VERSION));
        // The downloaded zip is removed once it has been unpacked.
        Assert.False(File.Exists(Path.Combine(dataDir, "VICE_IOI-3.5.3-win64.zip")));
        Assert.Equal("VICE IOI v.3.5.3", mainSetup.viceVersionValueField.text);
        Assert.True(tabs.exitButton.interactable);

        // A machine's power button finds the installed VICE. (It is not started here: Mono's Process.Start turns
        // the backslashes that this machine keeps in the path into separators, and finds no program.)
        Host.LoadScene("C64");
        Host.RunFrames(2);
        Assert.True(Find<GameController>().vice.IsEmulatorInstalled());
    }

    /// <summary>
    /// A web root that exists but is empty gives the "not responding" message, while a missing one
    /// gives the connection message. Either way no home is stored and no zip is left behind.
    /// </summary>
    [Theory]
    [InlineData("webroot", "Download site is not responding. Try again later.")]
    [InlineData("no-such-webroot", "Verify your internet connection and try again.")]
    public void ViceInstallerSaysWhyTheDownloadFailed(string webRoot, string message)
    {
        // Created for both rows, but only the first row points at it.
        Directory.CreateDirectory(Path.Combine(dataDir, "webroot"));
        Environment.SetEnvironmentVariable("BREADBOX_WEB_ROOT", Path.Combine(dataDir, webRoot));
        var props = LoadMain("");
        var installer = Find<SetupEmulatorController>();
        installer.OpenEmulatorSetup();
        installer.InstallVice();
        Assert.True(Host.RunUntil(() => Find<SetupEmulatorTabController>().buttonOk.activeSelf, 60));
        Assert.Equal("VICE IOI download failed.", installer.toInstallText.text);
        Assert.Equal(message, installer.installInfo.text);
        Assert.Equal("", props.GetProp(VICE_HOME_DIR));
        Assert.False(File.Exists(Path.Combine(dataDir, "VICE_IOI-3.5.3-win64.zip")));
    }

    [Fact]
    public void SetupPanelOffersTheUpdateAndTheInstallerRefusesAPathWithoutDriveLetter()
    {
        // A stored install folder without a drive letter becomes the default path, and the
        // installer then refuses it.
        PlayerPrefs.SetString("VICE_INSTALL_DIR", "/opt/vice");
        // 3.5.2 is older than the available 3.5.3, so the button reads Update and the info text
        // says the update is required.
        var props = LoadMain("3.5.2");
        var mainSetup = Find<MainSetupController>();
        Assert.Equal("VICE IOI v.3.5.2", mainSetup.viceVersionValueField.text);
        Assert.Equal("Update", mainSetup.viceSetupButtonText.text);
        Assert.Equal("New VICE IOI version 3.5.3 is available, update is required!", mainSetup.infoText.text);

        // This call hides the main setup panel and shows the installer; the installer's own
        // OpenEmulatorSetup then fills in its texts.
        mainSetup.OpenEmulatorSetup();
        var installer = Find<SetupEmulatorController>();
        Assert.Equal(0, Alpha(mainSetup.gameObject));
        Assert.Equal(1, Alpha(installer.gameObject));
        installer.OpenEmulatorSetup();
        Assert.Equal("To update VICE IOI click INSTALL.", installer.toInstallText.text);
        Assert.Equal("/opt/vice", installer.viceInstallPathInputField.text);
        installer.InstallVice();
        Assert.Equal("Path must be a full path with a drive letter. Please verify the path.", installer.installError.text);
        // The refusal happens before the install starts: the info text stays empty and the stored
        // version stays unchanged.
        Assert.Equal("", installer.installInfo.text);
        Assert.Equal("3.5.2", props.GetProp(VICE_IOI_VERSION));
    }
}
