/*
 * Handles the main unit's power switch. A click runs SwitchPower, which checks that switching is
 * allowed and that the VICE emulator is installed, then flips the switch animation and sound and
 * starts a coroutine chain. That chain locks further switching and updates the footer button.
 * After one real-time second it powers the emulator, unlocks switching again later, and hands
 * window focus back to this program once the emulator window comes to the front. SwitchAllPower
 * does the same and then drives the monitor to match.
 */
using UnityEngine;
using System.Collections;

public class ComputerPower : MonoBehaviour
{
    public C64KeyboardController computerController;

    public GameController gameController;
    /// <summary>
    /// Found at Start; when it is absent, SwitchAllPower falls back to gameController.monitor.
    /// </summary>
    private MonitorPowerController monitorPowerController;
    public FooterPowerButton footerPowerButton;

    public Animator powerButtonAnim;

    [SerializeField]
    private MeshHighlighter meshHighlighter;

    /// <summary>
    /// Foreground window captured just before the power change, restored later by
    /// LateSetForegroundWindow.
    /// </summary>
    private int breadboxWindowHandle;
    public bool allowPowerSwitching;
    /// <summary>
    /// Position shown by the switch animation; it can drift from the machine power state while no
    /// emulator is installed, and is resynced on the next real switch.
    /// </summary>
    private bool switchState;

    void Start()
    {
        footerPowerButton = FindObjectOfType<FooterPowerButton>();
        monitorPowerController = FindObjectOfType<MonitorPowerController>();
        switchState = false;
        allowPowerSwitching = true;
    }

    public void SwitchAllPower()
    {
        // Read before switching so the monitor follows the requested direction, e.g. machine off
        // gives true.
        bool toPowerOn = !gameController.machineState.machinePowerOn;
        if (!SwitchPower())
            return;
        if (monitorPowerController)
        {
            monitorPowerController.SwitchPowerWithSoundOptional(toPowerOn, false);
        }
        else
        {
            gameController.monitor.SwitchPower(toPowerOn);
        }
    }

    public bool SwitchPower()
    {
        if (allowPowerSwitching)
        {
            if(gameController.vice.IsEmulatorInstalled())
            {
                // The duplicate-instance check only blocks powering on; switching off goes ahead.
                if(!gameController.machineState.machinePowerOn && gameController.vice.IsSomeEmulatorInstanceWithSameNameRunning())
                {
                    gameController.SetInfoText("- Too many VICE instances running -");
                    return false;
                }
                else
                {
                    gameController.EraseInfoText("- Too many VICE instances running -");
                }

                // Sound plays only when the switch agrees with the power state; e.g. power off
                // with the switch left up by an earlier no-emulator toggle gives no sound, the
                // switch stays up and power-on proceeds.
                if (switchState == gameController.machineState.machinePowerOn)
                {
                    gameController.audioController.PlayMainUnitPowerSwitchSound(!switchState);
                }
                switchState = !gameController.machineState.machinePowerOn;
                if (powerButtonAnim)
                {
                    powerButtonAnim.SetBool("PowerOn", switchState);
                }
                breadboxWindowHandle = (int)WinApi.GetForegroundWindow();

                StartCoroutine(SetPowerWithMinorWaitCallbacks(switchState));
                return true;
            }
            else
            {
                // Without an emulator only the visual switch toggles; the method still returns
                // false, so SwitchAllPower leaves the monitor alone.
                switchState = !switchState;
                if (powerButtonAnim)
                {
                    powerButtonAnim.SetBool("PowerOn", switchState);
                }
                gameController.audioController.PlayMainUnitPowerSwitchSound(switchState);
                gameController.footerLogger.SetInfoText("To power up, you need to setup emulator first!");
            }
        }
        return false;
    }

    public void OnClickSwitchPower()
    {
        SwitchPower();
    }

    IEnumerator SetPowerWithMinorWaitCallbacks(bool powerToState)
    {
        allowPowerSwitching = false;
        footerPowerButton.SetPowerButtonActive(powerToState);
        // Realtime wait, so a changed Time.timeScale does not stretch the delay.
        yield return new WaitForSecondsRealtime(1);
        gameController.vice.SetPower(powerToState);
        StartCoroutine(WaitUntilPowerSwitchingIsEnabledAgain(powerToState));
        StartCoroutine(LateSetForegroundWindow());
    }

    IEnumerator WaitUntilPowerSwitchingIsEnabledAgain(bool powerToState)
    {
        // Counted after the first one-second wait, so switching stays locked 4 seconds in total
        // when powering on and 2 when powering off.
        yield return new WaitForSecondsRealtime(powerToState ? 3 : 1);
        allowPowerSwitching = true;
    }

    IEnumerator LateSetForegroundWindow()
    {
        yield return new WaitForSecondsRealtime(1f);
        // Polls once a second, restarting itself until the emulator window is in front, then
        // returns focus to the captured window.
        if (gameController.vice.IsForegroundWindow())
        {
            WinApi.SetForegroundWindow(breadboxWindowHandle);
        }
        else
        {
            StartCoroutine(LateSetForegroundWindow());
        }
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
        gameController.ActivateDefaultCursor();
    }
}
