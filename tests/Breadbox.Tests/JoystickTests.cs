using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using SharpDX.DirectInput;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

// Joysticks: the control ports and plugs, the host game controllers chosen for each joystick, and the 3D joystick
// that follows the host controller. What reaches VICE is read from the stand-in's log.
public class JoystickTests : TestHost
{
    const string CompetitionPro = "A SPEED-LINK Competition Pro";
    GameController gc;
    JoystickActivationController activation;
    DeviceInstance device;
    string logFile;

    /// <summary>
    /// Removes the host controller only when this test plugged one; device stays null otherwise.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        if (device != null)
        {
            DirectInput.RemoveDevice(device);
        }
    }

    void Load(string scene)
    {
        // VICE_HOME_DIR is stored before the scene loads, so the scene starts with it.
        string home = OwnVice();
        PlayerPrefs.SetString("VICE_HOME_DIR", home);
        PlayerPrefs.Save();
        Host.LoadScene(scene);
        Host.RunFrames(2);
        gc = UnityEngine.Object.FindObjectOfType<GameController>();
        activation = UnityEngine.Object.FindObjectOfType<JoystickActivationController>();
        // Any scene but C64 reads xvic.log; this class loads only C64 and VIC-20.
        logFile = Path.Combine(home, "bin", scene == "C64" ? "x64.log" : "xvic.log");
        // Deleted so JoyCommands sees only what this scene sends; File.Delete does nothing when
        // the file is missing.
        File.Delete(logFile);
    }

    static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    void PowerOn()
    {
        gc.computerPower.OnClickSwitchPower();
        // Waiting for allowPowerSwitching as well means the test goes on only once the switch
        // works again.
        Assert.True(Host.RunUntil(() => gc.machineState.machinePowerOn && gc.computerPower.allowPowerSwitching, 30));
    }

    // The joystick commands VICE got, in order.
    string[] JoyCommands()
    {
        // No log means VICE has not been started since Load, so nothing was sent.
        if (!File.Exists(logFile))
        {
            return new string[0];
        }
        // ReadWrite | Delete sharing lets the log be read while the running VICE holds it open,
        // and lets the next Load delete it.
        using (var stream = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
        {
            // Lines are split on '\n' and trimmed, which also drops the '\r' of CRLF endings.
            return new StreamReader(stream).ReadToEnd().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("resset \"JoyDevice")).ToArray();
        }
    }

    void AssertJoyCommands(params string[] expected)
    {
        // The wait's result is ignored, so on time-out the Equal below fails with both lists
        // shown. It waits only for the count, so commands arriving after that are not seen.
        Host.RunUntil(() => JoyCommands().Length >= expected.Length, 30);
        Assert.Equal(expected, JoyCommands());
    }

    // A game controller is plugged into the host: DirectInput lists it and the Input System tells the program.
    InputDevice PlugHostController(string name)
    {
        // device is kept for Dispose, HostControllerIndex and the axis and button tests.
        device = DirectInput.AddDevice(name);
        return InputSystem.AddDevice(name);
    }

    /// <summary>
    /// The 1-based position among attached game controllers; IndexOf gives -1 for an unlisted
    /// device, so this is 0 then.
    /// </summary>
    int HostControllerIndex => new DirectInput().GetDevices(DeviceClass.GameControl, DeviceEnumerationFlags.AttachedOnly).IndexOf(device) + 1;

    [Fact]
    public void PluggedWhileOffReachesViceAtPowerOnAndWhileOnAtOnce()
    {
        Load("C64");
        var port1 = Find<ControlPortController>("ControlPort1");
        var port2 = Find<ControlPortController>("ControlPort2");
        var plug1 = Find<JoystickPlugController>("JoystickPlug1");
        var plug2 = Find<JoystickPlugController>("JoystickPlug2");
        PlugHostController(CompetitionPro);
        activation.UpdateUserSelectedControllerForJoystick1(HostControllerIndex, CompetitionPro);

        port2.ClickControlPort();
        Assert.True(plug1.joystickPlugAnim.IsTriggerSet("AttachToPort2"));
        Assert.Equal("2", gc.props.GetMachineProp(Properties.PropName.CURRENT_JOYSTICK_PORT));
        Assert.Equal("Detach Joystick 1 from Control Port 2", gc.footerLogger.mouseLeftClickText.text);
        // To the other port: the plug moves over.
        port1.ClickControlPort();
        Assert.True(plug1.joystickPlugAnim.IsTriggerSet("SwitchFrom2to1"));
        Assert.False(port2.attached);
        Assert.Equal("1", gc.props.GetMachineProp(Properties.PropName.CURRENT_JOYSTICK_PORT));

        // Joystick 2, chosen on the table in the joystick view, into port 2.
        gc.FocusJoystick1();
        Find<JoystickController>("Joystick2").FocusJoystick1();
        Assert.True(plug2.selected && !plug1.selected);
        port2.ClickControlPort();
        Assert.Equal(2, plug2.state);
        Assert.Equal("2", gc.props.GetMachineProp(Properties.PropName.CURRENT_JOYSTICK2_PORT));
        // Nothing reaches VICE while the machine is off.
        Assert.Empty(JoyCommands());

        PowerOn();
        // A joystick with a host controller gets 3 plus that 1-based index, so the first
        // controller gives 4; joystick 2 has none and gets 0.
        AssertJoyCommands("resset \"JoyDevice1\" \"" + (3 + HostControllerIndex) + "\"", "resset \"JoyDevice2\" \"0\"");

        // While on: pulling joystick 2 out of port 2 reaches VICE at once.
        port2.ClickControlPort();
        Assert.Equal("0", gc.props.GetMachineProp(Properties.PropName.CURRENT_JOYSTICK2_PORT));
        // The earlier commands stay in the log; the unplug appends one more JoyDevice2 0.
        AssertJoyCommands("resset \"JoyDevice1\" \"" + (3 + HostControllerIndex) + "\"", "resset \"JoyDevice2\" \"0\"", "resset \"JoyDevice2\" \"0\"");
        Assert.False(gc.machineState.gameController2Attached);
    }

    [Fact]
    public void SelectingThePluggedJoystickAgainUnplugsIt()
    {
        Load("C64");
        var plug1 = Find<JoystickPlugController>("JoystickPlug1");
        var joystick1 = Find<JoystickController>("Joystick1");
        Find<ControlPortController>("ControlPort2").ClickControlPort();
        gc.FocusJoystick1();
        joystick1.FocusJoystick1();
        Assert.Equal("Joystick 1 selected", gc.footerLogger.infoText.text);
        Assert.Equal("Detach Joystick 1 from Control Port 2", gc.footerLogger.mouseLeftClickText.text);
        joystick1.FocusJoystick1();
        Assert.True(plug1.joystickPlugAnim.IsTriggerSet("DetachFromPort2"));
        Assert.Equal("0", gc.props.GetMachineProp(Properties.PropName.CURRENT_JOYSTICK_PORT));
        Assert.Equal("Joystick 1 detached", gc.footerLogger.infoText.text);
    }

    [Fact]
    public void TheStoredPortsComeBackAtSceneStart()
    {
        Load("C64");
        gc.props.SetMachineProp(Properties.PropName.CURRENT_JOYSTICK_PORT, "2");
        gc.props.SetMachineProp(Properties.PropName.CURRENT_JOYSTICK2_PORT, "1");
        // The ports stored by the first load are read back when the scene loads again.
        Load("C64");
        Assert.True(Find<JoystickPlugController>("JoystickPlug1").joystickPlugAnim.IsTriggerSet("AttachedToPort2"));
        Assert.True(Find<JoystickPlugController>("JoystickPlug2").joystickPlugAnim.IsTriggerSet("AttachedToPort1"));
        Assert.Equal((2, 1), (gc.machineState.controlPort1joyNumber, gc.machineState.controlPort2joyNumber));
        PowerOn();
        // Neither joystick has a host controller, so both get 0 although both are plugged in.
        AssertJoyCommands("resset \"JoyDevice1\" \"0\"", "resset \"JoyDevice2\" \"0\"");
        Assert.True(gc.machineState.gameController1Attached && gc.machineState.gameController2Attached);
    }

    [Fact]
    public void AHostControllerPluggedInIsOfferedAndChosenForAJoystick()
    {
        Load("VIC-20");
        var dropdown = activation.settingsDropdownController1.dropdown;
        var port = Find<ControlPortController>("ControlPort1");
        // The VIC-20's one port: its hint names no port number, and goes when the pointer leaves.
        port.PointerEnter();
        // The VIC-20 hint ends with "Port " and no number.
        Assert.Equal("Attach Joystick 1 to Control Port ", gc.footerLogger.mouseLeftClickText.text);
        port.PointerExit();
        Assert.Equal("", gc.footerLogger.mouseLeftClickText.text);
        port.ClickControlPort();
        Assert.Equal("Detach Joystick 1 from Control Port ", gc.footerLogger.mouseLeftClickText.text);
        PowerOn();
        AssertJoyCommands("resset \"JoyDevice1\" \"0\"");

        // Plugged in: offered, not chosen yet (the dropdown keeps the stored choice and re-sends it).
        InputDevice inputDevice = PlugHostController(CompetitionPro);
        Assert.Contains(CompetitionPro, dropdown.options.Select(o => o.text));
        Assert.Equal(JoystickDevice.NONE, dropdown.captionText.text);
        Assert.Equal("New game controller detected. Computer restart may be required.", gc.footerLogger.infoText.text);
        string chosen = "resset \"JoyDevice1\" \"" + (3 + HostControllerIndex) + "\"";
        activation.UpdateUserSelectedControllerForJoystick1(HostControllerIndex, CompetitionPro);
        // Plugging re-sends the stored 0 before the chosen controller is sent.
        AssertJoyCommands("resset \"JoyDevice1\" \"0\"", "resset \"JoyDevice1\" \"0\"", chosen);

        // Unplugged: no longer offered, and the joystick in the port has no controller any more.
        DirectInput.RemoveDevice(device);
        InputSystem.RemoveDevice(inputDevice);
        Assert.DoesNotContain(CompetitionPro, dropdown.options.Select(o => o.text));
        // Removing the controller sends 0 for joystick 1.
        AssertJoyCommands("resset \"JoyDevice1\" \"0\"", "resset \"JoyDevice1\" \"0\"", chosen, "resset \"JoyDevice1\" \"0\"");
    }

    [Fact]
    public void TheJoystickOnTheTableFollowsTheHostControllersStickAndButtons()
    {
        Load("C64");
        var joystick = Find<JoystickController>("Joystick1");
        PlugHostController(CompetitionPro);
        activation.UpdateUserSelectedControllerForJoystick1(HostControllerIndex, CompetitionPro);

        device.State.X = 0;
        device.State.Buttons[0] = true;
        // Host.Tick lets the joystick read the controller state.
        Host.Tick();
        // X at 0 tilts the stick about its local Y axis only; button 0 is the left fire button.
        Assert.Equal(Quaternion.Euler(0, joystick.tiltAngle, 0), joystick.stick.localRotation);
        Assert.True(joystick.joystickLeftButtonAnim.GetBool("ButtonDown"));
        device.State.X = 32767;
        device.State.Y = 65534;
        device.State.Buttons[0] = false;
        device.State.Buttons[1] = true;
        Host.Tick();
        // With X at 32767 there is no rotation about Y, so only Y at 65534 tilts the stick, about
        // its local X axis; button 1 is the right fire button.
        Assert.Equal(Quaternion.Euler(joystick.tiltAngle, 0, 0), joystick.stick.localRotation);
        Assert.False(joystick.joystickLeftButtonAnim.GetBool("ButtonDown"));
        Assert.True(joystick.joystickRightButtonAnim.GetBool("ButtonDown"));
    }
}
