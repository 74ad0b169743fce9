/*
 * Links the two emulated joysticks to the host input devices chosen in the settings dropdowns.
 * Start passes each dropdown's index and caption to SetConnectedController, which stores them here
 * and in the matching JoystickController. When an attached control port uses that joystick number,
 * it also updates the port and notifies the emulator through the monitor client. A device-change
 * listener registered in Awake refreshes the dropdowns when devices are added or disconnected.
 */
using System;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;


public class JoystickActivationController : MonoBehaviour {

    public JoystickController joystickController1;
    public JoystickController joystickController2;
    public SettingsDropdownController settingsDropdownController1;
    public SettingsDropdownController settingsDropdownController2;

    /// <summary>
    /// Start sets these to 1 and 2, and SetConnectedController rewrites them with the same numbers.
    /// </summary>
    public int connectedController1JoyNumber;
    public int connectedController2JoyNumber;

    /// <summary>
    /// Index 0 means no controller is linked, and IsSameControllerLinkedToBothJoysticks depends on
    /// this.
    /// </summary>
    public int connectedController1Index;
    public int connectedController2Index;

    public string connectedController1Name;
    public string connectedController2Name;

    public int selectedJoystickNumber;

    GameController gameController;
    ControlPortController controlPortController;
    
    void Awake() {
        // Only Added and Disconnected are handled, and only Added shows the restart hint; the
        // second dropdown is optional, so it is null-checked.
        InputSystem.onDeviceChange += (device, change) => {
            switch (change) {
                case InputDeviceChange.Added:
                    InformUserOnDeviceAdded();
                    settingsDropdownController1.UpdateDropdownValues();
                    if (settingsDropdownController2) {
                        settingsDropdownController2.UpdateDropdownValues();
                    }
                    break;
                case InputDeviceChange.Disconnected:
                    settingsDropdownController1.UpdateDropdownValues();
                    if (settingsDropdownController2) {
                        settingsDropdownController2.UpdateDropdownValues();
                    }
                    break;
            }
        };
    }

    void InformUserOnDeviceAdded() {
        // The hint appears only while the emulated machine is powered on.
        if (gameController.machineState.machinePowerOn) {
            gameController.SetInfoText("New game controller detected. Computer restart may be required.");
        }
    }

    void Start() {
        selectedJoystickNumber = 1;
        connectedController1JoyNumber = 1;
        connectedController2JoyNumber = 2;
        // gameController must be found before the calls below; otherwise SetConnectedController
        // takes its reset path and links nothing.
        gameController = FindObjectOfType<GameController>();
        controlPortController = FindObjectOfType<ControlPortController>();
        gameController.machineState.gameControllerAvailable = true;
        // The dropdown's selected index is used as the controller id and its caption as the device
        // name.
        UpdateUserSelectedControllerForJoystick1(settingsDropdownController1.dropdown.value, settingsDropdownController1.dropdown.captionText.text);
        if (settingsDropdownController2) {
            UpdateUserSelectedControllerForJoystick2(settingsDropdownController2.dropdown.value, settingsDropdownController2.dropdown.captionText.text);
        }
    }

    void RemoveSelectedControllerForJoystick1(InputDevice device) {
        // Uses a substring match, so a stored name contained in the device name clears the link
        // for either joystick.
        if (device.name.Contains(connectedController1Name)) {
            connectedController1Index = 0;
            connectedController1Name = JoystickDevice.NONE;
        }
        if (device.name.Contains(connectedController2Name)) {
            connectedController2Index = 0;
            connectedController2Name = JoystickDevice.NONE;
        }
    }

    string getDeviceName(InputDevice device) {
        if (device != null) {
            return device.name.Trim();
        }
        return JoystickDevice.NONE;
    }

    public void UpdateUserSelectedControllerForJoystick1(int deviceId, string name) {
        SetConnectedController(1, deviceId, name);
    }

    public void UpdateUserSelectedControllerForJoystick2(int deviceId, string name) {
        SetConnectedController(2, deviceId, name);
    }

    public bool IsSameControllerLinkedToBothJoysticks() {
        // For example, both indexes at 2 gives true, while both at 0 gives false because an
        // unlinked pair does not count.
        return connectedController1Index != 0 && connectedController1Index == connectedController2Index;
    }

    void SetConnectedController(int joyNumber, int controllerId, string name) {
        // Without a GameController, or when a reboot is pending while powered on, the joystick is
        // unlinked (index 0, name NONE) and the given id and name are discarded.
        if (!gameController ||
            (gameController.machineState.gameControllerRebootRequirement && gameController.machineState.machinePowerOn)) {
            if (joyNumber == 1) {
                connectedController1Index = 0;
                connectedController1Name = JoystickDevice.NONE;
                joystickController1.connectedControllerIndex = 0;
                joystickController1.connectedControllerName = JoystickDevice.NONE;
                joystickController1.UpdateDxDevice();
            } else if (joyNumber == 2) {
                connectedController2Index = 0;
                connectedController2Name = JoystickDevice.NONE;
                joystickController2.connectedControllerIndex = 0;
                joystickController2.connectedControllerName = JoystickDevice.NONE;
                joystickController2.UpdateDxDevice();
            }
            return;
        }
        if (joyNumber == 1) {
            connectedController1JoyNumber = joyNumber;
            connectedController1Index = controllerId;
            connectedController1Name = name;
            joystickController1.connectedJoyNumber = joyNumber;
            joystickController1.connectedControllerIndex = controllerId;
            joystickController1.connectedControllerName = name;
            joystickController1.UpdateDxDevice();
        } else if (joyNumber == 2) {
            connectedController2JoyNumber = joyNumber;
            connectedController2Index = controllerId;
            connectedController2Name = name;
            joystickController2.connectedJoyNumber = joyNumber;
            joystickController2.connectedControllerIndex = controllerId;
            joystickController2.connectedControllerName = name;
            joystickController2.UpdateDxDevice();
        }
        // Checks this port first and then the other port, so at most one port is updated per call;
        // the emulator gets the device id mapped by JoystickDevice.
        if (controlPortController.connectedJoyNumber == joyNumber && controlPortController.attached) {
            controlPortController.SetControlPortDevice(joyNumber, joyNumber, controllerId, name);
            int viceJoystickDeviceId = JoystickDevice.GetViceJoystickDeviceId(joyNumber, controllerId, name);
            gameController.viceMonitorClient.ConnectControlPortJoy(viceJoystickDeviceId, controlPortController.controlPortNumber, true);
        } else if (controlPortController.otherControlPort && controlPortController.otherControlPort.connectedJoyNumber == joyNumber && controlPortController.otherControlPort.attached) {
            controlPortController.otherControlPort.SetControlPortDevice(joyNumber, joyNumber, controllerId, name);
            int viceJoystickDeviceId = JoystickDevice.GetViceJoystickDeviceId(joyNumber, controllerId, name);
            gameController.viceMonitorClient.ConnectControlPortJoy(viceJoystickDeviceId, controlPortController.otherControlPort.controlPortNumber, true);
        }
        // Reached only on the linking path, because the reset path returns early.
        gameController.machineState.gameControllerAvailable = true;
    }

}
