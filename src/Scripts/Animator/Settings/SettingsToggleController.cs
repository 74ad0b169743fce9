/*
 * Binds a Unity toggle to a boolean machine property stored as bool.ToString text. GetPropEnum
 * decides which of three enum fields is the key. Save writes the value, then flags the audio
 * controller or refreshes the side menu icons for the settings that need it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsToggleController : MonoBehaviour
{
    public Toggle toggle;
    public Properties.PropName propName;
    public Properties.SettingsPropName settingsPropName;
    public Properties.SystemPropName systemPropName;

    private SideMenuIconVisibilityController sideMenuIconVisibilityController;
    private GameController gameController;
    private Properties props;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        sideMenuIconVisibilityController = FindObjectOfType<SideMenuIconVisibilityController>();
        SetToggle(props.GetMachineProp(GetPropEnum()));
    }

    private void SetToggle(string toggleProperty)
    {
        // Only the exact text "True" turns the toggle on; any other text, null included, leaves it
        // off.
        toggle.isOn = toggleProperty == true.ToString();
    }

    public void Save()
    {
        props.SetMachineProp(GetPropEnum(), toggle.isOn.ToString());
        switch (settingsPropName)
        {
            case Properties.SettingsPropName.AMBIENT_KEYPRESS_SOUNDS:
            case Properties.SettingsPropName.AMBIENT_JOYSTICK_SOUNDS:
                // Only a flag is raised here; the audio controller reads it on its own schedule.
                gameController.audioController.audioPropsChanged = true;
                break;
            case Properties.SettingsPropName.PRG_FILE_SUPPORT:
                if (sideMenuIconVisibilityController)
                {
                    sideMenuIconVisibilityController.UpdateVisibilities();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// The settings name wins if it is not NONE, then the system name, then propName; returning
    /// System.Enum lets any of the three kinds be passed to the property calls.
    /// </summary>
    private System.Enum GetPropEnum()
    {
        if (settingsPropName != Properties.SettingsPropName.NONE)
        {
            return settingsPropName;
        } else if (systemPropName != Properties.SystemPropName.NONE)
        {
            return systemPropName;
        } else
        {
            return propName;
        }
    }
}
