using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

/*
 * Handles Keyboard Mapping Layout selection dropdown in Keyboard Mapping Setup page of Setup Breadbox panel.
 */
public class KeyboardLayoutSetupController : MonoBehaviour
{
    public TMPro.TMP_Dropdown keyboarMappingDropdown;

    private MainController mainController;
    private MainSetupController mainSetupController;

    // Start is called before the first frame update
    void Start()
    {
        // Both controllers must exist in the scene. Save relies on them.
        mainController = FindObjectOfType<MainController>();
        mainSetupController = FindObjectOfType<MainSetupController>();

        keyboarMappingDropdown.ClearOptions();

        // Options follow the dictionary's value order, so an option's index depends on that order.
        List<string> options = new List<string>(KeyboardLayout.keyboardLayout.Values);
        // Preselection uses the layout reported by the Input System keyboard, not the stored
        // default. Keyboard.current must be non-null here. An unmatched name falls back to the
        // first option.
        keyboarMappingDropdown.AddOptions(options);

        // Assume that US is layout because of simple testing scenario
        string userKeyboardLayoutOrUS = KeyboardLayout.ParseKeyboardLayoutNameFromCurrentKeyboardLayout(Keyboard.current.keyboardLayout);

        // Get index from current default keyboard layout (mapping)
        int userKeyboardLayoutIndex = keyboarMappingDropdown.options.FindIndex(0, o => (o.text == userKeyboardLayoutOrUS));
        // Set given index as selected layout. 0 if the index is not found
        keyboarMappingDropdown.SetValueWithoutNotify(userKeyboardLayoutIndex == -1 ? 0 : userKeyboardLayoutIndex);
    }

    /// <summary>
    /// Stores the caption text, so the property holds the option's display text.
    /// </summary>
    public void UpdateDefaultMapping()
    {
        // Get currrently selected value from dropdown as the new default value
        string layoutValue = keyboarMappingDropdown.captionText.text;
        // Store new value to properties
        mainController.props.SetProp(Properties.BreadboxPropName.DEFAULT_KEYBOARD_MAPPING, layoutValue);
    }

    /// <summary>
    /// SetupBreadboxTabController calls this on entering the keyboard tab. Opening that tab
    /// therefore writes the current selection as the default and for every machine.
    /// </summary>
    public void Save()
    {
        // First update default value ...
        UpdateDefaultMapping();
        // Get new keyboard layout from UI - it was updated previously
        string layoutValue = keyboarMappingDropdown.captionText.text;
        // Set new value for the all machines.
        foreach (string machineName in Constants.MachineName.GetAllMachines())
        {
            // The key is the machine name, an underscore and the settings name.
            string settingsName = string.Join("_", new object[] { machineName, Properties.SettingsPropName.KEYBOARD_MAPPING });
            mainController.props.SetProp(settingsName, layoutValue);
        }
        mainSetupController.SetInfoText("All keyboard mappings set to " + layoutValue);
    }
}
