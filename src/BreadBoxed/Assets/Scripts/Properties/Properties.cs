/*
 * Keeps every setting as a string in one dictionary backed by Unity PlayerPrefs. Awake loads all
 * known keys, lets the subclass fill blank defaults, then applies forced values, and OnDisable
 * writes the whole dictionary back. Keys from PropName, SettingsPropName and SystemPropName carry
 * the machine name and an underscore as a prefix. BreadboxPropName keys are shared and stored
 * bare. Booleans are stored as bool.ToString text, "True" or "False".
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// base class
public abstract class Properties : MonoBehaviour
{
    public static readonly string LATEST_VICE_IOI_VERSION = "3.5.3"; // <- if not these two options fit, we need different installation setup folders! (see MachineInitializer.InstallVice())
    
    /// <summary>
    /// These keys are loaded without a machine prefix, so every machine subclass sees the same
    /// values.
    /// </summary>
    public enum BreadboxPropName
    {
        NONE,
        MAIN_INSTALLATION_DONE,
        LIBRARY_BASE_PATH,
        DEFAULT_KEYBOARD_MAPPING,
        VICE_HOME_DIR, // "VICE" or "VICE_iOi"
        VICE_IOI_VERSION,
        VICE_INSTALL_DIR // "vice-iOi-vX.X.X"
    }

    public enum PropName
    {
        NONE,
        DISK_IMAGE_FILE_TYPE,

        DISK1_ATTACHED,
        DISK1_NAME,
        DISK1_FILE_NAME,
        DISK1_FILE_FULLPATH,
        DISK1_FILE_EXTENSION,

        TAPE1_ATTACHED,
        TAPE1_NAME,
        TAPE1_FILE_NAME,
        TAPE1_FILE_FULLPATH,
        TAPE1_FILE_EXTENSION,

        CART1_ATTACHED,
        CART1_NAME,
        CART1_FILE_NAME,
        CART1_FILE_FULLPATH,
        CART1_FILE_EXTENSION,

        PRG1_NAME,
        PRG1_FILE_NAME,
        PRG1_FILE_FULLPATH,
        PRG1_FILE_EXTENSION,

        BOOK1_NAME,
        BOOK1_FILE_NAME,
        BOOK1_FILE_FULLPATH,
        BOOK1_FILE_EXTENSION,

        CURRENT_JOYSTICK_PORT,
        CURRENT_JOYSTICK2_PORT
    }

    public enum SettingsPropName
    {
        NONE,
        AMBIENT_KEYPRESS_SOUNDS,
        SCREEN_BRIGHTNESS,
        DISK_LIBRARY_FOLDER,
        TAPE_LIBRARY_FOLDER,
        CART_LIBRARY_FOLDER,
        PRG_LIBRARY_FOLDER,
        BOOK_LIBRARY_FOLDER,
        MONITOR_BRIGHTNESS,
        KEYBOARD_MAPPING,
        
        PRG_FILE_SUPPORT,
        JOYSTICK_1_CONTROLLER,
        AMBIENT_JOYSTICK_SOUNDS,
        MONITOR_COLOR_SCHEME,
        JOYSTICK_2_CONTROLLER,
        AUTO_HIDE_UI
    }
    
    public enum SystemPropName
    {
        NONE,
        MODEL_BOOT_COUNT,
        FLOPPY_DRIVE_CONNECTED,
        TAPE_DRIVE_CONNECTED,
        JOYSTICK_CONNECTED,
        MONITOR_CONNECTED,
        PRG_FILES_SUPPORTED,
        CARTRIDGE_SUPPORTED
    }
    
    /// <summary>
    /// This is the single in-memory store. A key missing here reads back as an empty string through
    /// GetProp.
    /// </summary>
    public Dictionary<string, string> props = new Dictionary<string, string>();

    /// <summary>
    /// This looks up the bare enum name with no machine prefix. It is true only when the stored
    /// text is exactly "True", so a missing key gives "" and therefore false.
    /// </summary>
    public bool IsPropTrue(Enum propName)
    {
        return true.ToString().Equals(GetProp(propName.ToString()));
    }
    
    public bool IsMachinePropTrue(Enum propName)
    {
        return true.ToString().Equals(GetMachineProp(propName));
    }

    /// <summary>
    /// A missing key is logged and returns an empty string rather than null, which is why callers
    /// test Equals("") to detect unset values.
    /// </summary>
    public string GetProp(string propKey)
    {
        if (props.TryGetValue(propKey, out string value))
        {
            return value;
        }
        
        Debug.Log("Property [" + propKey + "] not found!");
        return ""; // we validate empty string immediately, so this is not a problem.
    }

    public string GetProp(Enum propName)
    {
        return GetProp(propName.ToString());
    }
    
    public string GetMachineProp(Enum propName)
    {
        // string.Join writes the enum as its name, so on a C64 subclass
        // SystemPropName.JOYSTICK_CONNECTED becomes C64_JOYSTICK_CONNECTED. SetMachineProp builds
        // keys the same way.
        string prefixedPropKey = string.Join("_", GetMachineName(), propName);

        return GetProp(prefixedPropKey);
    }

    public void SetProp(string propKey, string value)
    {
        // Removing before adding replaces any existing value, so this works for both new and
        // already loaded keys.
        props.Remove(propKey);
        props.Add(propKey, value);
    }

    public void SetProp(Enum propName, string value)
    {
        SetProp(propName.ToString(), value);
    }
    
    public void SetMachineProp(Enum propName, string value)
    {
        string prefixedPropKey = string.Join("_", GetMachineName(), propName);

        SetProp(prefixedPropKey, value);
    }

    /// <summary>
    /// Loads every non-NONE key of the four enums into props. It must run on a dictionary that does
    /// not already hold these keys, because each key goes in with Add and a second run would throw
    /// on the first duplicate.
    /// </summary>
    public void ReadPlayerPrefs(string machineName)
    {
        string prefix = machineName + "_";

        // get free props
        foreach (PropName prop in (PropName[]) Enum.GetValues(typeof(PropName)))
        {
            if (prop != PropName.NONE)
            {
                ReadPropFromPlayerPrefs(prefix + prop);
            }
        }
        
        // get free machine specific props
        foreach (SettingsPropName prop in (SettingsPropName[]) Enum.GetValues(typeof(SettingsPropName)))
        {
            if (prop != SettingsPropName.NONE)
            {   
                ReadPropFromPlayerPrefs(prefix + prop);
            }
        }
        
        // get free machine specific props
        foreach (SystemPropName prop in (SystemPropName[]) Enum.GetValues(typeof(SystemPropName)))
        {
            if (prop != SystemPropName.NONE)
            {
                ReadPropFromPlayerPrefs(prefix + prop);
            }
        }
        
        // get free breadbox props
        foreach (BreadboxPropName prop in (BreadboxPropName[]) Enum.GetValues(typeof(BreadboxPropName)))
        {
            if (prop != BreadboxPropName.NONE)
            {
                // Breadbox keys ignore the prefix and go in bare, for example VICE_HOME_DIR.
                ReadPropFromPlayerPrefs(prop + "");
            }
        }
    }
    
    private void ReadPropFromPlayerPrefs(string propKey)
    {
        // PlayerPrefs.GetString returns an empty string for keys never saved, so first-run values
        // load as blank and the subclass defaults fill them.
        string propValue = PlayerPrefs.GetString(propKey);
        props.Add(propKey, propValue);
    }

    public void SavePlayerPrefs()
    {
        foreach (KeyValuePair<string, string> prop in props)
        {
            // Each entry is written under the same key it was read with, skipping a bare NONE key;
            // PlayerPrefs.Save then writes the stored preferences to disk.
            if (!prop.Key.Equals("NONE")) PlayerPrefs.SetString(prop.Key, prop.Value);
        }
        PlayerPrefs.Save();
    }
    
    /// <summary>
    /// Blanks this machine's disk, tape, cartridge, PRG, book and joystick-port entries in memory
    /// only. They reach PlayerPrefs on the next SavePlayerPrefs.
    /// </summary>
    public void ResetProps()
    {
        
        foreach (PropName propName in (PropName[]) Enum.GetValues(typeof(PropName)))
        {
            if (propName != PropName.NONE)
            {
                SetMachineProp(propName, "");
            }
        }
    }

    public abstract string GetMachineName();
    public abstract string GetEmulatorExecutable();
    public abstract string GetEmulatorWorkingDirectory();
    public abstract string GetSupportedDiskFileFormat();
    public abstract string GetSupportedTapeFileFormat();
    public abstract string GetSupportedCartridgeFileFormat();
    public abstract string GetSupportedPrgFileFormat();
    public abstract string GetSupportedBookFileFormat();
    public abstract ModelInfo GetModelInfo();
    
    public abstract void SetDefaultPlayerPrefs();
    
    // can be overridden in child
    public virtual void SetForcedPlayerPrefs() // gets called after SetDefaultPlayerPrefs
    {
        // VICE specific
        SetMachineProp(SystemPropName.PRG_FILES_SUPPORTED, false.ToString()); // By default we don't support .prg's. Has to be triggered in VicePropertyProvider
    }

    private void Awake()
    {
        // The order matters: defaults must see the loaded values so that they only fill blanks,
        // and forced values come last so they win over both.
        ReadPlayerPrefs(GetMachineName());
        SetDefaultPlayerPrefs();
        SetForcedPlayerPrefs();
    }

    private void OnDisable()
    {
        SavePlayerPrefs();
    }

    public bool IsNewViceVersionAvailable()
    {
        var viceIoiVersion = GetProp(BreadboxPropName.VICE_IOI_VERSION);

        // An unset version gives false, and so does exactly "3.5.3"; any other text, such as
        // "3.5.2", gives true.
        return !string.IsNullOrEmpty(viceIoiVersion) && viceIoiVersion != LATEST_VICE_IOI_VERSION;
    }

    public bool IsMachinePet2001_8()
    {
        return GetMachineName() == "PET";
    }

    public bool IsMachineC64()
    {
        return GetMachineName() == "C64";
    }

    public bool IsMachineVIC20()
    {
        return GetMachineName() == "VIC20";
    }
}
