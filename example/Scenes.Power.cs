/*
 * Builds the power side of a machine scene on the objects that Machine.Shared hands out, and
 * drives one power cycle of a built scene. AddPower picks the emulator and monitor types from the
 * machine's name: "C64", "PET", and any other name as the VIC-20. It links each new component back
 * to the GameController. Shared keys objects by type, and BuildMachine calls AddPower before
 * AddSettings, so the PET colour-scheme dropdown is first set up here and is reused later. Clips
 * fills sound fields by reflection, and PowerOnAndOff switches the machine on, waits, and switches
 * it off again.
 */
using System.Reflection;
using TMPro;
using UnityEngine;

// Power: the switch, VICE and its remote monitor, the monitor and its picture, the footer, the sounds and the input queue.
public static partial class Scenes
{
    static partial void AddPower(Machine m)
    {
        var s = m.s;
        var gameController = m.gameController;

        var power = m.Shared<ComputerPower>("ComputerPower");
        power.gameController = gameController;
        power.powerButtonAnim = power.gameObject.AddComponent<Animator>();

        // Names other than "C64" and "PET" fall through to the VIC-20 emulator; the cast on the
        // last branch gives the whole conditional the type ViceProcess.
        gameController.vice = m.name == "C64" ? m.Shared<ViceC64>("Vice")
            : m.name == "PET" ? m.Shared<VicePet>("Vice")
            : (ViceProcess)m.Shared<ViceVIC20>("Vice");
        // Each shared component gets its GameController right after it is made, before any later
        // area can use it.
        gameController.vice.gameController = gameController;
        gameController.viceMonitorClient = m.Shared<ViceMonitorClient>("ViceMonitorClient");
        gameController.viceMonitorClient.gameController = gameController;

        // The screen: its renderer shows the texture; the glass, lights and power LED follow the picture.
        Monitor monitor = m.name == "C64" ? m.Shared<Monitor>("Monitor")
            : m.name == "PET" ? m.Shared<PetMonitor>("Monitor")
            : m.Shared<VIC20Monitor>("Monitor");
        monitor.gameController = gameController;
        monitor.gameObject.AddComponent<MeshRenderer>();
        monitor.screenGlass = s.Obj("ScreenGlass", monitor.gameObject);
        monitor.screenGlass.AddComponent<MeshRenderer>().material.SetFloat("_SmoothnessIntensity", 0.6f);
        monitor.lightComponent = s.Add<Light>("MonitorLight", monitor.gameObject);
        monitor.screenOnLight = s.Add<Light>("ScreenOnLight", monitor.gameObject);
        monitor.screenOnLightReverse = s.Add<Light>("ScreenOnLightReverse", monitor.gameObject);
        // All three lights start disabled, set through one chained assignment.
        monitor.lightComponent.enabled = monitor.screenOnLight.enabled = monitor.screenOnLightReverse.enabled = false;
        monitor.powerLed = s.Obj("MonitorPowerLed", monitor.gameObject);

        var monitorController = m.Shared<MonitorController>("MonitorController");
        monitorController.monitor = monitor;
        monitorController.monitorAnim = monitorController.gameObject.AddComponent<Animator>();
        // The PET's screen is built in: it comes on with the machine. The others have a monitor with its own switch.
        if (m.name != "PET")
        {
            // This branch runs for the C64 and the VIC-20 only.
            var monitorPower = m.Shared<MonitorPowerController>("MonitorPowerController");
            monitorPower.gameController = gameController;
            monitorPower.monitorController = monitorController;
            monitorPower.powerButtonAnim = monitorPower.gameObject.AddComponent<Animator>();
        }

        var footerPower = m.Shared<FooterPowerButton>("FooterPowerButton");
        footerPower.footerPowerButtonActive = s.Obj("FooterPowerButtonActive", footerPower.gameObject, false);
        var spinner = m.Shared<FooterSpinner>("FooterSpinner");
        spinner.spinnerIcon = s.Obj("FooterSpinnerIcon", spinner.gameObject);
        var logger = m.Shared<FooterLogger>("FooterLogger");
        logger.mouseLeftClickIcon = s.Obj("MouseLeftClickIcon", logger.gameObject);
        logger.mouseRightClickIcon = s.Obj("MouseRightClickIcon", logger.gameObject);
        logger.mouseScrollIcon = s.Obj("MouseScrollIcon", logger.gameObject);
        logger.mouseLeftClickText = s.Add<TextMeshProUGUI>("MouseLeftClickText", logger.gameObject);
        logger.mouseRightClickText = s.Add<TextMeshProUGUI>("MouseRightClickText", logger.gameObject);
        logger.mouseScrollText = s.Add<TextMeshProUGUI>("MouseScrollText", logger.gameObject);
        logger.infoText = s.Add<TextMeshProUGUI>("InfoText", logger.gameObject);

        // PeripheralsSound comes from Shared, so any later area that asks for that type gets this
        // same object, with its clips already filled.
        var audio = m.Shared<AudioController>("AudioController");
        audio.peripheralsSound = m.Shared<PeripheralsSound>("PeripheralsSound");
        Clips(audio);
        Clips(audio.peripheralsSound);

        // Nothing is linked here: the call only makes the object, so later Shared requests for
        // ExactInputSender return it.
        m.Shared<ExactInputSender>("ExactInputSender");

        var tapePlay = m.Shared<TapeDrivePlayController>("TapeDrivePlayController");
        // This Animator goes on the controller's own object and is not assigned to any field,
        // unlike the two reel animators.
        tapePlay.gameObject.AddComponent<Animator>();
        tapePlay.leftReelAnim = s.Add<Animator>("LeftReel", tapePlay.gameObject);
        tapePlay.rightReelAnim = s.Add<Animator>("RightReel", tapePlay.gameObject);

        // The PET's monitor colour scheme takes effect at the next power-on: its setting is refreshed then.
        if (m.name == "PET")
        {
            // AddPower runs before AddSettings, so this call makes the object and sets its
            // dropdown. The Settings area then finds the dropdown already set and skips its own
            // setup.
            var colorScheme = m.Shared<SettingsDropdownController>("Setting_MONITOR_COLOR_SCHEME");
            colorScheme.gameObject.tag = "UpdateOnPowerOn";
            colorScheme.propName = Properties.SettingsPropName.MONITOR_COLOR_SCHEME;
            colorScheme.dropdown = Dropdown(s, "Dropdown_MONITOR_COLOR_SCHEME", colorScheme.gameObject);
            colorScheme.userInfo = s.Add<TextMeshProUGUI>("UserInfo_MONITOR_COLOR_SCHEME", colorScheme.gameObject);
        }
    }

    // Each sound clip of the component, named after its field (there are no sound assets).
    static void Clips(Component component)
    {
        // GetFields with no flags returns public fields, both instance and static. Only fields
        // whose declared type is exactly AudioClip are filled, and any value they already hold is
        // replaced.
        foreach (FieldInfo field in component.GetType().GetFields())
        {
            if (field.FieldType == typeof(AudioClip))
            {
                // The clip's name is the field's name, so a field named static gets a clip named
                // "static".
                field.SetValue(component, new AudioClip { name = field.Name });
            }
        }
    }

    // The program's end as DESIGN.md tells it: the machine is powered on, runs a moment and is powered off.
    public static void PowerOnAndOff()
    {
        // These look up whichever GameController and ComputerPower the active scene holds.
        var gameController = Object.FindObjectOfType<GameController>();
        var computerPower = Object.FindObjectOfType<ComputerPower>();
        // When the switch is refused, the footer's info text is logged, and nothing is waited for.
        if (!computerPower.SwitchPower())
        {
            Debug.Log("Power: " + gameController.footerLogger.infoText.text);
            return;
        }
        // This waits until the machine reports power on and switching is allowed again. If
        // Host.RunUntil reports that the condition was never met, the run stops and logs the
        // footer text.
        if (!Host.RunUntil(() => gameController.machineState.machinePowerOn && computerPower.allowPowerSwitching, 30))
        {
            Debug.Log("Power: VICE did not come up. " + gameController.footerLogger.infoText.text);
            return;
        }
        Debug.Log("Power: " + gameController.vice.GetEmuWindowName() + " is on");
        // The machine runs for 5 frames while on, before the second switch.
        Host.RunFrames(5);
        computerPower.OnClickSwitchPower();
        // The result of this wait is not checked: the next log reads the power state itself and
        // reports "still on" or "off".
        Host.RunUntil(() => !gameController.machineState.machinePowerOn && computerPower.allowPowerSwitching, 30);
        Debug.Log("Power: " + (gameController.machineState.machinePowerOn ? "still on" : "off"));
    }
}
