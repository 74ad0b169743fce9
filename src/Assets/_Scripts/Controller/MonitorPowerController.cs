/*
 * Toggles the monitor's power button. It flips a private flag, drives the PowerOn animator bool,
 * optionally plays the power sound and passes the new state on to MonitorController. Hover
 * highlights the button and plays a hover sound.
 */
using UnityEngine;

public class MonitorPowerController : MonoBehaviour
{
    public MonitorController monitorController;
    public GameController gameController;
    public Animator powerButtonAnim;
    [SerializeField] private MeshHighlighter meshHighlighter = default;
    /// <summary>
    /// Starts false in Start, so the first SwitchPower turns the monitor on.
    /// </summary>
    private bool powerOn;

    private void Start()
    {
        powerOn = false;
    }

    public void SwitchPower()
    {
        SwitchPowerWithSoundOptional(!powerOn, true);
    }

    /// <summary>
    /// Sets rather than toggles: passing the current state again re-sends it to the animator and
    /// the monitor unchanged.
    /// </summary>
    public void SwitchPowerWithSoundOptional(bool powerStateTo, bool sound)
    {
        powerOn = powerStateTo;
        powerButtonAnim.SetBool("PowerOn", powerOn);
        if (sound)
        {
            gameController.audioController.PlayMonitor1702PowerStateSound(powerOn);
        }
        monitorController.SwitchPower(powerStateTo);
    }

    public void PointerEnter()
    {
        meshHighlighter.EnableHighlight(true);
        gameController.ActivateHandCursor();
        gameController.audioController.PlayHoverSound();
    }

    public void PointerExit()
    {
        meshHighlighter.EnableHighlight(false);
        // Leaves the zoom cursor active rather than the default one.
        gameController.ActivateZoomCursor();
    }

}
