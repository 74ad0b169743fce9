/*
 * Drives a loaded machine scene through its settings controls, side menu, info panel and footer,
 * and checks both the immediate effect and, by loading the scene again, what PlayerPrefs kept.
 * Each test starts with Load, which can seed PlayerPrefs first, loads a scene and runs two frames
 * before returning its GameController. The controls are then found by the "Setting_" name
 * convention or by the prop a dropdown carries, changed in code and stored with an explicit Save.
 * Devices, frames, input and time come from the TestHost's Host and DirectInput.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using SharpDX.DirectInput;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.UI;
using Xunit;
using static Properties.SettingsPropName;

// In a machine: the settings panels, the side menu, the info panel and the footer.
public class SettingsTests : TestHost
{
    /// <summary>
    /// Returns an active object of that type from the loaded scenes, or null when there is none.
    /// </summary>
    static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    /// <summary>
    /// The prefs arrive as key and value pairs: a key at each even index and its value right after
    /// it, so Load("C64", "C64_AUTO_HIDE_UI", "True") sets one pref.
    /// </summary>
    static GameController Load(string scene, params string[] prefs)
    {
        for (int i = 0; i < prefs.Length; i += 2)
        {
            PlayerPrefs.SetString(prefs[i], prefs[i + 1]);
        }
        // Saved before the scene is loaded so the values are already stored when it starts.
        PlayerPrefs.Save();
        Host.LoadScene(scene);
        Host.RunFrames(2);
        return Find<GameController>();
    }

    /// <summary>
    /// The enum's member name builds the object name, so SCREEN_BRIGHTNESS looks for
    /// "Setting_SCREEN_BRIGHTNESS".
    /// </summary>
    static T Setting<T>(Enum prop) where T : Component => GameObject.Find("Setting_" + prop).GetComponent<T>();

    /// <summary>
    /// Single throws unless exactly one dropdown controller in the scene has this propName.
    /// </summary>
    static SettingsDropdownController DropdownSetting(Properties.SettingsPropName prop) =>
        UnityEngine.Object.FindObjectsOfType<SettingsDropdownController>().Single(d => d.propName == prop);

    static void Choose(SettingsDropdownController setting, string option)
    {
        // The option is matched on its exact text; FindIndex gives -1 when no option has that
        // text.
        setting.dropdown.value = setting.dropdown.options.FindIndex(o => o.text == option);
        setting.Save();
    }

    /// <summary>
    /// Invokes the button's handlers directly, with no pointer event or raycast, on the object
    /// found by name.
    /// </summary>
    static void Click(string button) => GameObject.Find(button).GetComponent<Button>().onClick.Invoke();

    /// <summary>
    /// The tests read an alpha of 1 as an open panel and 0 as a closed one.
    /// </summary>
    static float Alpha(string panel) => GameObject.Find(panel).GetComponent<CanvasGroup>().alpha;

    [Fact]
    public void TogglesAreSavedAndSeenAfterARestart()
    {
        var toggles = new[] { AUTO_HIDE_UI, PRG_FILE_SUPPORT,
            AMBIENT_KEYPRESS_SOUNDS, AMBIENT_JOYSTICK_SOUNDS };
        // Each toggle is switched on and saved in turn, and its machine prop must read true
        // straight after its own Save.
        var gc = Load("C64");
        foreach (var prop in toggles)
        {
            var setting = Setting<SettingsToggleController>(prop);
            setting.toggle.isOn = true;
            setting.Save();
            Assert.True(gc.props.IsMachinePropTrue(prop));
        }
        // Checked once after the loop, so any of the four saves may have set the flag.
        Assert.True(gc.audioController.audioPropsChanged);

        // Loading the scene again builds fresh controls, so a toggle that is still on must have
        // come from the stored prefs.
        Load("C64");
        Assert.All(toggles, prop => Assert.True(Setting<SettingsToggleController>(prop).toggle.isOn));
    }

    // A key typed on the PC and a game controller's fire button sound only while their ambient toggle is on;
    // a key clicked on the 3D keyboard always sounds.
    [Fact]
    public void AmbientSoundTogglesSilenceTypedKeysAndTheJoystickButNotClickedKeys()
    {
        // Added before the scene loads so the joystick dropdown can list it; removed in finally so
        // later tests never see it.
        var pad = DirectInput.AddDevice("Pad A");
        try
        {
            var gc = Load("C64");
            // Joystick 1 is linked to the pad so that its button has a port to fire on.
            Choose(DropdownSetting(JOYSTICK_1_CONTROLLER), "Pad A");
            var audio = gc.audioController;
            var sound = audio.GetComponent<AudioSource>();
            var key = GameObject.Find("Key_A").GetComponent<EventTrigger>();
            // The off pass runs first, then the same inputs are repeated with both toggles on.
            foreach (bool on in new[] { false, true })
            {
                foreach (var prop in new[] { AMBIENT_KEYPRESS_SOUNDS, AMBIENT_JOYSTICK_SOUNDS })
                {
                    var setting = Setting<SettingsToggleController>(prop);
                    setting.toggle.isOn = on;
                    setting.Save();
                }
                // One tick after saving, before any input is sent.
                Host.Tick();

                // Cleared before each input so Assert.Same sees only the clip that input played;
                // null means it played none.
                sound.lastOneShot = null;
                Keyboard.current.Press(Key.A);
                Assert.Same(on ? audio.keyDown : null, sound.lastOneShot);
                Keyboard.current.Release(Key.A);

                sound.lastOneShot = null;
                // The button is held for a tick so it is polled, then released and ticked again so
                // the next pass starts from a fresh press.
                pad.State.Buttons[0] = true;
                Host.Tick();
                Assert.Same(on ? audio.joystickFire : null, sound.lastOneShot);
                pad.State.Buttons[0] = false;
                Host.Tick();

                sound.lastOneShot = null;
                // A left press on the 3D key goes through its EventTrigger and must give keyDown
                // in both passes.
                key.OnPointerDown(new PointerEventData { button = PointerEventData.InputButton.Left });
                Assert.Same(audio.keyDown, sound.lastOneShot);
                key.OnPointerUp(new PointerEventData { button = PointerEventData.InputButton.Left });
            }
        }
        finally
        {
            DirectInput.RemoveDevice(pad);
        }
    }

    [Fact]
    public void SlidersAreSavedAndSetTheBrightnessAgainAfterARestart()
    {
        var gc = Load("C64");
        var screen = Setting<SettingsSliderController>(SCREEN_BRIGHTNESS);
        // Half is the slider's value on a fresh start.
        Assert.Equal(0.5f, screen.slider.value);
        screen.slider.value = 0.7f;
        screen.Save();
        var monitor = Setting<MonitorBrightnessSliderController>(MONITOR_BRIGHTNESS);
        monitor.slider.value = 1f;
        monitor.Save();
        // The machine prop holds the value as text, so 0.7 is stored as "0.7".
        Assert.Equal("0.7", gc.props.GetMachineProp(SCREEN_BRIGHTNESS));

        Load("C64");
        Assert.Equal(0.7f, Setting<SettingsSliderController>(SCREEN_BRIGHTNESS).slider.value);
        Assert.Equal(1f, Setting<MonitorBrightnessSliderController>(MONITOR_BRIGHTNESS).slider.value);
        // After the reload the stored values are applied to the scene's volume colour filter and
        // to the monitor material, checked to three decimals.
        Assert.True(Find<Volume>().profile.TryGet(out ColorAdjustments colorAdjustments));
        Assert.Equal(0.8f, colorAdjustments.colorFilter.value.r, 3);
        Assert.Equal(0.9f, Find<Monitor>().GetComponent<Renderer>().sharedMaterial.GetFloat("_Brightness"), 3);

        // On the PET the monitor brightness is a plain slider controller that drives the
        // PetMonitor material instead.
        Load("PET2001-8");
        var pet = Setting<SettingsSliderController>(MONITOR_BRIGHTNESS);
        pet.slider.value = 0.9f;
        pet.Save();
        Assert.Equal(0.2f, Find<PetMonitor>().GetComponent<Renderer>().sharedMaterial.GetFloat("_Brightness"), 3);
    }

    [Fact]
    public void KeyboardMappingNeedsAnExitToTheMainMenuAndIsSeenAfterARestart()
    {
        var gc = Load("C64");
        var mapping = DropdownSetting(KEYBOARD_MAPPING);
        // US is the mapping shown when nothing has been chosen yet.
        Assert.Equal("US - American", mapping.dropdown.captionText.text);
        Choose(mapping, "SE - Swedish");
        Assert.Equal("Exit to main menu is required to apply the change!", mapping.userInfo.text);
        // The choice is stored at once, even though the message says it takes effect only after
        // leaving to the main menu.
        Assert.Equal("SE - Swedish", gc.props.GetMachineProp(KEYBOARD_MAPPING));

        Load("C64");
        mapping = DropdownSetting(KEYBOARD_MAPPING);
        Assert.Equal("SE - Swedish", mapping.dropdown.captionText.text);
        // Choosing the mapping that is already in effect gives no message.
        Choose(mapping, "SE - Swedish");
        Assert.Equal("", mapping.userInfo.text);
    }

    [Fact]
    public void PetColourSchemeShowsInTheInfoPanelAndIsSeenAfterARestart()
    {
        var gc = Load("PET2001-8");
        var info = Find<PetInfoTextUpdater>();
        // The info panel's monitor line starts out as white.
        Assert.Equal("9\" white phosphor monitor", info.monitorTMP.text);
        var scheme = DropdownSetting(MONITOR_COLOR_SCHEME);
        Assert.Equal("white", scheme.dropdown.captionText.text);
        Choose(scheme, "green");
        Assert.Equal("9\" green phosphor monitor", info.monitorTMP.text);
        // Here the scheme changes with no message, unlike the powered-on case in the setup test
        // further down.
        Assert.Equal("", scheme.userInfo.text);

        Load("PET2001-8");
        Assert.Equal("green", DropdownSetting(MONITOR_COLOR_SCHEME).dropdown.captionText.text);
        Assert.Equal("9\" green phosphor monitor", Find<PetInfoTextUpdater>().monitorTMP.text);
    }

    [Fact]
    public void JoystickControllersListTheDevicesAndWarnWhenOneIsLinkedTwice()
    {
        DeviceInstance pad = DirectInput.AddDevice("Pad A"), padB = null;
        try
        {
            var gc = Load("C64");
            var joystick1 = DropdownSetting(JOYSTICK_1_CONTROLLER);
            var joystick2 = DropdownSetting(JOYSTICK_2_CONTROLLER);
            // The first option is always JoystickDevice.NONE, with the devices after it.
            Assert.Equal(JoystickDevice.NONE, joystick1.dropdown.options[0].text);
            Choose(joystick1, "Pad A");
            Assert.Equal("", joystick1.userInfo.text);
            Choose(joystick2, "Pad A");
            Assert.Equal("Same controller linked twice, it may not work.", joystick2.userInfo.text);
            // The stored value is the pad's position in the list, "---" and its name, so with Pad
            // A right after NONE it is "1---Pad A".
            Assert.Equal(joystick1.dropdown.value + "---Pad A", gc.props.GetMachineProp(JOYSTICK_2_CONTROLLER));

            Load("C64");
            Assert.Equal("Pad A", DropdownSetting(JOYSTICK_1_CONTROLLER).dropdown.captionText.text);
            // The second port's link is also read back after the reload.
            Assert.Equal("Pad A", Find<JoystickActivationController>().connectedController2Name);

            // The chosen controller moves up the list when one before it is unplugged: it is found by its name.
            padB = DirectInput.AddDevice("Pad B");
            Load("C64");
            Choose(DropdownSetting(JOYSTICK_1_CONTROLLER), "Pad B");
            // Removing Pad A moves Pad B from the third option to the second, so its stored
            // position is out of date.
            DirectInput.RemoveDevice(pad);
            Load("C64");
            Assert.Equal("Pad B", DropdownSetting(JOYSTICK_1_CONTROLLER).dropdown.captionText.text);
        }
        finally
        {
            // Both devices are removed whatever the outcome, including a pad already removed
            // within the test.
            DirectInput.RemoveDevice(pad);
            DirectInput.RemoveDevice(padB);
        }
    }

    [Fact]
    public void LibraryFolderIsStoredWhenItExistsAndShownAsAnErrorWhenMissing()
    {
        var gc = Load("C64");
        var disks = Setting<SettingsInputController>(DISK_LIBRARY_FOLDER);
        Color normal = disks.inputField.textComponent.color;
        // dataDir comes from the TestHost; nothing is created under "missing".
        string missing = Path.Combine(dataDir, "missing");
        disks.inputField.text = missing;
        disks.Save();
        // A path that does not exist changes the text colour and leaves the prop empty.
        Assert.NotEqual(normal, disks.inputField.textComponent.color);
        Assert.Equal("", gc.props.GetMachineProp(DISK_LIBRARY_FOLDER));

        string folder = Path.Combine(dataDir, "disks");
        Directory.CreateDirectory(folder);
        // One .d64 file is written so the disk search has exactly one result to report.
        File.WriteAllText(Path.Combine(folder, "game.d64"), "");
        disks.inputField.text = folder;
        // This time the path in the field is applied through OpenFileExplorer instead of Save.
        disks.OpenFileExplorer();
        Assert.Equal(normal, disks.inputField.textComponent.color);
        Assert.Equal(folder, gc.props.GetMachineProp(DISK_LIBRARY_FOLDER));
        Assert.Equal("Results: 1", Find<DiskSearchResultController>().resultInfo.text);

        Load("C64");
        Assert.Equal(folder, Setting<SettingsInputController>(DISK_LIBRARY_FOLDER).inputField.text);
    }

    [Fact]
    public void ResetClearsTheMedia()
    {
        // The PlayerPrefs keys carry the "C64_" prefix, while the props are read back by the
        // unprefixed PropName, as the first assertion shows.
        var gc = Load("C64", "C64_DISK1_FILE_FULLPATH", "/lib/game.d64", "C64_TAPE1_FILE_FULLPATH", "/lib/game.tap");
        Assert.Equal("/lib/game.d64", gc.props.GetMachineProp(Properties.PropName.DISK1_FILE_FULLPATH));
        Find<SettingsResetController>().ResetSimulatorState();
        // A reset empties both file paths and sets the tape name to its "- No tape -" placeholder.
        Assert.Equal("", gc.props.GetMachineProp(Properties.PropName.DISK1_FILE_FULLPATH));
        Assert.Equal("", gc.props.GetMachineProp(Properties.PropName.TAPE1_FILE_FULLPATH));
        Assert.Equal("- No tape -", gc.props.GetMachineProp(Properties.PropName.TAPE1_NAME));
    }

    [Fact]
    public void SideMenuOpensOnePanelAtATimeWithTheClickMaskAndTheSettingsSubMenu()
    {
        Load("C64");
        var side = Find<SideMenuMainController>();
        var mask = side.backgroundClickMask.gameObject;
        var info = Find<Info>();
        var settings = Find<Settings>();
        var settingsMenu = Find<SettingsMenuMainController>();
        // The settings submenu does not exist until the settings panel is opened and a tick has
        // run.
        Assert.Null(settingsMenu);
        // On load no side menu is open and the background click mask is hidden.
        Assert.False(side.IsSomeMenuActive() || mask.activeSelf);

        Click("SideMenu_Info");
        Assert.True(info.panelOpen && side.IsSomeMenuActive() && mask.activeSelf);
        // Opening Settings closes Info, so only one side panel is open at a time.
        Click("SideMenu_Settings");
        Assert.False(info.panelOpen);
        Assert.True(settings.panelOpen && side.IsSomeSettingsMenuActive());
        Host.Tick();
        settingsMenu = Find<SettingsMenuMainController>();
        Assert.NotNull(settingsMenu);

        Click("SettingsMenu_Monitor");
        Assert.False(settings.panelOpen);
        Assert.True(Find<MonitorSettings>().panelOpen && settingsMenu.IsSomeMenuActive());
        Assert.Equal(1, Alpha("Monitor_Settings_Panel"));
        // A second click on the same entry closes its panel, and a third opens it again for the
        // steps below.
        Click("SettingsMenu_Monitor");
        Assert.False(Find<MonitorSettings>().panelOpen);
        Click("SettingsMenu_Monitor");

        // Opening Info from the side menu closes both the monitor panel and the whole settings
        // submenu.
        Click("SideMenu_Info");
        Assert.False(Find<MonitorSettings>().panelOpen || settingsMenu.gameObject.activeSelf);
        Assert.True(info.panelOpen);
        Click("SideMenu_Info");
        // Closing the last open menu also hides the click mask.
        Assert.False(side.IsSomeMenuActive() || mask.activeSelf);
    }

    [Fact]
    public void SideUiHidesItselfWhenAutoHideIsSetAndNoMenuIsOpen()
    {
        // The pref key carries the machine prefix "C64_".
        Load("C64", "C64_AUTO_HIDE_UI", "True");
        var side = Find<SideMenuMainController>();
        var hide = Find<HideAndSeekUI>();
        var animator = hide.GetComponent<Animator>();
        Click("SideMenu_Info");
        // While Info is open the hide animation is triggered but must not reach the HideUI state.
        hide.TriggerHideFromStartAnimation();
        Assert.NotEqual("HideUI", animator.CurrentState);

        Click("SideMenu_Info");
        // Once the menu closes, the animator must reach HideUI before RunUntil's limit of 5 runs
        // out.
        Assert.True(Host.RunUntil(() => animator.CurrentState == "HideUI", 5));
        hide.AnimReady();
        // After the hide animation reports ready, the pointer entering the side menu brings it
        // back to ShowUI.
        side.PointerEnter();
        Assert.Equal("ShowUI", animator.CurrentState);
    }

    [Fact]
    public void SideMenuIconsFollowTheConnectedDevices()
    {
        Load("PET2001-8");
        var icons = Find<SideMenuIconVisibilityController>();
        // The PET scene shows floppy, tape and monitor icons but neither cartridge nor PRG.
        Assert.True(icons.floppyIcon.activeSelf && icons.tapeIcon.activeSelf && icons.monitorIcon.activeSelf);
        Assert.False(icons.cartridgeIcon.activeSelf || icons.prgIcon.activeSelf);

        var gc = Load("C64");
        icons = Find<SideMenuIconVisibilityController>();
        Assert.True(icons.cartridgeIcon.activeSelf);
        // The prop is set directly and only checked after a setting is saved, which is when the
        // icons are seen to follow it.
        gc.props.SetMachineProp(Properties.SystemPropName.TAPE_DRIVE_CONNECTED, "False");
        var prg = Setting<SettingsToggleController>(PRG_FILE_SUPPORT);
        prg.toggle.isOn = true;
        prg.Save();
        Assert.False(icons.tapeIcon.activeSelf);
        // PRG files stay hidden: the machine's Properties force PRG_FILES_SUPPORTED off.
        Assert.False(icons.prgIcon.activeSelf);
    }

    [Fact]
    public void SetupOffersTheUpdateAndWhilePoweredOnTheFooterCountsFramesAndSettingsWait()
    {
        // The emulator home points at the copy beside the test binaries, and version "3.5.2" is
        // older than the one on offer, so Update is shown.
        var gc = Load("PET2001-8", "VICE_HOME_DIR", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VICE"), "VICE_IOI_VERSION", "3.5.2");
        Assert.Equal("VICE IOI v.3.5.2", GameObject.Find("ViceVersionValue").GetComponent<TMPro.TMP_Text>().text);
        Assert.Equal("Update", Find<SettingsSetupButtonController>().buttonText.text);
        Assert.Equal("New emulator version is available. Please update.", gc.footerLogger.infoText.text);
        var power = Find<FooterPowerButton>();
        var spinner = gc.footerSpinner.spinnerIcon;
        Assert.False(spinner.activeSelf);
        // The spinner stays on from the power switch until the monitor is powered and switching is
        // allowed again, within RunUntil's limit of 30.
        power.SwitchPower();
        Assert.True(spinner.activeSelf && power.footerPowerButtonActive.activeSelf);
        Assert.True(Host.RunUntil(() => gc.machineState.monitorPowerOn && gc.computerPower.allowPowerSwitching, 30));
        Assert.False(spinner.activeSelf);
        var fps = Find<FooterFpsLogger>();
        // OpenExisting throws if no memory-mapped file has that name, so the emulator must have
        // created it by now.
        using (var video = MemoryMappedFile.OpenExisting("VICE_IOI_VIDEO_OUTPUT").CreateViewAccessor())
        {
            // VICE's frames, as it counts them in the fourth word, one a frame until the logger's next second.
            uint frame = 0;
            // Write(12, uint) puts four bytes at byte offset 12; the counter goes up each step
            // until the footer shows any rate other than "FPS: 0".
            Assert.True(Host.RunUntil(() => { video.Write(12, ++frame); return fps.footerFPS.text != "FPS: 0"; }, 5));
        }

        // While powered on, changing a setting, resetting and updating are each refused with their
        // own message.
        var scheme = DropdownSetting(MONITOR_COLOR_SCHEME);
        Choose(scheme, "green");
        Assert.Equal("Computer power OFF is required to apply the change!", scheme.userInfo.text);
        var reset = Find<SettingsResetController>();
        reset.ResetSimulatorState();
        Assert.Equal("Power off (simulated computer) is required before this action.", reset.userInfo.text);
        Find<SettingsSetupButtonController>().ClickSetupOrUpdate();
        Assert.Equal("Computer Shutdown is required before update.", gc.footerLogger.infoText.text);

        power.SwitchPower();
        // After powering off, the scheme message clears, and one more tick later the FPS logger
        // has stopped.
        Assert.True(Host.RunUntil(() => !gc.machineState.machinePowerOn && gc.computerPower.allowPowerSwitching, 30));
        Assert.Equal("", scheme.userInfo.text);
        Host.Tick();
        Assert.False(fps.loggingOn);
    }

    [Fact]
    public void FooterRefusesPowerWithoutViceAndGivesTheHintsOfTheCameraState()
    {
        var gc = Load("C64");
        var footer = gc.footerLogger;
        Find<FooterPowerButton>().SwitchPower();
        // The C64 scene has no emulator home configured, so the power button only shows the
        // install hint.
        Assert.Equal("To power up the computer, you need to install emulator first!", footer.infoText.text);

        // Passing true also collects inactive children, so every Activateable under the GUI is
        // checked, not only the visible ones.
        var gui = Find<GuiController>().GetComponentsInChildren<Activateable>(true);
        gc.FocusMonitor();
        // Focusing the monitor sets the camera state and the footer's scroll and right-click
        // hints.
        Assert.Equal(CameraState.monitor, gc.cameraController.GetCameraState());
        Assert.Equal("Zoom in/out", footer.mouseScrollText.text);
        Assert.Equal("Reset view", footer.mouseRightClickText.text);
        Assert.True(footer.mouseRightClickIcon.activeSelf);
        // In the monitor view every one of those buttons is hidden and its sphere collider is off,
        // so it can be neither seen nor clicked.
        Assert.All(gui, button => Assert.False(button.gameObject.activeSelf || button.GetComponent<SphereCollider>().enabled));

        // A state without hints leaves the texts as they were.
        gc.cameraController.SetCameraState((int)CameraState.keyboardCloseZoom);
        footer.HandleStateChange();
        Assert.Equal("Zoom in/out", footer.mouseScrollText.text);
    }
}
