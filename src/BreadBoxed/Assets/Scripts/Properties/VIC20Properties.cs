/*
 * Configures the property store for the VIC-20, reusing the same VICE home folder and media
 * extensions as the C64. It also defaults every hardware flag to True and fills in a keyboard
 * mapping from the current layout. As with the other machines, the base Awake calls these defaults
 * after loading saved values, and later forces the PRG flag to False.
 */
using UnityEngine;

public class VIC20Properties : Properties
{
    public override string GetMachineName()
    {
        // "VIC20" has no hyphen, unlike the model title. It prefixes keys such as
        // VIC20_JOYSTICK_CONNECTED and must equal the text that IsMachineVIC20 checks.
        return "VIC20";
    }

    public override string GetEmulatorExecutable()
    {
        return "xvic.exe";
    }

    public override string GetEmulatorWorkingDirectory()
    {
        // Reads the shared, unprefixed VICE_HOME_DIR value and returns an empty string if it was
        // not loaded.
        return GetProp(BreadboxPropName.VICE_HOME_DIR);
    }

    public override string GetSupportedDiskFileFormat()
    {
        return ".d64";
    }

    public override string GetSupportedTapeFileFormat()
    {
        return ".tap";
    }

    public override string GetSupportedCartridgeFileFormat()
    {
        return ".crt";
    }

    public override string GetSupportedPrgFileFormat()
    {
        return ".prg";
    }
    
    public override string GetSupportedBookFileFormat()
    {
        return ".pdf";
    }

    public override ModelInfo GetModelInfo()
    {
        return new VIC20ModelInfo();
    }

    public override void SetDefaultPlayerPrefs()
    {
        // increment boot count
        if (GetMachineProp(SystemPropName.MODEL_BOOT_COUNT).Equals(""))
        {
            SetMachineProp(SystemPropName.MODEL_BOOT_COUNT, "1");
        }
        else
        {
            // The counter goes up once per Awake, so "2" becomes "3". Text that is not numeric
            // makes long.Parse throw here.
            long bootCount = long.Parse(GetMachineProp(SystemPropName.MODEL_BOOT_COUNT));
            SetMachineProp(SystemPropName.MODEL_BOOT_COUNT, (bootCount + 1).ToString());
        }
        
            
        // model bools
        if (GetMachineProp(SystemPropName.MONITOR_CONNECTED).Equals(""))
        {
            SetMachineProp(SystemPropName.MONITOR_CONNECTED, true.ToString());
        }
        if (GetMachineProp(SystemPropName.TAPE_DRIVE_CONNECTED).Equals(""))
        {
            SetMachineProp(SystemPropName.TAPE_DRIVE_CONNECTED, true.ToString());
        }
        if (GetMachineProp(SystemPropName.FLOPPY_DRIVE_CONNECTED).Equals(""))
        {
            SetMachineProp(SystemPropName.FLOPPY_DRIVE_CONNECTED, true.ToString());
        }
        if (GetMachineProp(SystemPropName.CARTRIDGE_SUPPORTED).Equals(""))
        {
            SetMachineProp(SystemPropName.CARTRIDGE_SUPPORTED, true.ToString());
        }
        if (GetMachineProp(SystemPropName.PRG_FILES_SUPPORTED).Equals(""))
        {
            // SetForcedPlayerPrefs in the base class overwrites this with False straight
            // afterwards, so the True does not last.
            SetMachineProp(SystemPropName.PRG_FILES_SUPPORTED, true.ToString());
        }
        if (GetMachineProp(SystemPropName.JOYSTICK_CONNECTED).Equals(""))
        {
            SetMachineProp(SystemPropName.JOYSTICK_CONNECTED, true.ToString());
        }
        if (GetMachineProp(SettingsPropName.KEYBOARD_MAPPING).Equals(""))
        {
            // This default is filled only when blank, so a mapping the user saved earlier is kept.
            SetMachineProp(SettingsPropName.KEYBOARD_MAPPING, KeyboardLayout.ParseKeyboardLayoutNameFromCurrentKeyboardLayout(UnityEngine.InputSystem.Keyboard.current.keyboardLayout));
        }
    }
}
