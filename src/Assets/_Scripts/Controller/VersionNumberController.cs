/*
 * Writes the application version, prefixed with "v.", into whichever of the two text fields is
 * assigned; unassigned ones are skipped. Both fields receive the same string.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class VersionNumberController : MonoBehaviour
{
    public TextMeshProUGUI versionNumber;
    public Text versionNumberMain;

    // Start is called before the first frame update
    void Start()
    {
        if (versionNumber)
        {
            versionNumber.text = "v." + Application.version;
        }
        
        if (versionNumberMain)
        {
            versionNumberMain.text = "v." + Application.version;
        }
    }
}
