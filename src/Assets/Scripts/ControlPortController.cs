/*
 * Models one machine control port that a joystick plug can be attached to or detached from by
 * clicking. The attachment is kept in three places: this component's attached and
 * connectedJoyNumber fields, the per-port device fields of the machine state, and the saved
 * machine properties that record which port each joystick uses. Two instances are linked through
 * otherControlPort, so attaching a joystick to one port first releases it from the other. With the
 * machine powered on, a change is sent at once through the VICE monitor client; with it off, the
 * port registers itself as a startup post-action, and RunStartupPostAction sends the connection
 * when the machine starts.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using UnityEngine.InputSystem.LowLevel;


public class ControlPortController : MonoBehaviour, IMachineStartupPostAction
{
    /// <summary>
    /// Port this component stands for; 1 selects the controlPort1 fields of the machine state in
    /// SetControlPortDevice, and any other value selects the controlPort2 fields.
    /// </summary>
    public int controlPortNumber;
    /// <summary>
    /// Joystick plugged into this port, 0 when none; only 1 and 2 have a plug and a saved property.
    /// </summary>
    public int connectedJoyNumber;
    /// <summary>
    /// Sibling port, consulted when a joystick moves between ports or when looking up where a
    /// joystick sits; it may be unset, so each use tests it first.
    /// </summary>
    public ControlPortController otherControlPort;
    public JoystickPlugController joystickPlug1Controller;
    public JoystickPlugController joystickPlug2Controller;

    /// <summary>
    /// A click toggles this flag, so clicking an attached port detaches it whatever joystick is
    /// selected.
    /// </summary>
    public bool attached;

    private GameController gameController;
    private JoystickActivationController joystickActivationController;
    
    /// <summary>
    /// Cleared only while HandleJoystickAttachmentToControlPortWithoutInfoText runs, so attachments
    /// made from code leave the hover hint alone.
    /// </summary>
    private bool mouseTextEnabled;

    
    // Start is called before the first frame update
    void Start()
    {
        // State is reset before SetDefaultStartState reads the properties, and both controllers
        // must be found first because every handler dereferences them.
        attached = false;
        connectedJoyNumber = 0;
        gameController = FindObjectOfType<GameController>();
        joystickActivationController = FindObjectOfType<JoystickActivationController>();
        mouseTextEnabled = true;

        SetDefaultStartState();
       
    }

    /// <summary>
    /// Restores the attachment from saved properties, but only when JOYSTICK_CONNECTED is true; the
    /// port number as text is compared with each property, e.g. port 2 with CURRENT_JOYSTICK2_PORT
    /// "2" attaches joystick 2. Joystick 1 is checked first, so if both properties name this port
    /// only joystick 1 is attached. It does not contact the emulator; it queues this port as a
    /// startup post-action instead.
    /// </summary>
    public void SetDefaultStartState()
    {
        if (gameController.props.IsMachinePropTrue(Properties.SystemPropName.JOYSTICK_CONNECTED))
        {
            string joystickPort1 = gameController.props.GetMachineProp(Properties.PropName.CURRENT_JOYSTICK_PORT);
            string joystickPort2 = gameController.props.GetMachineProp(Properties.PropName.CURRENT_JOYSTICK2_PORT);
            if (controlPortNumber.ToString().Equals(joystickPort1) || controlPortNumber.ToString().Equals(joystickPort2))
            {
                if (controlPortNumber.ToString().Equals(joystickPort1)) 
                {
                    attached = true;
                    connectedJoyNumber = 1;
                    JoystickController joystickController = GetJoystickController(1);
                    // Copies joystick 1's controller identity into this port's machine-state slot
                    // before the plug is moved.
                    SetControlPortDevice(joystickController.joyNumber, joystickController.connectedJoyNumber, joystickController.connectedControllerIndex, joystickController.connectedControllerName);
                    joystickPlug1Controller.StartDefaultAttachToPort(controlPortNumber);                    
                    gameController.AddOrReplaceStartupPostAction(this);                    
                } 
                else if (controlPortNumber.ToString().Equals(joystickPort2))
                {
                    attached = true;
                    connectedJoyNumber = 2;
                    JoystickController joystickController = GetJoystickController(2);
                    SetControlPortDevice(joystickController.joyNumber, joystickController.connectedJoyNumber, joystickController.connectedControllerIndex, joystickController.connectedControllerName);
                    joystickPlug2Controller.StartDefaultAttachToPort(controlPortNumber);                    
                    gameController.AddOrReplaceStartupPostAction(this);
                }
            }            
        }
    }

    /// <summary>
    /// Linear search over every JoystickController in the scene; returns the first whose joyNumber
    /// matches, or null when none does.
    /// </summary>
    private JoystickController GetJoystickController(int joyNumber)
    {
        Debug.Log("GetJoystickController for joyNumber: " + joyNumber);
        JoystickController[] joystickControllers = FindObjectsOfType<JoystickController>();
        foreach (JoystickController joystickController in joystickControllers)
        {
            if (joystickController.joyNumber == joyNumber)
            {
                return joystickController;
            }
        }
        return null;
    }

    /// <summary>
    /// Acts only when joyNumber is the selected joystick, then replays a click on whichever port
    /// holds it; because that port is attached, the click detaches.
    /// </summary>
    public void DetachJoystick(int joyNumber)
    {
        if (joystickActivationController.selectedJoystickNumber == joyNumber)
        {
            if (connectedJoyNumber == joyNumber)
            {
                ClickControlPort();
            }    
            if (otherControlPort && otherControlPort.connectedJoyNumber == joyNumber)
            {
                otherControlPort.ClickControlPort();
            }
        }
    }

    /// <summary>
    /// Uses the joystick chosen in the activation controller; whether the sibling already holds it
    /// is worked out in the overload below.
    /// </summary>
    public void ClickControlPort()
    {      
        HandleJoystickAttachmentToControlPort(joystickActivationController.selectedJoystickNumber);                
    }

    /// <summary>
    /// Hint text is suppressed for the duration of the call and switched back on afterwards.
    /// </summary>
    public void HandleJoystickAttachmentToControlPortWithoutInfoText(int joyNumber)
    {
        mouseTextEnabled = false;

        HandleJoystickAttachmentToControlPort(joyNumber);

        mouseTextEnabled = true;
    }

    public void HandleJoystickAttachmentToControlPort(int joyNumber)
    {
        HandleJoystickAttachmentToControlPort(joyNumber, true, IsJoyNumberAttachedToOtherPort(joyNumber));
    }

    /// <summary>
    /// Checks this port first, then the sibling; 0 means neither holds joyNumber.
    /// </summary>
    public int GetJoyNumberConnectionPort(int joyNumber)
    {
        if (connectedJoyNumber == joyNumber)
        {
            return controlPortNumber;
        } 
        if (otherControlPort && otherControlPort.connectedJoyNumber == joyNumber)
        {
            return otherControlPort.controlPortNumber;
        }
        return 0;
    }

    /// <summary>
    /// Unlike GetJoyNumberConnectionPort, this also requires the sibling's attached flag to be set.
    /// </summary>
    public bool IsJoyNumberAttachedToOtherPort(int joyNumber)
    {
        if (otherControlPort && otherControlPort.attached && otherControlPort.connectedJoyNumber == joyNumber)
        {
            return true;
        }
        return false;
    }    

    /// <summary>
    /// Nothing happens when no game controller is available. attach is the inverse of the current
    /// state: when attaching, device data comes from the requested joystick, and when detaching,
    /// from the one already plugged in.
    /// </summary>
    private void HandleJoystickAttachmentToControlPort(int joyNumber, bool soundOn, bool portSwitch)
    {        
        if (gameController.machineState.gameControllerAvailable)
        {
            bool attach = !attached;
            JoystickController joystickController = GetJoystickController(attach ? joyNumber : connectedJoyNumber);
            // Recorded now in both cases; on detach it is overwritten with empty values further
            // down.
            SetControlPortDevice(joystickController.joyNumber, joystickController.connectedJoyNumber, joystickController.connectedControllerIndex, joystickController.connectedControllerName);            
                        
            // Powered on, the emulator is told immediately to connect or disconnect this port;
            // powered off, the startup post-action list handles it instead.
            if (gameController.machineState.machinePowerOn)
            {
                gameController.viceMonitorClient.ConnectControlPortJoy(JoystickDevice.GetViceJoystickDeviceId(joystickController.connectedJoyNumber,
                    joystickController.connectedControllerIndex, joystickController.connectedControllerName), controlPortNumber, attach);
            }

            if (attach)
            {
                // The sibling is released first so the joystick is not left on both ports;
                // DetachCallFromOtherPort clears only its state and the emulator link, and the
                // property written below then names this port.
                if (otherControlPort && portSwitch)
                {
                    otherControlPort.DetachCallFromOtherPort();
                }
                attached = true;
                connectedJoyNumber = joyNumber;
                // Only joysticks 1 and 2 have plugs and properties; any other number sets attached
                // without moving a plug.
                if (joyNumber == 1)
                {
                    joystickPlug1Controller.AttachToPort(controlPortNumber);
                    // This saved port number is what SetDefaultStartState reads back on the next
                    // start.
                    gameController.props.SetMachineProp(Properties.PropName.CURRENT_JOYSTICK_PORT, controlPortNumber.ToString());
                }
                else if (joyNumber == 2)
                {
                    joystickPlug2Controller.AttachToPort(controlPortNumber);
                    gameController.props.SetMachineProp(Properties.PropName.CURRENT_JOYSTICK2_PORT, controlPortNumber.ToString());
                } 
                SetMouseLeftClickText("Detach Joystick " + joyNumber + " from Control Port");
                // Powered off, the port is queued so RunStartupPostAction sends the connection
                // once the machine starts.
                if (!gameController.machineState.machinePowerOn)
                {
                    gameController.AddOrReplaceStartupPostAction(this);
                }
            }
            else
            {
                // The plug of the connected joystick is released and its saved port property reset
                // to "0".
                if (connectedJoyNumber == 1)
                {
                    joystickPlug1Controller.DetachFromPort(controlPortNumber);
                    attached = false;
                    connectedJoyNumber = 0;
                    gameController.props.SetMachineProp(Properties.PropName.CURRENT_JOYSTICK_PORT, 0.ToString());
                }
                else if (connectedJoyNumber == 2)
                {
                    joystickPlug2Controller.DetachFromPort(controlPortNumber);
                    attached = false;
                    connectedJoyNumber = 0;
                    gameController.props.SetMachineProp(Properties.PropName.CURRENT_JOYSTICK2_PORT, 0.ToString());
                }
                // Clears this port's machine-state slot: joystick 0, empty device name, and a
                // device id derived from zeros.
                SetControlPortDevice(0, 0, 0, "");
                int selectedJoyNumber = joystickActivationController.selectedJoystickNumber;
                // The next click on this port would attach the selected joystick, so the hint
                // names that one.
                SetMouseLeftClickText("Attach Joystick " + selectedJoyNumber + " to Control Port");
                if (!gameController.machineState.machinePowerOn)
                {
                    // Removes the queued post-action so a detached port is not reconnected when
                    // the machine starts.
                    gameController.RemoveStartupPostAction(this);
                }
            }
        }                
    }

    /// <summary>
    /// Appends the port number only for the C64 model, e.g. "Attach Joystick 2 to Control Port 1";
    /// other models get a trailing space instead.
    /// </summary>
    private void SetMouseLeftClickText(string text)
    {
        if (!mouseTextEnabled)
        {
            return;
        }
        string part = gameController.props.IsMachineC64() ? controlPortNumber.ToString() : "";
        gameController.SetMouseLeftClickText(text + " " + part);
    }

    /// <summary>
    /// Writes into the slot chosen by controlPortNumber; the device id is derived from the
    /// connected joystick number, controller index and device name.
    /// </summary>
    public void SetControlPortDevice(int joyNumber, int connectedJoyNumber, int controllerIndex, string name)
    {
        if (controlPortNumber == 1)
        {
            gameController.machineState.controlPort1joyNumber = joyNumber;
            gameController.machineState.controlPort1deviceId = JoystickDevice.GetViceJoystickDeviceId(connectedJoyNumber, controllerIndex, name);
            gameController.machineState.controlPort1device = name;
        }
        else
        {
            gameController.machineState.controlPort2joyNumber = joyNumber;
            gameController.machineState.controlPort2deviceId = JoystickDevice.GetViceJoystickDeviceId(connectedJoyNumber, controllerIndex, name);
            gameController.machineState.controlPort2device = name;
        }
    }

    /// <summary>
    /// Called by the sibling when it takes over this port's joystick; if attached, it disconnects
    /// in the emulator while powered on and clears local and machine state, but leaves the plug and
    /// the saved properties untouched.
    /// </summary>
    public void DetachCallFromOtherPort()
    {
        if (attached)
        {
            if (gameController.machineState.machinePowerOn)
            {
                JoystickController joystickController = GetJoystickController(connectedJoyNumber);
                int viceId = JoystickDevice.GetViceJoystickDeviceId(joystickController.connectedJoyNumber, joystickController.connectedControllerIndex, joystickController.connectedControllerName);
                gameController.viceMonitorClient.ConnectControlPortJoy(viceId, controlPortNumber, false);
            }
            attached = false;
            connectedJoyNumber = 0;
            SetControlPortDevice(0, 0, 0, "");            
        }
    }   

    /// <summary>
    /// Does nothing while mouse text is disabled; without a game controller it only reports that
    /// none was detected, otherwise it shows the hand cursor, plays the hover sound and shows the
    /// attach or detach hint.
    /// </summary>
    public void PointerEnter()
    {
        if (!mouseTextEnabled)
        {
            return;
        }
        if (gameController.machineState.gameControllerAvailable)
        {
            gameController.ActivateHandCursor();            
            gameController.audioController.PlayHoverSound();
            if (attached)
            {
                if (gameController.props.IsMachineC64())
                {
                    gameController.SetMouseLeftClickText("Detach Joystick " + connectedJoyNumber + " from Control Port " + controlPortNumber);
                } else
                {
                    gameController.SetMouseLeftClickText("Detach Joystick from Control Port");
                }
            } 
            else
            {
                int joyNumber = joystickActivationController.selectedJoystickNumber;
                SetMouseLeftClickText("Attach Joystick " + joyNumber + " to Control Port");
            }            
        } else
        {
            gameController.SetMouseLeftClickText("No Joystick or Gamepad detected");
        }
    }

    /// <summary>
    /// Erases every hint variant that PointerEnter or SetMouseLeftClickText could have shown, since
    /// the exact text depends on model and selected joystick; unlike PointerEnter it runs even
    /// while mouse text is disabled.
    /// </summary>
    public void PointerExit()
    {
        if (gameController.machineState.gameControllerAvailable)
        {
            gameController.ActivateDefaultCursor();

            if (attached)
            {
                gameController.EraseMouseLeftClickText("Detach Joystick " + connectedJoyNumber + " from Control Port " + controlPortNumber);
                gameController.EraseMouseLeftClickText("Detach Joystick from Control Port");
            } else
            {
                gameController.EraseMouseLeftClickText("Attach Joystick 1 to Control Port " + controlPortNumber);
                gameController.EraseMouseLeftClickText("Attach Joystick 2 to Control Port " + controlPortNumber);
                gameController.EraseMouseLeftClickText("Attach Joystick to Control Port");
                // Matches the non-C64 form built by SetMouseLeftClickText, which ends in a space.
                gameController.EraseMouseLeftClickText("Attach Joystick " + joystickActivationController.selectedJoystickNumber + " to Control Port ");
            }
        } else
        {
            gameController.EraseMouseLeftClickText("No Joystick or Gamepad detected");
        }
    }

    /// <summary>
    /// Runs at machine startup for a port queued as a post-action and sends its current connection,
    /// using attached as the connect flag; it does nothing when no controller matches
    /// connectedJoyNumber.
    /// </summary>
    public void RunStartupPostAction()
    {
        JoystickController joystickController = GetJoystickController(connectedJoyNumber);
        if (joystickController)
        {
            Debug.Log("RunStartupPostAction - joystick - connect deviceIndex: " + joystickController.connectedControllerIndex);
            gameController.viceMonitorClient.ConnectControlPortJoy(JoystickDevice.GetViceJoystickDeviceId(joystickController.connectedJoyNumber,
                joystickController.connectedControllerIndex, joystickController.connectedControllerName), controlPortNumber, attached);
        }
    }
}
