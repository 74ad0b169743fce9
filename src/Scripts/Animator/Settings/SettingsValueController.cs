/*
 * Shows the VICE IOI version from the general properties: an empty value shows "- not installed
 * -", and "1.2" shows "VICE IOI v.1.2". Start fills it once, and UpdateComponentValues can be
 * called again later.
 */
using UnityEngine;
using TMPro;

public class SettingsValueController : MonoBehaviour
{
    public TMP_Text valueField;

    private GameController gameController;
    private Properties props;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        UpdateComponentValues();
    }

    public void UpdateComponentValues()
    {
        string viceIOIVersion = props.GetProp(Properties.BreadboxPropName.VICE_IOI_VERSION);
        valueField.text = viceIOIVersion == "" ? "- not installed -" : "VICE IOI v." + viceIOIVersion;
    }
}
