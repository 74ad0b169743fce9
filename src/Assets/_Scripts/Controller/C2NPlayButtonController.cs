/*
 * Handles the C2N play key. ButtonPress refuses while any transport key is down or the door is
 * open. Otherwise it latches buttonDown and animates the key. With power on, it also starts
 * playback in TapeDrivePlayController, loops the play sound and reports the press to
 * viceMonitorClient. ButtonPressForRec only puts the key down visually, with no tape, sound or
 * monitor call. ButtonRelease, called from the stop/eject controller's ReleaseButtonOnStop, clears
 * the latch and stops the loop sound.
 */
using UnityEngine;

public class C2NPlayButtonController : MonoBehaviour
{
    public Animator tapeButtonAnim;
    /// <summary>
    /// Read by C2NTapeController.IsAnyButtonDown, and by the stop/eject controller both to pick
    /// which key to release and to accept a stop press.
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

            // With power off, the key stays down but nothing plays and the monitor client is not
            // told.
            if (gameController.machineState.machinePowerOn)
            {
                tapeDrivePlayController.PlayTape();
                gameController.audioController.PlayTapeDrivePlaySoundLoop(true);

                // tell vice
                gameController.viceMonitorClient.TapePressPlay();
            }
            // Runs for powered and unpowered presses alike.
            gameController.ActivateDefaultCursor();
        }
    }

    /// <summary>
    /// Skips the busy check that ButtonPress makes. It only avoids re-firing the animation when the
    /// key is already down, and it starts no tape or sound.
    /// </summary>
    public void ButtonPressForRec()
    {
        if (!buttonDown)
        {
            buttonDown = true;
            tapeButtonAnim.SetTrigger("ButtonDown");
        }
    }

    /// <summary>
    /// The play loop sound is shared with the record key, so releasing either one stops it.
    /// </summary>
    public void ButtonRelease()
    {
        buttonDown = false;
        tapeButtonAnim.SetTrigger("ButtonUp");
        gameController.audioController.PlayTapeDrivePlaySoundLoop(false);
    }

    public void PointerEnter()
    {
        // No highlight or hint while the key is down, since a press would be refused.
        if (!buttonDown)
        {
            meshHighlighter.EnableHighlight(true);
            gameController.ActivateHandCursor();
            gameController.SetMouseLeftClickText("Press Play");
        }
        tapeController.SetMouseScrollText();
    }

    public void PointerExit()
    {
        meshHighlighter.EnableHighlight(false);
        gameController.EraseMouseLeftClickText("Press Play");
        // Restores the cassette unit's zoom hint in normal UI mode.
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

    public void OpenDeckDoor() { }

    public void ButtonAutoRelease() { }

    public void ReleaseButtonOnStop() { }

    public void ResetButtonAnimActive() { }

    public void PlayButtonDownSound()
    {
        gameController.audioController.PlayTapeDrivePlayButtonSound(true);
    }

    public void PlayButtonUpSound()
    {
        gameController.audioController.PlayTapeDrivePlayButtonSound(false);
    }
}
