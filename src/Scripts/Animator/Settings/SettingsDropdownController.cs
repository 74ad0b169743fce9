/*
 * Binds one TMP dropdown to one machine setting, chosen by propName. It fills the options with
 * keyboard layouts, attached DirectInput game controllers behind a leading none entry, or the two
 * monitor colour schemes. It then selects the entry that matches the stored property, and Save
 * writes the chosen caption back. Joystick settings are stored as "index---name" so that the list
 * position can tell apart controllers with the same name, and both loading and saving pass the
 * choice to the joystick activation controller. indexOfPropName keeps the index that was loaded,
 * so Save can tell whether the user changed the value.
 */
using System.Collections.Generic;
using System.Linq;
using SharpDX.DirectInput;
using TMPro;
using UnityEngine;

public class SettingsDropdownController : MonoBehaviour, IUpdateOnPowerOn
{
    public TMP_Dropdown dropdown;
    public Properties.SettingsPropName propName;
    public TMP_Text userInfo;

    private GameController gameController;
    private JoystickActivationController joystickActivationController;
    private InfoTextUpdater infoTextUpdater;
    private Properties props;
    /// <summary>
    /// Index resolved from the stored property on the last UpdateDropdownValues call, or -1 if no
    /// option matched; Save compares the current selection against it to decide whether a notice is
    /// shown.
    /// </summary>
    private int indexOfPropName;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        joystickActivationController = FindObjectOfType<JoystickActivationController>();
        infoTextUpdater = FindObjectOfType<InfoTextUpdater>();
        // Runs after the lookups because UpdateDropdownValues reads props and, for joysticks,
        // calls the joystick activation controller.
        UpdateDropdownValues();
    }

    /// <summary>
    /// Rebuilds the options on every call; ClearOptions comes first so repeated calls do not append
    /// duplicates, and prop names outside these four leave the dropdown as it is.
    /// </summary>
    public void InitDropdownValues()
    {
        switch (propName)
        {

            case Properties.SettingsPropName.KEYBOARD_MAPPING:
                List<string> dropdownKeyboardLayoutOptions = new List<string>(KeyboardLayout.keyboardLayout.Values);
                dropdown.ClearOptions();
                dropdown.AddOptions(dropdownKeyboardLayoutOptions);
                break;

            case Properties.SettingsPropName.JOYSTICK_1_CONTROLLER:
                List<string> joystick1Options = getDirectInputControllerNames();
                // Option 0 is always the none entry, so stored indexes count it, and any stored
                // value that is not found falls back to 0, which is none.
                joystick1Options.Insert(0, JoystickDevice.NONE);
                dropdown.ClearOptions();
                dropdown.AddOptions(joystick1Options);
                break;

            case Properties.SettingsPropName.JOYSTICK_2_CONTROLLER:
                List<string> joystick2Options = getDirectInputControllerNames();
                joystick2Options.Insert(0, JoystickDevice.NONE);
                dropdown.ClearOptions();
                dropdown.AddOptions(joystick2Options);
                break;

            case Properties.SettingsPropName.MONITOR_COLOR_SCHEME:
                List<string> commonOptions = new List<string>
                {
                    "green",
                    "white"
                };
                dropdown.ClearOptions();
                dropdown.AddOptions(commonOptions);
                break;

            default:
                break;
        }
    }

    public void DebugAllControllers()
    {
        List<string> list = getDirectInputControllerNames();
        foreach (string item in list)
        {
            Debug.Log("directDevice.InstanceName: " + item);
        }
    }

    /// <summary>
    /// Lists only game controllers that are attached at the moment, as trimmed instance names in
    /// enumeration order; each call creates a new DirectInput object.
    /// </summary>
    private List<string> getDirectInputControllerNames()
    {
        DirectInput directInput = new DirectInput();
        return directInput.GetDevices(DeviceClass.GameControl, DeviceEnumerationFlags.AttachedOnly).Select(x => x.InstanceName.Trim()).ToList();
    }

    public void UpdateDropdownValues()
    {
        InitDropdownValues();
        if (propName == Properties.SettingsPropName.JOYSTICK_1_CONTROLLER)
        {
            string propValue = props.GetMachineProp(propName);
            int indexInList = 0;
            // Stored values look like "2---Gamepad", which gives indexInList 2 and the name
            // "Gamepad"; a value without the separator is searched as a bare name from 0, and an
            // unparsable number leaves indexInList at 0.
            if (propValue.Contains("---"))
            {
                string[] propValueSplitted = props.GetMachineProp(propName).Split(new string[] { "---" }, System.StringSplitOptions.None);
                int.TryParse(propValueSplitted[0], out indexInList);
                propValue = propValueSplitted[1];
            }

            indexOfPropName = -1;
            // Searching from the stored index first picks the right one among duplicates: with
            // options none, Pad, Pad and the stored value "2---Pad", the match is 2 and not 1; if
            // nothing matches from there, the whole list is searched.
            if (dropdown.options.Count > indexInList)
            {
                indexOfPropName = dropdown.options.FindIndex(indexInList, o => o.text == propValue);
            }
            if (indexOfPropName == -1)
            {
                indexOfPropName = dropdown.options.FindIndex(o => o.text == propValue);
            }

            // SetValueWithoutNotify keeps the load from firing onValueChanged handlers, and the
            // joystick controller receives the resolved index and caption rather than the raw
            // stored text.
            dropdown.SetValueWithoutNotify(indexOfPropName == -1 ? 0 : indexOfPropName);
            joystickActivationController.UpdateUserSelectedControllerForJoystick1(dropdown.value, dropdown.captionText.text);
        }
        else if (propName == Properties.SettingsPropName.JOYSTICK_2_CONTROLLER)
        {
            string propValue = props.GetMachineProp(propName);
            int indexInList = 0;
            if (propValue.Contains("---"))
            {
                string[] propValueSplitted = props.GetMachineProp(propName).Split(new string[] { "---" }, System.StringSplitOptions.None);
                int.TryParse(propValueSplitted[0], out indexInList);
                propValue = propValueSplitted[1];
            }

            indexOfPropName = -1;
            if (dropdown.options.Count > indexInList)
            {
                indexOfPropName = dropdown.options.FindIndex(indexInList, o => o.text == propValue);
            }
            if (indexOfPropName == -1)
            {
                indexOfPropName = dropdown.options.FindIndex(o => o.text == propValue);
            }

            dropdown.SetValueWithoutNotify(indexOfPropName == -1 ? 0 : indexOfPropName);
            joystickActivationController.UpdateUserSelectedControllerForJoystick2(dropdown.value, dropdown.captionText.text);
        }
        else
        {
            // Other settings store the plain option text, so the caption is matched directly.
            indexOfPropName = dropdown.options.FindIndex(o => o.text == props.GetMachineProp(propName));
            dropdown.SetValueWithoutNotify(indexOfPropName);
        }
    }

    public void Save()
    {
        int dropdownIndex = dropdown.value;
        switch (propName)
        {
            case Properties.SettingsPropName.KEYBOARD_MAPPING:
                props.SetMachineProp(propName, dropdown.captionText.text);
                // The notice depends on the index loaded at startup, so choosing the original
                // entry again clears it.
                if (indexOfPropName != dropdownIndex)
                {
                    userInfo.text = "Exit to main menu is required to apply the change!";
                }
                else
                {
                    userInfo.text = "";
                }
                break;

            case Properties.SettingsPropName.JOYSTICK_1_CONTROLLER:
                // The index is saved with the caption so that UpdateDropdownValues can find the
                // same entry among controllers with identical names.
                props.SetMachineProp(propName, dropdownIndex + "---" + dropdown.captionText.text);
                userInfo.text = "";
                joystickActivationController.UpdateUserSelectedControllerForJoystick1(dropdownIndex, dropdown.captionText.text);
                if (joystickActivationController.IsSameControllerLinkedToBothJoysticks())
                {
                    userInfo.text = "Same controller linked twice, it may not work.";
                }
                break;

            case Properties.SettingsPropName.JOYSTICK_2_CONTROLLER:
                props.SetMachineProp(propName, dropdownIndex + "---" + dropdown.captionText.text);
                userInfo.text = "";
                joystickActivationController.UpdateUserSelectedControllerForJoystick2(dropdownIndex, dropdown.captionText.text);
                if (joystickActivationController.IsSameControllerLinkedToBothJoysticks())
                {
                    userInfo.text = "Same controller linked twice, it may not work.";
                }
                break;

            case Properties.SettingsPropName.MONITOR_COLOR_SCHEME:
                props.SetMachineProp(propName, dropdown.captionText.text);
                infoTextUpdater.UpdateInfoTexts();     // Just inform the user in the monitor of the program reset
                // The power-off notice is only shown while the simulated machine is on;
                // UpdateOnPowerOn clears it and reloads the selection.
                if (indexOfPropName != dropdownIndex && gameController.machineState.machinePowerOn)
                {
                    userInfo.text = "Computer power OFF is required to apply the change!";
                } else
                {
                    userInfo.text = "";
                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Only the colour scheme setting reacts to power-on; reloading also refreshes indexOfPropName,
    /// so later saves compare against the value now in effect.
    /// </summary>
    public void UpdateOnPowerOn()
    {
        if (propName == Properties.SettingsPropName.MONITOR_COLOR_SCHEME)
        {
            userInfo.text = "";
            UpdateDropdownValues(); // We need to update in case of color changed.
        }
    }
}
