using System;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;

// The Settings area: in "Main" the first-run wizard and the VICE installer; in each machine the side menu,
// the settings sub-menu and its panels, the info panel, the GUI buttons and the footer's frames-per-second text.
public static partial class Scenes
{
    static partial void AddSetup(SceneBuilder s, MainController main)
    {
        // The first-run wizard on the "SetupBreadboxPanel": three tabs with their panels, Next and Create.
        GameObject w = main.setupBreadboxPanel;
        var wizard = w.AddComponent<SetupBreadboxTabController>();
        wizard.setupBreadboxTab = s.Obj("SetupBreadboxTab", w);
        wizard.setupLibrariesTab = s.Obj("SetupLibrariesTab", w);
        wizard.setupKeyboardLayoutTab = s.Obj("SetupKeyboardLayoutTab", w);
        wizard.setupBreadboxPanel = s.Panel("SetupBreadboxIntroPanel", w);
        wizard.setupLibrariesPanel = s.Panel("SetupLibrariesPanel", w);
        wizard.setupKeyboardLayout = s.Panel("SetupKeyboardLayoutPanel", w);
        wizard.setupEmulatorsPanel = main.mainSetupPanel.GetComponent<MainSetupController>().setupEmulatorsPanel;
        wizard.buttonNext = s.Obj("SetupButtonNext", w);
        wizard.buttonCreate = s.Obj("SetupButtonCreate", w);

        GameObject libraries = wizard.setupLibrariesPanel;
        var library = s.Add<LibrarySetupController>("LibrarySetup", libraries);
        library.basePathInput = SettingsParts.InputField(s, "LibraryBasePathInput", libraries);
        library.disksDirInput = SettingsParts.InputField(s, "LibraryDisksDirInput", libraries);
        library.tapesDirInput = SettingsParts.InputField(s, "LibraryTapesDirInput", libraries);
        library.cartsDirInput = SettingsParts.InputField(s, "LibraryCartsDirInput", libraries);
        library.booksDirInput = SettingsParts.InputField(s, "LibraryBooksDirInput", libraries);
        library.errorText = s.Add<Text>("LibraryErrorText", libraries);
        library.infoText = s.Add<Text>("LibraryInfoText", libraries);

        s.Add<KeyboardLayoutSetupController>("KeyboardLayoutSetup", wizard.setupKeyboardLayout).keyboarMappingDropdown =
            Dropdown(s, "SetupKeyboardMappingDropdown", wizard.setupKeyboardLayout);

        // The VICE installer on the "SetupEmulatorsPanel": install path, texts, and its tabs, panels and buttons.
        GameObject e = wizard.setupEmulatorsPanel;
        var installer = e.AddComponent<SetupEmulatorController>();
        installer.viceInstallPathInputField = SettingsParts.InputField(s, "ViceInstallPathInput", e);
        installer.toInstallText = s.Add<Text>("ToInstallText", e);
        installer.installInfo = s.Add<Text>("InstallInfoText", e);
        installer.installError = s.Add<Text>("InstallErrorText", e);

        var tabs = s.Add<SetupEmulatorTabController>("SetupEmulatorTabs", e);
        tabs.setupEmulatorTab = s.Add<Animator>("SetupEmulatorTab", tabs.gameObject).gameObject;
        tabs.installEmulatorTab = s.Add<Animator>("InstallEmulatorTab", tabs.gameObject).gameObject;
        tabs.aboutViceTab = s.Add<Animator>("AboutViceTab", tabs.gameObject).gameObject;
        tabs.setupEmulatorPanel = s.Panel("SetupEmulatorPanel", e);
        tabs.installEmulatorPanel = s.Panel("InstallEmulatorPanel", e);
        tabs.aboutVicePanel = s.Panel("AboutVicePanel", e);
        tabs.buttonNext = s.Obj("EmulatorButtonNext", e);
        tabs.buttonInstall = s.Obj("EmulatorButtonInstall", e);
        tabs.buttonOk = s.Obj("EmulatorButtonOk", e);
        tabs.exitButton = s.Add<Button>("EmulatorExitButton", e);
    }

    static partial void AddSettings(Machine m)
    {
        SceneBuilder s = m.s;
        bool pet = m.name == "PET";
        bool c64 = m.name == "C64";

        // The side UI: its animator (HideAndSeekUI) and the side menu's controller. The click mask is not linked here:
        // SideMenuMainController.Start finds it while it is still shown, then hides it.
        GameObject sideUi = s.Obj("SideMenuUI");
        sideUi.AddComponent<Animator>();
        var sideMenu = sideUi.AddComponent<SideMenuMainController>();
        sideUi.AddComponent<HideAndSeekUI>();
        s.Add<BackgroundClickMask>("BackgroundClickMask");
        s.Add<Button>("SideMenu_Unselect", sideUi);

        // The panels that their controllers find by name, and those controllers.
        var settings = s.Add<Settings>("Settings");
        GameObject settingsPanel = s.Panel("Settings_Panel");
        settings.userInfoSettings = s.Add<TextMeshProUGUI>("SettingsUserInfo", settingsPanel);
        var info = s.Add<Info>("Info");
        GameObject infoPanel = s.Panel("Info_Panel");
        var monitorSettings = s.Add<MonitorSettings>("MonitorSettings");
        GameObject monitorPanel = s.Panel("Monitor_Settings_Panel");
        var gameControllerSetup = s.Add<GameControllerSetup>("GameControllerSetup");
        GameObject gameControllerPanel = s.Panel("Game_Controller_Setup_Panel");
        var computerSetup = s.Add<ComputerSetup>("ComputerSetup");
        GameObject computerPanel = s.Panel("Computer_Setup_Panel");

        // The side-menu buttons: each selects itself and opens or closes its panel.
        var settingsMenu = s.Add<SettingsMenuMainController>("SettingsMenu", sideUi);
        // (The Media area adds its browsers and the Libraries panel without m.Shared: they are looked up when clicked.)
        GameObject floppyIcon = SettingsParts.SideButton(s, sideUi, "SideMenu_Disk", b => UnityEngine.Object.FindObjectOfType<DiskBrowser>().ToggleBrowser());
        GameObject tapeIcon = SettingsParts.SideButton(s, sideUi, "SideMenu_Tape", b => UnityEngine.Object.FindObjectOfType<TapeBrowser>().ToggleBrowser());
        GameObject cartridgeIcon = SettingsParts.SideButton(s, sideUi, "SideMenu_Cartridge", b => UnityEngine.Object.FindObjectOfType<CartridgeBrowser>().ToggleBrowser());
        GameObject prgIcon = SettingsParts.SideButton(s, sideUi, "SideMenu_PRG", b => UnityEngine.Object.FindObjectOfType<PrgBrowser>().ToggleBrowser());
        SettingsParts.SideButton(s, sideUi, "SideMenu_Book", b => UnityEngine.Object.FindObjectOfType<BookBrowser>().ToggleBrowser());
        SettingsParts.SideButton(s, sideUi, "SideMenu_Info", b => info.TogglePanel());
        // Settings opens the settings sub-menu on its general panel; a second click closes whichever settings panel is open.
        SettingsParts.SideButton(s, sideUi, "SideMenu_Settings", b =>
        {
            if (b.buttonSelected)
            {
                settingsMenu.gameObject.SetActive(true);
                settings.SetPanelActive(true);
            }
            else
            {
                sideMenu.CloseActiveSideMenuPanel();
            }
        });

        // The settings sub-menu's buttons.
        GameObject sub = settingsMenu.gameObject;
        SettingsParts.SettingsButton(s, sub, "SettingsMenu_General", settings.TogglePanel);
        SettingsParts.SettingsButton(s, sub, "SettingsMenu_Libraries", () => UnityEngine.Object.FindObjectOfType<Libraries>().TogglePanel());
        SettingsParts.SettingsButton(s, sub, "SettingsMenu_Computer", computerSetup.TogglePanel);
        GameObject monitorIcon = SettingsParts.SettingsButton(s, sub, "SettingsMenu_Monitor", monitorSettings.TogglePanel);
        SettingsParts.SettingsButton(s, sub, "SettingsMenu_Keyboard", m.Shared<InputSettings>("InputSettings").TogglePanel);
        if (!pet)
        {
            SettingsParts.SettingsButton(s, sub, "SettingsMenu_GameController", gameControllerSetup.TogglePanel);
        }

        // The side-menu icons follow the machine's connected devices.
        var icons = s.Add<SideMenuIconVisibilityController>("SideMenuIconVisibility", sideUi);
        icons.monitorIcon = monitorIcon;
        icons.floppyIcon = floppyIcon;
        icons.tapeIcon = tapeIcon;
        icons.cartridgeIcon = cartridgeIcon;
        icons.prgIcon = prgIcon;

        // General settings: toggles, screen brightness, keyboard mapping.
        SettingsParts.Toggle(s, settingsPanel, Properties.SettingsPropName.AUTO_HIDE_UI);
        SettingsParts.Toggle(s, settingsPanel, Properties.SettingsPropName.PRG_FILE_SUPPORT);
        SettingsParts.Toggle(s, settingsPanel, Properties.SettingsPropName.AMBIENT_KEYPRESS_SOUNDS);
        if (!pet)
        {
            SettingsParts.Toggle(s, settingsPanel, Properties.SettingsPropName.AMBIENT_JOYSTICK_SOUNDS);
        }
        var volume = s.Add<Volume>("GlobalVolume");
        volume.profile.Add<ColorAdjustments>();
        var screenBrightness = s.Add<SettingsSliderController>("Setting_SCREEN_BRIGHTNESS", settingsPanel);
        screenBrightness.propName = Properties.SettingsPropName.SCREEN_BRIGHTNESS;
        screenBrightness.slider = s.Add<Slider>("Slider_SCREEN_BRIGHTNESS", screenBrightness.gameObject);
        screenBrightness.myGlobalVolume = volume;
        SettingsParts.DropdownSetting(s, settingsPanel, Properties.SettingsPropName.KEYBOARD_MAPPING);

        // Computer setup: the emulator's version and setup button, and the reset of the simulator's media state.
        s.Add<SettingsValueController>("ViceVersion", computerPanel).valueField = s.Add<TextMeshProUGUI>("ViceVersionValue", computerPanel);
        s.Add<SettingsSetupButtonController>("ViceSetupButton", computerPanel).buttonText = s.Add<TextMeshProUGUI>("ViceSetupButtonText", computerPanel);
        s.Add<SettingsResetController>("ResetSimulatorState", computerPanel).userInfo = s.Add<TextMeshProUGUI>("ResetUserInfo", computerPanel);

        // Monitor settings: brightness (the PET's through SettingsSliderController), the PET's colour scheme.
        if (pet)
        {
            var brightness = s.Add<SettingsSliderController>("Setting_MONITOR_BRIGHTNESS", monitorPanel);
            brightness.propName = Properties.SettingsPropName.MONITOR_BRIGHTNESS;
            brightness.slider = s.Add<Slider>("Slider_MONITOR_BRIGHTNESS", brightness.gameObject);
            // The colour scheme, refreshed through its tag when the power goes off (GameController.EmulatorPreShutdownActions).
            // The Power area makes it too (example/Scenes.Power.cs): the one made first is set up, once.
            var colorScheme = m.Shared<SettingsDropdownController>("Setting_MONITOR_COLOR_SCHEME");
            colorScheme.gameObject.tag = "UpdateOnPowerOn";
            if (!colorScheme.dropdown)
            {
                SettingsParts.SetDropdown(s, colorScheme, Properties.SettingsPropName.MONITOR_COLOR_SCHEME);
            }
        }
        else
        {
            var brightness = s.Add<MonitorBrightnessSliderController>("Setting_MONITOR_BRIGHTNESS", monitorPanel);
            brightness.propName = Properties.SettingsPropName.MONITOR_BRIGHTNESS;
            brightness.slider = s.Add<Slider>("Slider_MONITOR_BRIGHTNESS", brightness.gameObject);
        }

        // Game controllers: the DirectInput device for each joystick port of the machine.
        if (!pet)
        {
            var joysticks = m.Shared<JoystickActivationController>("JoystickActivationController");
            joysticks.settingsDropdownController1 = SettingsParts.DropdownSetting(s, gameControllerPanel, Properties.SettingsPropName.JOYSTICK_1_CONTROLLER);
            if (c64)
            {
                joysticks.settingsDropdownController2 = SettingsParts.DropdownSetting(s, gameControllerPanel, Properties.SettingsPropName.JOYSTICK_2_CONTROLLER);
            }
        }

        // Library folders (shown on the Libraries panel).
        SettingsParts.FolderSetting(s, Properties.SettingsPropName.DISK_LIBRARY_FOLDER);
        SettingsParts.FolderSetting(s, Properties.SettingsPropName.TAPE_LIBRARY_FOLDER);
        if (!pet)
        {
            SettingsParts.FolderSetting(s, Properties.SettingsPropName.CART_LIBRARY_FOLDER);
        }
        SettingsParts.FolderSetting(s, Properties.SettingsPropName.PRG_LIBRARY_FOLDER);
        SettingsParts.FolderSetting(s, Properties.SettingsPropName.BOOK_LIBRARY_FOLDER);

        // The machine's info panel; the PET's names its monitor's colour.
        if (pet)
        {
            s.Add<PetInfoTextUpdater>("PetInfoTextUpdater", infoPanel).monitorTMP = s.Add<TextMeshProUGUI>("InfoMonitorText", infoPanel);
        }

        // The GUI buttons of the 3D scene that GuiController hides while the camera is away from the default view.
        GameObject gui = m.Shared<GuiController>("GuiButtons").gameObject;
        foreach (string button in new[] { "GuiButton_SidePanel", "GuiButton_BackPanel" })
        {
            s.Add<Activateable>(button, gui).gameObject.AddComponent<SphereCollider>();
        }

        // The footer's frames-per-second text.
        s.Add<FooterFpsLogger>("FooterFpsLogger").footerFPS = s.Add<TextMeshProUGUI>("FooterFPS");
    }

    static class SettingsParts
    {
        public static TMP_InputField InputField(SceneBuilder s, string name, GameObject parent)
        {
            var input = s.Add<TMP_InputField>(name, parent);
            input.textComponent = s.Add<TextMeshProUGUI>(name + "_Text", input.gameObject);
            return input;
        }

        // A side-menu button: its click selects or unselects it, then runs its panel's part.
        public static GameObject SideButton(SceneBuilder s, GameObject parent, string name, Action<SideMenuBehaviour> panel)
        {
            var button = s.Add<Button>(name, parent);
            var side = button.gameObject.AddComponent<SideMenuBehaviour>();
            side.sideMenuButtonActive = s.Obj(name + "_Active", button.gameObject);
            button.onClick.AddListener(() =>
            {
                side.ToggleButton();
                panel(side);
            });
            return button.gameObject;
        }

        public static GameObject SettingsButton(SceneBuilder s, GameObject parent, string name, UnityEngine.Events.UnityAction panel)
        {
            var button = s.Add<Button>(name, parent);
            var item = button.gameObject.AddComponent<SettingsMenuBehaviour>();
            item.settingsMenuButtonActive = s.Obj(name + "_Active", button.gameObject);
            button.onClick.AddListener(item.ToggleButton);
            button.onClick.AddListener(panel);
            return button.gameObject;
        }

        public static void Toggle(SceneBuilder s, GameObject parent, Properties.SettingsPropName prop)
        {
            var toggle = s.Add<SettingsToggleController>("Setting_" + prop, parent);
            toggle.settingsPropName = prop;
            toggle.toggle = s.Add<UnityEngine.UI.Toggle>("Toggle_" + prop, toggle.gameObject);
        }

        public static SettingsDropdownController DropdownSetting(SceneBuilder s, GameObject parent, Properties.SettingsPropName prop)
        {
            return SetDropdown(s, s.Add<SettingsDropdownController>("Setting_" + prop, parent), prop);
        }

        public static SettingsDropdownController SetDropdown(SceneBuilder s, SettingsDropdownController dropdown, Properties.SettingsPropName prop)
        {
            dropdown.propName = prop;
            dropdown.dropdown = Dropdown(s, "Dropdown_" + prop, dropdown.gameObject);
            dropdown.userInfo = s.Add<TextMeshProUGUI>("UserInfo_" + prop, dropdown.gameObject);
            return dropdown;
        }

        public static void FolderSetting(SceneBuilder s, Properties.SettingsPropName prop)
        {
            var folder = s.Add<SettingsInputController>("Setting_" + prop);
            folder.propName = prop;
            folder.inputField = InputField(s, "Input_" + prop, folder.gameObject);
        }
    }
}
