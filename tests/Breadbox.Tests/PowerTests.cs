/*
 * Tests the power switch of each machine scene against the VICE found through the VICE_HOME_DIR
 * preference. Each test first calls Load, which sets gc and logFile for the helpers. It then
 * switches power on or off from the computer switch or the footer button and waits frame by frame
 * for the machine state to settle. Results are checked in what VICE left behind: the command line
 * and monitor commands in its log file, its top-level window as user32 records it, and the
 * shared-memory input queue and video output. Media makes empty files in dataDir for the media
 * properties and monitor commands to point at.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

// Power: VICE (the stand-in in the output folder) started and stopped by the power switch, its remote monitor, the monitor picture.
public class PowerTests : TestHost
{
    /// <summary>
    /// The VICE folder next to the test assembly. Load uses it unless told otherwise, and logFile
    /// is always built under it, even when a different home folder is passed to Load.
    /// </summary>
    static readonly string viceHome = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VICE");
    /// <summary>
    /// Set by Load; every helper and assertion that reads gc depends on Load having run first.
    /// </summary>
    GameController gc;
    string logFile;

    /// <summary>
    /// Used to open a visible window with VICE's window class and title, so that a second VICE
    /// instance appears to be running.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    static extern IntPtr CreateWindowExW(uint exStyle, string className, string windowName, uint style, int x, int y, int width, int height,
        IntPtr parent, IntPtr menu, IntPtr instance, IntPtr param);

    /// <summary>
    /// The preference must be saved before the scene loads, because the scene reads it at startup.
    /// The two frames give the scene time to set up before GameController is looked up.
    /// </summary>
    void Load(string scene, string viceHomeDir = null)
    {
        PlayerPrefs.SetString("VICE_HOME_DIR", viceHomeDir ?? viceHome);
        PlayerPrefs.Save();
        Host.LoadScene(scene);
        Host.RunFrames(2);
        gc = UnityEngine.Object.FindObjectOfType<GameController>();
        // The log name follows the scene: "C64" gives x64.log, "VIC-20" gives xvic.log, and any
        // other scene (here "PET2001-8") gives xpet.log.
        logFile = Path.Combine(viceHome, "bin", scene == "C64" ? "x64.log" : scene == "VIC-20" ? "xvic.log" : "xpet.log");
        // Deleting the old log makes Log and Commands see only what this test's run wrote.
        File.Delete(logFile);
    }

    /// <summary>
    /// Host.RunUntil returns false if its condition is not met within the given limit, so a
    /// power-on that never finishes fails the test here. A power-on is complete only when the
    /// machine is on, the footer spinner is gone, and switching is allowed again.
    /// </summary>
    void PowerOn(Action click)
    {
        click();
        Assert.True(Host.RunUntil(() => gc.machineState.machinePowerOn && !gc.footerSpinner.spinnerIcon.activeSelf, 30));
        Assert.True(Host.RunUntil(() => gc.computerPower.allowPowerSwitching, 10));
    }

    /// <summary>
    /// Power-off has one wait covering both conditions: the machine is off and the switch accepts
    /// clicks again.
    /// </summary>
    void PowerOff(Action click)
    {
        click();
        Assert.True(Host.RunUntil(() => !gc.machineState.machinePowerOn && gc.computerPower.allowPowerSwitching, 30));
    }

    string Log()
    {
        // The sharing flags let the file be read while VICE still has it open for writing or
        // deleting.
        using (var stream = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
        {
            return new StreamReader(stream).ReadToEnd();
        }
    }

    // The monitor commands VICE got, in order (the log holds the command line, then a "state:" line after each).
    string[] Commands() => Log().Split('\n').Skip(1).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("state:")).ToArray();

    // The window's "pid visible x y cx cy" as user32 keeps it.
    int[] Window(int handle) => File.ReadAllLines(Path.Combine(windowsDir, "window." + handle))[0].Split(' ').Select(int.Parse).ToArray();

    /// <summary>
    /// The content does not matter; only the path is used by the properties and the monitor
    /// commands.
    /// </summary>
    string Media(string name)
    {
        string file = Path.Combine(dataDir, name);
        File.WriteAllText(file, "");
        return file;
    }

    /// <summary>
    /// A null cartOption marks the PET, where no cartridge option is expected on the command line.
    /// </summary>
    [Theory]
    [InlineData("C64", "VICE (C64SC)", "-cartcrt")]
    [InlineData("PET2001-8", "VICE (PET)", null)]
    [InlineData("VIC-20", "VICE (VIC20)", "-cartA")]
    public void PowerOnStartsViceWithTheMediaAndPowerOffStopsIt(string scene, string title, string cartOption)
    {
        Load(scene);
        string disk = Media("my disk.d64"), tape = Media("tape.tap"), cart = Media("cart.crt");
        // Each tuple pairs an "attached" flag with its path property and the file, so disk, tape
        // and cartridge are all attached before power-on.
        foreach (var (attached, path, file) in new[] { (Properties.PropName.DISK1_ATTACHED, Properties.PropName.DISK1_FILE_FULLPATH, disk),
            (Properties.PropName.TAPE1_ATTACHED, Properties.PropName.TAPE1_FILE_FULLPATH, tape), (Properties.PropName.CART1_ATTACHED, Properties.PropName.CART1_FILE_FULLPATH, cart) })
        {
            gc.props.SetMachineProp(attached, "True");
            gc.props.SetMachineProp(path, file);
        }

        PowerOn(gc.computerPower.OnClickSwitchPower);
        string log = Log();
        // The first log line is the command line: the window title, then -config with vice.ini
        // from the streaming assets, then -logfile.
        Assert.StartsWith(title + " -config " + Path.Combine(Application.streamingAssetsPath, "vice.ini") + " -logfile ", log);
        // The disk path contains a space ("my disk.d64") and is expected in quotes, while the tape
        // path is expected unquoted.
        Assert.Contains("-8 \"" + disk + "\" -1 " + tape, log);
        // For the PET the cartridge entry is expected with an empty value even though a cartridge
        // path is set.
        Assert.Contains("unit1=\"" + tape + "\" unit8=\"" + disk + "\" cartridge=\"" + (cartOption == null ? "" : cart) + "\"", log);
        if (cartOption != null)
        {
            Assert.Contains(cartOption + " " + cart, log);
        }
        // The window is found by its class and title, and its handle must be the one the
        // controller stored.
        int window = WinApi.FindWindow("gdkWindowToplevel", title);
        Assert.Equal(window, gc.vice.emuWindowHandle);
        // After skipping the pid, the next three numbers are the visibility flag and the position:
        // the window is hidden (0) and placed at -500, -500.
        Assert.Equal(new[] { 0, -500, -500 }, Window(window).Skip(1).Take(3));
        // Only the PET's built-in screen comes on with the machine.
        Assert.Equal(scene == "PET2001-8", gc.machineState.monitorPowerOn);

        // The PET's colour scheme setting is tagged "UpdateOnPowerOn": the power-off refreshes it.
        var colorScheme = GameObject.Find("Setting_MONITOR_COLOR_SCHEME")?.GetComponent<SettingsDropdownController>();
        // The colour scheme setting exists only in the PET scene, so the lines that use it do
        // nothing in the other scenes.
        Assert.Equal(scene == "PET2001-8", colorScheme != null);
        if (colorScheme != null)
        {
            colorScheme.userInfo.text = "Computer power OFF is required to apply the change!";
        }
        // Two non-empty words are written into the queue first. After power-off, all 256 int slots
        // must read -1, so the whole queue has been reset, not only the written slots.
        using (var input = MemoryMappedFile.OpenExisting("VICE_IOI_INPUT_QUEUE").CreateViewAccessor())
        {
            input.Write(0, 65);
            input.Write(4, 1);
            PowerOff(gc.computerPower.OnClickSwitchPower);
            Assert.True(Enumerable.Range(0, 256).All(i => input.ReadInt32(i * 4) == -1));
        }
        // On power-off VICE receives exactly two commands, in this order: detach the disk, then
        // detach the tape. The cartridge gets no command.
        Assert.Equal(new[] { "detach 8", "detach 1" }, Commands());
        Assert.Equal(0, WinApi.FindWindow("gdkWindowToplevel", title));
        // The detach commands sent at power-off leave the disk's attached property set.
        Assert.True(gc.props.IsMachinePropTrue(Properties.PropName.DISK1_ATTACHED));
        // The `?? ""` makes this check pass trivially in scenes without the colour scheme setting.
        Assert.Equal("", colorScheme?.userInfo.text ?? "");
    }

    [Fact]
    public void PowerOnIsRefusedWithoutEmulatorOrWithAnotherViceRunning()
    {
        // The home folder given here has no emulator in it, so the power-on is refused.
        Load("C64", Path.Combine(dataDir, "VICE"));
        gc.computerPower.OnClickSwitchPower();
        Assert.Equal("To power up, you need to setup emulator first!", gc.footerLogger.infoText.text);
        // The power button's "PowerOn" animator flag is true even though the power-on was refused.
        Assert.True(gc.computerPower.powerButtonAnim.GetBool("PowerOn"));

        // Pointing the home folder at the real VICE shows that the later refusal comes only from
        // the extra window.
        gc.props.SetProp(Properties.BreadboxPropName.VICE_HOME_DIR, viceHome);
        // 0x10000000 is the Win32 WS_VISIBLE style. The window's class and title match the VICE
        // C64 window that FindWindow looks for.
        CreateWindowExW(0, "gdkWindowToplevel", "VICE (C64SC)", 0x10000000, 0, 0, 768, 544, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        // SwitchPower returns false instead of starting a second instance.
        Assert.False(gc.computerPower.SwitchPower());
        Assert.Equal("- Too many VICE instances running -", gc.footerLogger.infoText.text);
    }

    [Fact]
    public void AViceThatEndsWithoutItsWindowStopsTheSpinnerAndThePowerOnCanBeTriedAgain()
    {
        string home = OwnVice(), exe = Path.Combine(home, "bin", "x64sc.exe");
        // The emulator is replaced by a shell script holding only its first line, so the process
        // ends without ever opening a window. chmod makes it executable.
        File.WriteAllText(exe, "#!/bin/sh\n");
        Process.Start(new ProcessStartInfo("chmod", "+x \"" + exe + "\"") { UseShellExecute = false }).WaitForExit();
        Load("C64", home);
        gc.computerPower.OnClickSwitchPower();
        // The spinner must first appear (the start was attempted) and then disappear on its own,
        // with switching allowed again and the machine still off.
        Assert.True(Host.RunUntil(() => gc.footerSpinner.spinnerIcon.activeSelf, 5));
        Assert.True(Host.RunUntil(() => !gc.footerSpinner.spinnerIcon.activeSelf && gc.computerPower.allowPowerSwitching, 30));
        Assert.False(gc.machineState.machinePowerOn);

        // Putting the real emulator back shows that the failed start left nothing behind that
        // blocks a normal power-on.
        File.Copy(Path.Combine(viceHome, "bin", "x64sc.exe"), exe, true);
        PowerOn(gc.computerPower.OnClickSwitchPower);
    }

    [Fact]
    public void RemoteMonitorCommandsReachViceInOrderWhileOn()
    {
        Load("C64");
        PowerOn(gc.computerPower.OnClickSwitchPower);
        var client = gc.viceMonitorClient;
        string disk = Media("disk.d64"), tape = Media("tape.tap"), prg = Media("game.prg");
        client.AttachFloppy(new MediaFile().WithFileFullpath(disk));
        client.DetachFloppy();
        client.AttachTape(new MediaFile().WithFileFullpath(tape));
        client.TapePressStop();
        client.TapePressPlay();
        client.TapePressffwd();
        client.TapePressRew();
        client.TapePressRec();
        client.TapeReset();
        client.TapeResetCounter();
        client.DetachTape();
        // ConnectControlPortJoy(device, port, connect): device 4 goes to port 1 and device 5 to
        // port 2, then port 1 is disconnected again.
        client.ConnectControlPortJoy(4, 1, true);
        client.ConnectControlPortJoy(5, 2, true);
        client.ConnectControlPortJoy(4, 1, false);
        client.AttachPrg(new MediaFile().WithFileFullpath(prg));
        // The PRG load is the last of these commands to be confirmed, so waiting for its footer
        // message covers all the earlier ones.
        Assert.True(Host.RunUntil(() => gc.footerLogger.infoText.text == "PRG-file injected into memory", 60));
        // After the disconnect, only port 2 is still attached.
        Assert.True(gc.machineState.gameController2Attached && !gc.machineState.gameController1Attached);

        client.AttachPrgAfterReset(new MediaFile().WithFileFullpath(prg));
        // 17 commands are expected: attach, detach, attach tape, seven tapectrl, detach tape,
        // three resset, load, plus the reset and load from AttachPrgAfterReset. The client's
        // messageStatus must also be back at 0.
        Assert.True(Host.RunUntil(() => Commands().Length == 17 && client.messageStatus == 0, 30));
        // The tape buttons map to tapectrl 0 to 6 in call order: stop, play, ffwd, rew, rec,
        // reset, reset counter. A joystick disconnect is sent as device "0" for that port.
        Assert.Equal(new[] { "attach \"" + disk + "\" 8", "detach 8", "attach \"" + tape + "\" 1",
            "tapectrl 0", "tapectrl 1", "tapectrl 2", "tapectrl 3", "tapectrl 4", "tapectrl 5", "tapectrl 6", "detach 1",
            "resset \"JoyDevice1\" \"4\"", "resset \"JoyDevice2\" \"5\"", "resset \"JoyDevice1\" \"0\"",
            "load \"" + prg + "\" 0", "reset 0", "load \"" + prg + "\" 0" }, Commands());
        // The last log line is the state line written after the final command, which records the
        // joystick devices after the disconnect: port 1 empty, port 2 on device 5.
        Assert.EndsWith("JoyDevice1=0 JoyDevice2=5", Log().Trim());

        // Quitting while on shuts VICE down.
        Host.Quit();
        Assert.Equal(0, WinApi.FindWindow("gdkWindowToplevel", "VICE (C64SC)"));
    }

    /// <summary>
    /// With the machine off, the monitor client's calls only change properties; no VICE, controller
    /// or footer message is involved.
    /// </summary>
    [Fact]
    public void WhileOffOnlyThePropertiesChange()
    {
        Load("C64");
        var client = gc.viceMonitorClient;
        client.AttachFloppy(new MediaFile().WithFileFullpath(Media("disk.d64")));
        client.AttachTape(new MediaFile().WithFileFullpath(Media("tape.tap")));
        Assert.True(gc.props.IsMachinePropTrue(Properties.PropName.DISK1_ATTACHED) && gc.props.IsMachinePropTrue(Properties.PropName.TAPE1_ATTACHED));
        client.DetachFloppy();
        Assert.False(gc.props.IsMachinePropTrue(Properties.PropName.DISK1_ATTACHED));
        client.TapePressPlay();
        client.ConnectControlPortJoy(4, 1, true);
        client.AttachPrg(new MediaFile().WithFileFullpath(Media("game.prg")));
        // Frames are run so that any delayed reaction to the joystick and PRG calls would have
        // shown up before the checks.
        Host.RunFrames(2);
        Assert.False(gc.machineState.gameController1Attached);
        Assert.Equal("", gc.footerLogger.infoText.text);
    }

    [Fact]
    public void MonitorSwitchFollowsAndClearsTheScreen()
    {
        Load("C64");
        var monitorPower = UnityEngine.Object.FindObjectOfType<MonitorPowerController>();
        gc.SetInfoText("- Computer malfunction, please turn the power OFF and ON again -");
        using (var video = MemoryMappedFile.OpenExisting("VICE_IOI_VIDEO_OUTPUT").CreateViewAccessor())
        {
            // Byte 16 is the first word after the four header words of the video memory. Switching
            // the monitor on must clear it to 0.
            video.Write(16, 0x00FFFFFFu);
            monitorPower.SwitchPower();
            Assert.True(gc.machineState.monitorPowerOn && monitorPower.powerButtonAnim.GetBool("PowerOn"));
            Assert.Equal(0u, video.ReadUInt32(16));
        }
        Assert.Equal("", gc.footerLogger.infoText.text);
        Assert.Equal("Monitor1702PowerOn", gc.audioController.GetComponent<AudioSource>().lastOneShot.name);
        // The power LED follows the monitor state only after a frame has run.
        Host.Tick();
        Assert.True(gc.monitor.powerLed.activeSelf);
        monitorPower.SwitchPower();
        Host.Tick();
        Assert.False(gc.machineState.monitorPowerOn || gc.monitor.powerLed.activeSelf);
    }

    [Fact]
    public void MonitorShowsViceFramesAndTellsWhenTheyStop()
    {
        Load("C64");
        var footerPower = UnityEngine.Object.FindObjectOfType<FooterPowerButton>();
        PowerOn(footerPower.SwitchPower);
        Assert.True(gc.machineState.monitorPowerOn && footerPower.footerPowerButtonActive.activeSelf);
        var texture = (Texture2D)gc.monitor.GetComponent<Renderer>().material.GetTexture("Screen_Texture");
        using (var video = MemoryMappedFile.OpenExisting("VICE_IOI_VIDEO_OUTPUT").CreateViewAccessor())
        {
            // A frame as VICE writes it: header words (machine class, height, width, frame counter), then RGBA pixels.
            var frame = Enumerable.Repeat(0x00406080u, 384 * 272).ToArray();
            // Header: machine class 1, height 272, width 384.
            frame[0] = 1;
            frame[1] = 272;
            frame[2] = 384;
            // The header's frame counter changes on each pass (1, then 2), which is how a new
            // frame is told apart from the previous one.
            for (uint counter = 1; counter <= 2; counter++)
            {
                frame[3] = counter;
                // The word's low byte becomes red and alpha is forced to 255. For counter 1,
                // 0x0033669A gives the colour (0x9A, 0x66, 0x33, 255).
                frame[100 * 384 + 100] = 0x00336699u + counter;
                video.WriteArray(0, frame, 0, frame.Length);
                Host.Tick();
                Assert.Equal(new Color32((byte)(0x99 + counter), 0x66, 0x33, 255), texture.GetPixel(100, 100));
            }
            Assert.Equal(384u, gc.monitor.sharedScreenWidth);
            // The screen light comes on only after frames have been received.
            Assert.True(Host.RunUntil(() => gc.monitor.screenOnLight.enabled, 5));

            // No more frames are written after the loop, so the counter stops changing and the
            // footer reports a malfunction within the wait.
            Assert.True(Host.RunUntil(() => gc.footerLogger.infoText.text == "- Computer malfunction, please turn the power OFF and ON again -", 10));
            PowerOff(footerPower.SwitchPower);
        }
        Assert.False(gc.machineState.monitorPowerOn || gc.monitor.screenOnLight.enabled || footerPower.footerPowerButtonActive.activeSelf);
        Assert.Equal("", gc.footerLogger.infoText.text);
        // Power-off leaves the screen texture black.
        Assert.Equal(new Color32(0, 0, 0, 255), texture.GetPixel(100, 100));
    }
}
