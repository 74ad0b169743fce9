/*
 * Resets the stored simulator properties and clears the selected disk, tape, book, PRG and
 * cartridge. While the simulated computer is powered on it refuses, and only puts a message in
 * userInfo.
 */
using UnityEngine;
using TMPro;

public class SettingsResetController : MonoBehaviour
{
    public TMP_Text userInfo;

    private GameController gameController;
    private ActiveDisk activeDisk;
    private ActiveTape activeTape;
    private ActiveCart activeCart;
    private SelectedPRG selectedPRG;
    private SelectedBook selectedBook;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        activeDisk = FindObjectOfType<ActiveDisk>();
        activeTape = FindObjectOfType<ActiveTape>();
        activeCart = FindObjectOfType<ActiveCart>();
        selectedPRG = FindObjectOfType<SelectedPRG>();
        selectedBook = FindObjectOfType<SelectedBook>();
    }

    public void ResetSimulatorState()
    {
        if (gameController.machineState.machinePowerOn)
        {
            userInfo.text = "Power off (simulated computer) is required before this action.";
            return;
        }

        // The PRG and cartridge components are checked with Unity's object truthiness before use,
        // while the disk, tape and book components are called directly.
        gameController.props.ResetProps();
        activeDisk.Unselect();
        activeTape.Unselect();
        selectedBook.Unselect();
        if (selectedPRG)
        {
            selectedPRG.Unselect();
        }
        if (activeCart)
        {
            activeCart.Unselect();
        }
    }
}
