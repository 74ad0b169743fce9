/*
 * Shows or hides the side menu icons from the machine's system properties. It runs in Start and
 * again when SettingsToggleController changes the PRG support setting.
 */
using UnityEngine;
using UnityEngine.UI;

public class SideMenuIconVisibilityController : MonoBehaviour
{
    private GameController gameController;
    private Properties props;
    private SideMenuMainController sideMenuMainController;
    public GameObject monitorIcon;
    public GameObject floppyIcon;
    public GameObject tapeIcon;
    public GameObject cartridgeIcon;
    public GameObject prgIcon;
    private SideMenuBehaviour[] sideMenus;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        UpdateVisibilities();
    }

    public void UpdateVisibilities()
    {
        monitorIcon.SetActive(props.IsMachinePropTrue(Properties.SystemPropName.MONITOR_CONNECTED));
        floppyIcon.SetActive(props.IsMachinePropTrue(Properties.SystemPropName.FLOPPY_DRIVE_CONNECTED));
        tapeIcon.SetActive(props.IsMachinePropTrue(Properties.SystemPropName.TAPE_DRIVE_CONNECTED));
        // The cartridge and PRG icons are optional and null-checked; the monitor, floppy and tape
        // icons are used without a check.
        if (cartridgeIcon)
        {
            cartridgeIcon.SetActive(props.IsMachinePropTrue(Properties.SystemPropName.CARTRIDGE_SUPPORTED));
        }
        if (prgIcon)
        {
            // The PRG icon needs both machine support for PRG files and the user's PRG support
            // setting to be true.
            prgIcon.SetActive(props.IsMachinePropTrue(Properties.SystemPropName.PRG_FILES_SUPPORTED) && props.IsMachinePropTrue(Properties.SettingsPropName.PRG_FILE_SUPPORT));
        }
    }
}
