/*
 * Handles the fast-forward key of the C2N unit. A press is accepted only when C2NTapeController
 * reports no transport key down and the door closed, which keeps at most one key down. An accepted
 * press latches buttonDown and animates the key. If the machine is powered, it also starts
 * fast-forward in TapeDrivePlayController and loops its sound. The stop/eject controller's
 * ReleaseButtonOnStop calls ButtonRelease to lift the key again.
 */
using UnityEngine;

public class C2NFfwdButtonController : MonoBehaviour
{
    public Animator tapeButtonAnim;
    /// <summary>
    /// Set only by ButtonPress and cleared only by ButtonRelease. C2NTapeController.IsAnyButtonDown
    /// reads it.
    /// </summary>
    public bool buttonDown;
    [SerializeField] private MeshHighlighter meshHighlighter = default;
    private GameController gameController;
    private C2NTapeController tapeController;
    private TapeDrivePlayController tapeDrivePlayController;

    private void Start()
    {
        buttonDown = false;
        gameController = FindObjectOfType<GameController>();
        tapeController = FindObjectOfType<C2NTapeController>();
        tapeDrivePlayController = FindObjectOfType<TapeDrivePlayController>();
    }

    public void ButtonPress()
    {
        if (!tapeController.IsAnyButtonDownOrDeckOpen())
        {
            buttonDown = true;
            tapeButtonAnim.SetTrigger("ButtonDown");
            gameController.ActivateDefaultCursor();

            // With power off, the key still goes down visually, but the tape doesn't move and no
            // loop sound starts. A stop press is then needed to lift it.
            if (gameController.machineState.machinePowerOn)
            {
                tapeDrivePlayController.FastForwardTape();
                gameController.audioController.PlayTapeDriveFfwdSoundLoop(true);
            }
        }
    }

    /// <summary>
    /// Not guarded: calling it while the key is already up still fires ButtonUp and stops the loop
    /// sound.
    /// </summary>
    public void ButtonRelease()
    {
        buttonDown = false;
        tapeButtonAnim.SetTrigger("ButtonUp");
        gameController.audioController.PlayTapeDriveFfwdSoundLoop(false);
    }

    public void PointerEnter()
    {
        // While the key is latched down there is no highlight or click hint, since a press would
        // be refused.
        if (!buttonDown)
        {
            meshHighlighter.EnableHighlight(true);
            gameController.ActivateHandCursor();
            gameController.SetMouseLeftClickText("Press Fast Forward");
        }
        tapeController.SetMouseScrollText();
    }

    public void PointerExit()
    {
        meshHighlighter.EnableHighlight(false);
        gameController.EraseMouseLeftClickText("Press Fast Forward");

        // Restores the unit-wide zoom hint that C2NTapeController.PointerEnter sets in normal UI
        // mode.
        if (gameController.IsUINormalMode())
        {
            gameController.SetMouseLeftClickText("Look at cassette unit");
            gameController.ActivateZoomCursor();
        }
        else
        {
            gameController.ActivateDefaultCursor();
        }
    }

    /// <summary>
    /// These four do nothing for this key. The stop/eject controller gives the same names real
    /// behaviour.
    /// </summary>
    public void OpenDeckDoor() { }

    public void ButtonAutoRelease() { }

    public void ReleaseButtonOnStop() { }

    public void ResetButtonAnimActive() { }

    /// <summary>
    /// The key's click sound, separate from the fast-forward loop.
    /// </summary>
    public void PlayButtonDownSound()
    {
        gameController.audioController.PlayTapeDriveFfwdButtonSound(true);
    }

    public void PlayButtonUpSound()
    {
        gameController.audioController.PlayTapeDriveFfwdButtonSound(false);
    }
}
