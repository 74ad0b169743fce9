/*
 * Switches all machine power from the footer button, but only when switching is allowed and an
 * emulator is installed. Hovering shows an ON or OFF hint that matches the machine's power state.
 * SetPowerButtonActive lights the button and, on power-on, starts the footer spinner.
 */
using UnityEngine;

public class FooterPowerButton : MonoBehaviour
{
    private GameController gameController;

    public GameObject footerPowerButtonActive;

    // Start is called before the first frame update
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
    }

    public void SwitchPower()
    {
        if (!gameController.computerPower.allowPowerSwitching)
        {
            return;
        }
        if (gameController.vice.IsEmulatorInstalled())
        {
            gameController.computerPower.SwitchAllPower();
        } else
        {
            // Without an installed emulator, the click only explains why nothing happened.
            gameController.footerLogger.SetInfoText("To power up the computer, you need to install emulator first!");
        } 
    }
    public void PointerEnter()
    {
        if (gameController.machineState.machinePowerOn)
        {
            gameController.SetMouseLeftClickText("Click to Power OFF");
        }
        else
        {
            gameController.SetMouseLeftClickText("Click to Power ON");
        }
    }

    public void PointerExit()
    {
        gameController.EraseMouseLeftClickText("Click to Power OFF");
        gameController.EraseMouseLeftClickText("Click to Power ON");
    }

    public void SetPowerButtonActive(bool powerOn)
    {
        
        if (powerOn)
        {
            // The spinner is only started here; powering off does not stop it in this method.
            gameController.footerSpinner.SetSpinnerActive(true);
        }
        footerPowerButtonActive.SetActive(powerOn);
    }
}
