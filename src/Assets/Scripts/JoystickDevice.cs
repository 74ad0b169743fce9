using System.Collections.Generic;
using UnityEngine;

public class JoystickDevice : MonoBehaviour
{
    public static string NONE = "<NONE>";
    public static string COMPETITION_PRO = "A SPEED-LINK Competition Pro";
    public static string USB_GAMEPAD = "USB Gamepad";
    public static string X_INPUT_GAMEPAD = "XInputControllerWindows";

    // Vice internal joystick device ids
    /* 
        0: None

        *** First set of joysticks ***
        1: PC Joystick 1
        2: PC Joystick 2
        3: PC Joystick 3
        
        *** Second set of joysticks ***
        4: Digital Joystick 1
        5: Digital Joystick 2
        6: Digital Joystick 3
        7: Digital Joystick 4
        8: Latest joystick used

        *** Individual joysticks ***
        9: Joystick 1
        10: Joystick 2
        11: Joystick 3
        12: Joystick 4
     */
    public static Dictionary<string, int> viceJoystickDeviceIds = new Dictionary<string, int>()
    {        
        {COMPETITION_PRO, 4},
        {X_INPUT_GAMEPAD, 4}
    };

    /// <summary>
    /// Turns a joystick name into a VICE device id. NONE gives 0, known names use their table
    /// entry, and unknown names use 4. Each controller index above 1 adds one, so COMPETITION_PRO
    /// at controllerIndex 2 gives 4 + 1 = 5.
    /// </summary>
    public static int GetViceJoystickDeviceId(int joyNumber, int controllerIndex, string joyName)
    {
        Debug.Log("GetViceJoystickDeviceId for joyName:" + joyName + " controllerIndex:" + controllerIndex + " joyNumber:" + joyNumber);
        if (joyName == NONE)
        {

            return 0;
        }

        // TryGetValue overwrites this value, and the fallback below uses its own literal 4.
        int deviceId = 4;
        if (viceJoystickDeviceIds.TryGetValue(joyName, out deviceId))
        {
            return deviceId + (controllerIndex - 1);
        }        
        return 4 + (controllerIndex - 1);
    }
}
