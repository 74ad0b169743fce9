/*
 * Tests that drive Unity's input devices and EventTrigger handlers on a loaded machine scene, then
 * check the key pairs the app wrote into the shared-memory queue VICE_IOI_INPUT_QUEUE, along with
 * the on-screen keys, the settings panel and the layout setup pages. Slots reads the whole queue,
 * and Sent turns only the pairs past pairsRead into text and moves pairsRead on, so each assertion
 * sees just what its own step produced. LoadMachine has to run before any object lookup, because
 * it sets the host layout before the scene starts. PowerOn also points VICE_HOME_DIR at OwnVice()
 * and waits on the power switch, and PowerOff has to follow it. Dispose undoes what the tests
 * change: held keys, the host layout and full-screen mode.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using Xunit;

// Typing: PC keys, clicks on the 3D keyboard and on its key graphics reach VICE's input queue in the chosen layout;
// the host's modifiers, the footer indicator, the input settings panel and the keyboard layout setup.
public class KeyboardTests : TestHost
{
    /// <summary>
    /// Index of the next unread (code, down) pair in the queue. Sent is the only code that moves
    /// it, and a new test instance starts it at 0, so a second call to Sent returns only the pairs
    /// written after the first.
    /// </summary>
    int pairsRead;

    /// <summary>
    /// Host.Reset runs first, then every Key enum value is released, so a press left behind by a
    /// failed assertion does not carry into the next test. The layout and windowed mode are put
    /// back because LoadMachine, SetupPagesPreselect… and the F11 test change them.
    /// </summary>
    public override void Dispose()
    {
        Host.Reset();
        foreach (Key key in Enum.GetValues(typeof(Key)))
        {
            Keyboard.current.Release(key);
        }
        Keyboard.current.keyboardLayout = "00000409";
        Screen.fullScreen = false;
        base.Dispose();
    }

    /// <summary>
    /// Gives the first loaded active object of type T, or null when there is none. Later member
    /// accesses then throw rather than fail an assertion.
    /// </summary>
    static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    // The machine scene, started with the host's keyboard layout (the machine's KEYBOARD_MAPPING follows it on a first start).
    static void LoadMachine(string scene, string hostLayout = "0000040b")
    {
        // Two frames are run after the load so the scene's objects exist before the test looks
        // them up.
        Keyboard.current.keyboardLayout = hostLayout;
        Host.LoadScene(scene);
        Host.RunFrames(2);
    }

    /// <summary>
    /// Keys go down in the given order and come up in reverse, so modifiers listed first stay held
    /// around the later keys. For example, {LeftShift, Digit2} gives Shift down, 2 down, 2 up,
    /// Shift up.
    /// </summary>
    static void Type(params Key[] keys)
    {
        foreach (Key key in keys)
        {
            Keyboard.current.Press(key);
        }
        foreach (Key key in keys.Reverse())
        {
            Keyboard.current.Release(key);
        }
    }

    /// <summary>
    /// Sends a down and an up with the same button straight to the object's EventTrigger, with no
    /// raycast. A missing object name throws a NullReferenceException at GetComponent.
    /// </summary>
    static void Click(string objectName, PointerEventData.InputButton button = PointerEventData.InputButton.Left)
    {
        var trigger = GameObject.Find(objectName).GetComponent<EventTrigger>();
        trigger.OnPointerDown(new PointerEventData { button = button });
        trigger.OnPointerUp(new PointerEventData { button = button });
    }

    static int[] Slots()
    {
        // OpenExisting throws if the app has not created the mapping yet. The 1024-byte view holds
        // 256 Int32 slots, read in order.
        using (var file = MemoryMappedFile.OpenExisting("VICE_IOI_INPUT_QUEUE"))
        using (var view = file.CreateViewAccessor(0, 1024))
        {
            return Enumerable.Range(0, 256).Select(i => view.ReadInt32(i * 4)).ToArray();
        }
    }

    // The (key code, down) pairs written to VICE_IOI_INPUT_QUEUE since the last call, read as VICE reads them: "KEY_a+ KEY_a-".
    string Sent()
    {
        int[] slots = Slots();
        var pairs = new List<string>();
        // Pair i occupies slots 2i (the code) and 2i+1 (the state). Reading stops at the first
        // code of -1 or after 128 pairs, which is the whole view. For example, slots [a, 1, a, 0,
        // -1, …] print as "KEY_a+ KEY_a-", because only the value 1 is shown as "+".
        for (; pairsRead < 128 && slots[pairsRead * 2] != -1; pairsRead++)
        {
            pairs.Add((KeyCodeVice.ViceKeyCode)slots[pairsRead * 2] + (slots[pairsRead * 2 + 1] == 1 ? "+" : "-"));
        }
        return string.Join(" ", pairs);
    }

    [Fact]
    public void PcKeyIsWrittenToTheQueueAndShownOnTheOsk()
    {
        LoadMachine("C64");
        var oskKey = GameObject.Find("vkey_A").GetComponent<Renderer>();
        Color released = oskKey.material.color;
        // The OSK key's material colour and the Key_A animator's Down flag have to follow the
        // press and come back on release, and both are checked before the queue is read.
        Keyboard.current.Press(Key.A);
        Assert.NotEqual(released, oskKey.material.color);
        Assert.True(GameObject.Find("Key_A").GetComponent<Animator>().GetBool("Down"));
        Keyboard.current.Release(Key.A);
        Assert.Equal(released, oskKey.material.color);
        Assert.False(GameObject.Find("Key_A").GetComponent<Animator>().GetBool("Down"));
        Assert.Equal("KEY_a+ KEY_a-", Sent());
    }

    // The link is picked by the modifiers held (AltGr, left Ctrl, right Ctrl, Shift/Caps Lock, none) from the OS keymap
    // of the machine's layout, and the emulator key is wrapped in shift / CBM / anti-shift as its modifier says.
    [Theory]
    [InlineData("C64", "0000040b", new[] { Key.LeftShift, Key.Digit2 }, "X_LSHIFT+ X_LSHIFT+ KEY_2+ KEY_2- X_LSHIFT- X_LSHIFT-")]
    [InlineData("C64", "00000409", new[] { Key.LeftShift, Key.Digit2 }, "X_LSHIFT+ X_LSHIFT- BRACKET_LEFT+ BRACKET_LEFT- X_LSHIFT+ X_LSHIFT-")]
    [InlineData("C64", "0000040b", new[] { Key.RightAlt, Key.Digit2 }, "BRACKET_LEFT+ BRACKET_LEFT-")]
    [InlineData("C64", "0000040c", new[] { Key.LeftCtrl, Key.Digit1 }, "X_LCONTROL+ KEY_1+ KEY_1- X_LCONTROL-")]
    [InlineData("C64", "0000040c", new[] { Key.RightCtrl, Key.Digit1 }, "X_TAB+ KEY_1+ KEY_1- X_TAB-")]
    [InlineData("C64", "0000040b", new[] { Key.CapsLock, Key.A }, "X_CAPS_LOCK+ X_LSHIFT+ KEY_a+ KEY_a- X_LSHIFT-")]
    [InlineData("VIC-20", "00000409", new[] { Key.RightShift, Key.Digit2 }, "X_RSHIFT+ X_RSHIFT- BRACKET_LEFT+ BRACKET_LEFT- X_RSHIFT+ X_RSHIFT-")]
    [InlineData("VIC-20", "0000040c", new[] { Key.Tab, Key.Digit1 }, "X_TAB+ KEY_1+ KEY_1- X_TAB-")]
    [InlineData("PET2001-8", "00000409", new[] { Key.A }, "KEY_a+ KEY_a-")]
    [InlineData("PET2001-8", "00000409", new[] { Key.LeftShift, Key.Digit2 }, "X_LSHIFT+ X_LSHIFT- GRAVE_ACCENT+ GRAVE_ACCENT- X_LSHIFT+ X_LSHIFT-")]
    [InlineData("PET2001-8", "00000409", new[] { Key.Tab, Key.A }, "X_TAB+ KEY_a+ KEY_a- X_TAB-")]
    public void PcKeysAreSentInTheMachinesLayout(string scene, string hostLayout, Key[] keys, string sent)
    {
        // Type presses the modifiers first. With host layout 00000409, Shift+2 on the C64 shows
        // the host Shift going up before BRACKET_LEFT and down again after it. The emulator key is
        // therefore sent unshifted while the user's Shift still counts as held. With 0000040b the
        // same keys give KEY_2 inside a doubled X_LSHIFT.
        LoadMachine(scene, hostLayout);
        Type(keys);
        Assert.Equal(sent, Sent());
    }

    [Fact]
    public void ClickedKeyIsSentAndShiftLockLatches()
    {
        LoadMachine("C64");
        var a = GameObject.Find("Key_A").GetComponent<EventTrigger>();
        // A right-button down on its own must add nothing to the queue. Click then uses the left
        // button.
        a.OnPointerDown(new PointerEventData { button = PointerEventData.InputButton.Right });
        Assert.Equal("", Sent());
        Click("Key_A");
        Assert.Equal("KEY_a+ KEY_a-", Sent());

        var capsKey = GameObject.Find("vkey_CAPS").GetComponent<Renderer>();
        Color released = capsKey.material.color;
        // SHIFT_LOCK latches: CAPS_LOCK stays true and vkey_CAPS keeps the pressed colour until
        // the second click. In the expected text, the A typed in between is wrapped in
        // X_CAPS_LOCK+ and X_LSHIFT±, and the second click sends X_CAPS_LOCK- before the plain A.
        Click("Key_SHIFT_LOCK");
        Assert.True(Find<VirtualKeyboardController>().CAPS_LOCK);
        Assert.NotEqual(released, capsKey.material.color);
        Click("Key_A");
        Click("Key_SHIFT_LOCK");
        Assert.Equal(released, capsKey.material.color);
        Click("Key_A");
        Assert.Equal("X_CAPS_LOCK+ X_LSHIFT+ KEY_a+ KEY_a- X_LSHIFT- X_CAPS_LOCK- KEY_a+ KEY_a-", Sent());
    }

    [Theory]
    [InlineData("C64", "KeyGraph_A_CBM", "X_LCONTROL+ KEY_a+ KEY_a- X_LCONTROL-")]
    [InlineData("VIC-20", "KeyGraph_POUND_SHIFT", "X_LSHIFT+ X_INS+ X_INS- X_LSHIFT-")]
    [InlineData("PET2001-8", "KeyGraph_A_SHIFT", "KEY_A+ KEY_A-")]
    public void ClickedKeyGraphicSendsTheKeyWithCbmOrShift(string scene, string keyGraph, string sent)
    {
        LoadMachine(scene);
        // Each key graphic sends its base key with the CBM or shift wrapping named in the object.
        // On the PET row, the shifted A is sent as KEY_A with no X_LSHIFT around it.
        Click(keyGraph);
        Assert.Equal(sent, Sent());
    }

    [Fact]
    public void InputSettingsPanelOpensAndClosesAndKeysWaitWhileItIsOpen()
    {
        LoadMachine("C64");
        var inputSettings = Find<InputSettings>();
        var panel = GameObject.Find("Input_Settings_Panel").GetComponent<CanvasGroup>();
        var mask = Find<GameController>().sideMenuMainController.backgroundClickMask.gameObject;
        // While the panel is open, the four CanvasGroup flags and the side menu's click mask are
        // all on, and typing adds nothing to the queue.
        inputSettings.TogglePanel();
        Assert.True(inputSettings.panelOpen && panel.alpha == 1 && panel.interactable && panel.blocksRaycasts && mask.activeSelf);
        Type(Key.A);
        Assert.Equal("", Sent());

        inputSettings.TogglePanel();
        Assert.False(inputSettings.panelOpen || panel.alpha == 1 || panel.interactable || panel.blocksRaycasts || mask.activeSelf);
        // After the panel closes, the queue holds just this A. The key typed while the panel was
        // open was not written later either.
        Type(Key.A);
        Assert.Equal("KEY_a+ KEY_a-", Sent());
    }

    // ---- with VICE running (the stand-in in the output folder)

    GameController PowerOn(string scene)
    {
        // The home folder is saved before the scene loads, so the scene can read it at start-up.
        // The wait needs both machinePowerOn and allowPowerSwitching, within RunUntil's limit of
        // 30.
        PlayerPrefs.SetString("VICE_HOME_DIR", OwnVice());
        PlayerPrefs.Save();
        LoadMachine(scene);
        var gameController = Find<GameController>();
        gameController.computerPower.OnClickSwitchPower();
        Assert.True(Host.RunUntil(() => gameController.machineState.machinePowerOn && gameController.computerPower.allowPowerSwitching, 30));
        return gameController;
    }

    static void PowerOff(GameController gameController)
    {
        // Same switch, waiting for power off with switching allowed again, so the next test starts
        // from a switched-off machine.
        gameController.computerPower.OnClickSwitchPower();
        Assert.True(Host.RunUntil(() => !gameController.machineState.machinePowerOn && gameController.computerPower.allowPowerSwitching, 30));
    }

    // The key messages the VICE window got, as its log lists them: "UP 160".
    string ViceKeyMessages(string logName)
    {
        // FileShare.ReadWrite lets the log be read while the VICE process still holds it open for
        // writing. Only WM_KEYDOWN and WM_KEYUP lines are kept, and for example "WM_KEYUP
        // wParam=160" becomes "UP 160".
        using (var stream = new FileStream(Path.Combine(dataDir, "VICE", "bin", logName), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            return string.Join(" ", Regex.Matches(new StreamReader(stream).ReadToEnd(), @"WM_KEY(DOWN|UP) wParam=(\d+)").Cast<Match>()
                .Select(m => m.Groups[1].Value + " " + m.Groups[2].Value));
        }
    }

    // Each key sent to the queue also goes to the VICE window as EOT (4); a released host modifier goes up there (SendInputUtil).
    [Fact]
    public void TabIsCtrlReleasedModifiersGoUpInTheViceWindowAndF11TogglesFullScreen()
    {
        var gameController = PowerOn("C64");
        Type(Key.Tab);
        Assert.Equal("X_TAB+ X_TAB-", Sent());
        Type(Key.LeftShift);
        Type(Key.RightAlt);
        string expected = "DOWN 4 UP 4 UP 163 DOWN 4 UP 4 UP 160 UP 162 UP 165";
        // The log must match the whole sequence in order. The failure message shows the log's
        // actual key messages.
        Assert.True(Host.RunUntil(() => ViceKeyMessages("x64.log") == expected, 10), ViceKeyMessages("x64.log"));

        // F11 toggles Screen.fullScreen each time it is typed. Dispose sets it back to windowed.
        Type(Key.F11);
        Assert.True(Screen.fullScreen);
        Type(Key.F11);
        Assert.False(Screen.fullScreen);
        PowerOff(gameController);
    }

    [Fact]
    public void FooterKeyboardIndicatorFollowsTheViceWindowInFront()
    {
        var gameController = PowerOn("VIC-20");
        var footer = Find<FooterKeyboardController>();
        // Right after UpdateActive the indicator is on, and it goes off within 5 while the VICE
        // window is not brought forward.
        footer.UpdateActive();
        Assert.True(footer.FooterKeyboardActive.activeSelf);
        Assert.True(Host.RunUntil(() => !footer.FooterKeyboardActive.activeSelf, 5));

        gameController.vice.Activate();
        footer.UpdateActive();
        // After vice.Activate the indicator has to stay on for the whole wait of 1, so RunUntil
        // returning false is the pass. Hiding the window with SW_HIDE turns it off again.
        Assert.False(Host.RunUntil(() => !footer.FooterKeyboardActive.activeSelf, 1));
        WinApi.ShowWindow(gameController.vice.emuWindowHandle, WinApi.SW_HIDE);
        Assert.True(Host.RunUntil(() => !footer.FooterKeyboardActive.activeSelf, 5));
        PowerOff(gameController);
    }

    [Fact]
    public void EmulatorShutdownResetsTheInputQueue()
    {
        var gameController = PowerOn("PET2001-8");
        Type(Key.A);
        Assert.Equal("KEY_a+ KEY_a-", Sent());
        PowerOff(gameController);
        // After power off, all 256 slots read -1, so Sent would return nothing.
        Assert.All(Slots(), slot => Assert.Equal(-1, slot));
    }

    // ---- the keyboard layout setup (Main scene)

    [Fact]
    public void LayoutChosenInTheMainSetupIsTypedInTheNextMachine()
    {
        PlayerPrefs.SetString("DEFAULT_KEYBOARD_MAPPING", "FI - Finnish");
        PlayerPrefs.Save();
        Host.LoadScene(Scenes.Main);
        Host.RunFrames(2);
        var setup = Find<KeyboardLayoutMainSetupController>();
        var dropdown = setup.keyboarMappingDropdown;
        // The dropdown lists KeyboardLayout.keyboardLayout.Values in that order, and the caption
        // shows the stored default.
        Assert.Equal(KeyboardLayout.keyboardLayout.Values, dropdown.options.Select(o => o.text));
        Assert.Equal("FI - Finnish", dropdown.captionText.text);

        dropdown.value = dropdown.options.FindIndex(o => o.text == "US - American");
        // UpdateDefaultMapping writes only the default prop. Save copies it to the C64, PET and
        // VIC20 mappings and reports this in the info text.
        setup.UpdateDefaultMapping();
        var props = Find<MainController>().props;
        Assert.Equal("US - American", props.GetProp(Properties.BreadboxPropName.DEFAULT_KEYBOARD_MAPPING));
        setup.Save();
        Assert.Equal("All keyboard mappings set to US - American", Find<MainSetupController>().infoText.text);
        Assert.All(new[] { "C64", "PET", "VIC20" }, machine => Assert.Equal("US - American", props.GetProp(machine + "_KEYBOARD_MAPPING")));

        // The host layout 0000040b is loaded here, yet Shift+2 comes out exactly as in the
        // 00000409 C64 case above, because the stored C64 mapping decides.
        LoadMachine("C64", "0000040b");
        Type(Key.LeftShift, Key.Digit2);
        Assert.Equal("X_LSHIFT+ X_LSHIFT- BRACKET_LEFT+ BRACKET_LEFT- X_LSHIFT+ X_LSHIFT-", Sent());
    }

    // The wizard's page preselects the host's layout (US when it is not listed), the main setup page the stored default (the first when not listed).
    [Theory]
    [InlineData("0000040C", "SE - Swedish", "FR - French", "SE - Swedish")]
    [InlineData("00000419", "JP - Japanese", "US - American", "DE - German")]
    public void SetupPagesPreselectTheHostLayoutOrTheStoredDefault(string hostLayout, string storedDefault, string wizardShows, string mainSetupShows)
    {
        // The host layout and the stored default are set before the Main scene loads. In the
        // second row neither value is listed, so the wizard falls back to US - American and the
        // main page to DE - German, its first option.
        Keyboard.current.keyboardLayout = hostLayout;
        PlayerPrefs.SetString("DEFAULT_KEYBOARD_MAPPING", storedDefault);
        PlayerPrefs.Save();
        Host.LoadScene(Scenes.Main);
        Host.RunFrames(2);
        Assert.Equal(wizardShows, Find<KeyboardLayoutSetupController>().keyboarMappingDropdown.captionText.text);
        Assert.Equal(mainSetupShows, Find<KeyboardLayoutMainSetupController>().keyboarMappingDropdown.captionText.text);
    }
}
