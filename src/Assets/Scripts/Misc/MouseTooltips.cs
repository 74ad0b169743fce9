/*
 * Holds a static lookup from camera-state keys to three tooltip strings, built once when the class
 * is first used. Each key is the text "CameraState_" joined to a CameraState value, so any lookup
 * must build its key the same way. The three tuple slots hold separate texts for each state, and a
 * slot left empty carries no text for that state.
 */
using System;
using System.Collections.Generic;

public class MouseTooltips
{
    /// <summary>
    /// Joining a string to an enum uses the enum's member name, so the monitor entry's key is
    /// "CameraState_monitor". Listing the same state twice would make the initializer throw the
    /// first time the class is touched.
    /// </summary>
    public static Dictionary<string, Tuple<string, string, string>> mouseTooltip = new Dictionary<string, Tuple<string, string, string>>()
    {
        {"CameraState_" + CameraState.defaultView, Tuple.Create(
            "", 
            "",
            ""
        )},
        {"CameraState_" + CameraState.monitor, Tuple.Create(
            "", 
            "Zoom in/out",
            "Reset view"
        )},
        {"CameraState_" + CameraState.monitorZoom, Tuple.Create(
            "", 
            "Zoom out",
            "Reset view"
        )},
        {"CameraState_" + CameraState.cassetteUnit, Tuple.Create(
            "", 
            "Zoom out",
            "Reset view"
        )},
        {"CameraState_" + CameraState.keyboardRight, Tuple.Create(
            "", 
            "",
            "Reset view"
        )},
        {"CameraState_" + CameraState.keyboardLeft, Tuple.Create(
            "", 
            "",
            "Reset view"
        )},
        {"CameraState_" + CameraState.machineRearLeft, Tuple.Create(
            "", 
            "",
            "Reset view"
        )},
        {"CameraState_" + CameraState.keyboard, Tuple.Create(
            "", 
            "Zoom in/out",
            "Reset view"
        )},
        {"CameraState_" + CameraState.keyboardZoom, Tuple.Create(
            "", 
            "Zoom out",
            "Reset view"
        )},
        {"CameraState_" + CameraState.diskDrive, Tuple.Create(
            "", 
            "Zoom out",
            "Reset view"
        )},
        {"CameraState_" + CameraState.joystick1, Tuple.Create(
            "", 
            "Zoom out",
            "Reset view"
        )},
        {"CameraState_" + CameraState.computerBack, Tuple.Create(
            "", 
            "",
            "Reset view"
        )}
    };
}
