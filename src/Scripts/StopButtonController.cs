/*
 * Handles the stop key, which toggles on each click instead of latching until another key acts. A
 * press releases whichever transport key is down and plays its own click only when no key was
 * down. It then sends the emulator stop command if powered, and halts the tape and counter
 * animations in every case. ButtonRelease unlatches the key and ends the stop click.
 */
using UnityEngine;

public class StopButtonController : MonoBehaviour
{
    public Animator tapeButtonAnim;
    [SerializeField]
    private MeshHighlighter meshHighlighter;
    private GameController gameController;
    private TapeController tapeController;
    private TapeDrivePlayController tapeDrivePlayController;
    private bool buttonDown;

    // Start is called before the first frame update
    void Start() 
    {
        buttonDown = false;
        gameController = FindObjectOfType<GameController>();
        tapeController = FindObjectOfType<TapeController>();
        tapeDrivePlayController = FindObjectOfType<TapeDrivePlayController>();
    }

    public void PointerClick()
    {
        // A second click on a latched stop key releases it.
        if (!buttonDown) 
        {
            ButtonPress();
        } 
        else 
        {
            ButtonRelease();
        }
    }

    public void ButtonPress() 
    {
        buttonDown = true;
        tapeButtonAnim.SetBool("ButtonDown", buttonDown);
        // Record is checked first because a C64 record also holds play down, so both are released
        // together. Only the first key that matches in this chain is released.
        if (tapeController.recButtonController.buttonDown) 
        {
            tapeController.recButtonController.ButtonRelease();
            tapeController.playButtonController.ButtonRelease();
        } else if (tapeController.playButtonController.buttonDown) 
        {
            tapeController.playButtonController.ButtonRelease();
        } else if (tapeController.rewButtonController.buttonDown) 
        {
            tapeController.rewButtonController.ButtonRelease();
        } else if (tapeController.ffwdButtonController.buttonDown) 
        {
            tapeController.ffwdButtonController.ButtonRelease();
        } else 
        {
            // When another key was down, that key's own release sound plays instead of the stop
            // click.
            gameController.audioController.PlayTapeDriveStopButtonSound(true);
        }
        if (gameController.machineState.machinePowerOn)
        {
            gameController.viceMonitorClient.TapePressStop();
        }
        // Runs without the power check, so reel and counter motion always halts on a stop press.
        tapeDrivePlayController.Stop();
    }

    public void ButtonRelease() 
    {
        buttonDown = false;
        tapeButtonAnim.SetBool("ButtonDown", buttonDown);
        gameController.audioController.PlayTapeDriveStopButtonSound(false);
    }

    public void PointerEnter()
    {
        meshHighlighter.EnableHighlight(true);
        tapeButtonAnim.SetBool("ButtonHover", true);
        gameController.ActivateHandCursor();
        tapeController.SetMouseScrollText();
        gameController.SetMouseLeftClickText("Press Stop");
    }

    public void PointerExit()
    {
        tapeButtonAnim.SetBool("ButtonHover", false);
        meshHighlighter.EnableHighlight(false);
        gameController.EraseMouseLeftClickText("Press Stop");
        if (gameController.IsUINormalMode())
        {
            gameController.ActivateZoomCursor();
        }
        else 
        {
            gameController.ActivateDefaultCursor();
        }
    }
}
