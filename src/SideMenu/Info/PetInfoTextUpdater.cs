/*
 * Fills the monitor info label by putting the machine's MONITOR_COLOR_SCHEME property into the
 * monitor text template, once at Start and again whenever UpdateInfoTexts is called.
 */
using TMPro;
using UnityEngine;

public class PetInfoTextUpdater : InfoTextUpdater
{
    public TextMeshProUGUI monitorTMP;
    private readonly string monitorText = "9\" {0} phosphor monitor";
     
    private GameController gameController;

    private void Start()
    {
        gameController = FindObjectOfType<GameController>();
        UpdateInfoTexts();
    }

    public override void UpdateInfoTexts()
    {
        // Skipped when no label is assigned.
        if (monitorTMP)
        {
            monitorTMP.text = string.Format(monitorText, gameController.props.GetMachineProp(Properties.SettingsPropName.MONITOR_COLOR_SCHEME));
        }
    }
}
