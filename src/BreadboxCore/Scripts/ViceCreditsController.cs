/*
 * Fills a text field with VICE credits built from the VICE version property, but only when a VICE
 * home directory is set; otherwise the text stays empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViceCreditsController : MonoBehaviour
{
    public Text viceCredits;

    private MainController mainController;

    // Use this for initialization
    private void Start()
    {
        viceCredits.text = "";
        mainController = FindObjectOfType<MainController>();
        if (mainController.props.GetProp(Properties.BreadboxPropName.VICE_HOME_DIR).Length>0) { 
            SetCreditsText();
        }
    }

    public void SetCreditsText()
    {
        string version = mainController.props.GetProp(Properties.BreadboxPropName.VICE_IOI_VERSION);
        // The second line uses only the first three characters of the version; a version string
        // shorter than three characters makes Substring throw ArgumentOutOfRangeException.
        string version0 = version.Substring(0, 3);
        viceCredits.text =
            "VICE IOI " + version + "\r\n" +
            "Port of VICE, the Versatile Commodore Emulator " + version0 + "\r\n" +
            "VICE is free software; under the terms of the GNU General Public License. GNU GPLv2";
    }
}
