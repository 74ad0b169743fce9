/*
 * Holds shared flags and values for power, drives and control-port assignments of the simulated
 * machine, reset in Awake before any scene object's Start runs.
 */
using UnityEngine;

public class MachineState : MonoBehaviour
{

    public bool machinePowerOn;
    public bool monitorPowerOn;
    public bool floppyDrive8_On;
    public bool tapeDriveOn;
    public bool gameController1Attached;
    public bool gameController2Attached;
    public bool gameControllerAvailable;
    public bool gameControllerRebootRequirement;

    public int controlPort1joyNumber;
    public int controlPort2joyNumber;
    public int controlPort1deviceId;
    public int controlPort2deviceId;
    public string controlPort1device;
    public string controlPort2device;

    private void Awake()
    {
        // Every field except the two control-port joystick numbers is reset here, so those keep
        // their inspector values; game controllers start out available.
        machinePowerOn = false;
        monitorPowerOn = false;
        floppyDrive8_On = false;
        tapeDriveOn = false;
        gameControllerAvailable = true;
        gameController1Attached = false;
        gameController2Attached = false;
        gameControllerRebootRequirement = false;
        controlPort1deviceId = 0;
        controlPort2deviceId = 0;
        controlPort1device = "";
        controlPort2device = "";
    }

}
