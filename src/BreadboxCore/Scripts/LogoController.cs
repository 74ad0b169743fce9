/*
 * Sets, once at start, the visibility of the logo objects on the keyboard, monitor, datasette,
 * disk drive, case and back panel from the logosEnabled flag. Any logo field left unassigned is
 * skipped.
 */
using UnityEngine;

public class LogoController : MonoBehaviour
{
    bool logosEnabled;

    public GameObject keyboardLabelLogo;
    public GameObject keyboardCommodorekeyLogo;
    public GameObject monitorFrontLogo;
    public GameObject datasetteLogo;
    public GameObject diskdriveLabelLogo;
    public GameObject diskdriveTopCoverLogo;
    public GameObject caseLabelLogo;
    public GameObject datasetteLabelLogo;
    public GameObject backPanelStickerLogo;

    // Use this for initialization
    void Start()
    {

        // Each assignment below uses the inverse of this flag, so with the flag false every
        // assigned logo object ends up active.
        logosEnabled = false;

        if (keyboardLabelLogo)
            keyboardLabelLogo.active = !logosEnabled;
        if (keyboardCommodorekeyLogo)
            keyboardCommodorekeyLogo.active = !logosEnabled;
        if (monitorFrontLogo)
            monitorFrontLogo.active = !logosEnabled;
        if (datasetteLogo)
            datasetteLogo.active = !logosEnabled;
        if (diskdriveLabelLogo)
            diskdriveLabelLogo.active = !logosEnabled;
        if (diskdriveTopCoverLogo)
            diskdriveTopCoverLogo.active = !logosEnabled;
        if (caseLabelLogo)
            caseLabelLogo.active = !logosEnabled;
        if (datasetteLabelLogo)
            datasetteLabelLogo.active = !logosEnabled;
        if (backPanelStickerLogo)
            backPanelStickerLogo.active = !logosEnabled;
    }
}
