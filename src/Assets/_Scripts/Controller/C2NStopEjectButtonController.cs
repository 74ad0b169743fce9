/*
 * Handles the combined stop/eject key of the C2N unit. ButtonPress only starts the key animation
 * and may set buttonAnimActive. The work is split into ReleaseButtonOnStop, OpenDeckDoor,
 * ButtonAutoRelease and ResetButtonAnimActive, which nothing in this class calls.
 * ReleaseButtonOnStop stops the tape and lifts whichever transport key is down. OpenDeckDoor opens
 * the door only when no key is down, so whether one press both stops and ejects depends on whether
 * it runs after ReleaseButtonOnStop.
 */
using UnityEngine;

public class C2NStopEjectButtonController : MonoBehaviour
{
    public Animator tapeButtonAnim;
    /// <summary>
    /// Set when a press is accepted and cleared only by ResetButtonAnimActive. While it is true,
    /// further presses return at once.
    /// </summary>
    public bool buttonAnimActive;
    [SerializeField] private MeshHighlighter meshHighlighter = default;
    private GameController gameController;
    private C2NTapeController tapeController;
    private C2NDeckController deckController;
    private TapeDrivePlayController tapeDrivePlayController;

    private void Start()
    {
        buttonAnimActive = false;
        gameController = FindObjectOfType<GameController>();
        tapeController = FindObjectOfType<C2NTapeController>();
        deckController = FindObjectOfType<C2NDeckController>();
        tapeDrivePlayController = FindObjectOfType<TapeDrivePlayController>();
    }

    public void ButtonPress()
    {
        if (buttonAnimActive)
        {
            return;
        }
        // The flag is set when idle (the eject case) or when play is down with the door closed
        // (the stop case). When record, fast-forward or rewind is down, the flag stays false, but
        // the ButtonDown trigger below still fires.
        if (!tapeController.IsAnyButtonDownOrDeckOpen())
        {
            buttonAnimActive = true;
        }
        else if (tapeController.playButtonController.buttonDown && !tapeController.deckController.deckOpen)
        {
            buttonAnimActive = true;
        }
        else if (tapeController.deckController.deckOpen)
        {
            tapeController.IsAnyButtonDown();
        }
        tapeButtonAnim.SetTrigger("ButtonDown");
    }

    /// <summary>
    /// Opens the door only when no transport key is down and the door is closed. OpenDeck repeats
    /// the closed check itself.
    /// </summary>
    public void OpenDeckDoor()
    {
        // only allow for Eject
        if (!tapeController.IsAnyButtonDown() && !tapeController.deckController.deckOpen)
        {
            deckController.OpenDeck();
        }
    }

    /// <summary>
    /// Stops the tape and lifts the key that is down. The else-if chain releases at most one key,
    /// which matches the rule that presses are refused while another key is down.
    /// </summary>
    public void ReleaseButtonOnStop()
    {
        // stop tape and release button directly (no animation triggered)
        if (tapeController.IsAnyButtonDown())
        {
            // tell vice
            gameController.viceMonitorClient.TapePressStop();

            // do TAPE SENSE / TAPE SENSE reset logic
            if (tapeDrivePlayController.dummyCounter == 0)
            {
                gameController.viceMonitorClient.TapeReset();
            }

            // Stop runs only when a key was down. The release chain below runs in every case and
            // does nothing when no key is down.
            tapeDrivePlayController.Stop();
        }

        if (tapeController.playButtonController.buttonDown)
        {
            tapeController.playButtonController.ButtonRelease();
        }
        else if (tapeController.recButtonController.buttonDown)
        {
            tapeController.recButtonController.ButtonRelease();
        }
        else if (tapeController.ffwdButtonController.buttonDown)
        {
            tapeController.ffwdButtonController.ButtonRelease();
        }
        else if (tapeController.rewButtonController.buttonDown)
        {
            tapeController.rewButtonController.ButtonRelease();
        }
    }

    public void ButtonAutoRelease()
    {
        tapeButtonAnim.SetTrigger("ButtonUp");
    }

    public void PlayButtonDownSound()
    {
        gameController.audioController.PlayTapeDriveStopButtonSound(true);
    }

    public void PlayButtonUpSound()
    {
        gameController.audioController.PlayTapeDriveStopButtonSound(false);
    }

    /// <summary>
    /// Clearing this lets the next ButtonPress through.
    /// </summary>
    public void ResetButtonAnimActive()
    {
        buttonAnimActive = false;
    }

    public void PointerEnter()
    {
        meshHighlighter.EnableHighlight(true);
        gameController.ActivateHandCursor();
        tapeController.SetMouseScrollText();
        // The hint says what a press will do: Stop while a transport key is down, Eject otherwise.
        if (tapeController.IsAnyButtonDown())
        {
            gameController.SetMouseLeftClickText("Press Stop");
        }
        else
        {
            gameController.SetMouseLeftClickText("Press Eject");
        }
    }

    public void PointerExit()
    {
        meshHighlighter.EnableHighlight(false);
        // Both hints are erased, because either one may have been set on enter.
        gameController.EraseMouseLeftClickText("Press Stop");
        gameController.EraseMouseLeftClickText("Press Eject");
        // Decides by camera view, where the other keys check UI normal mode.
        if (gameController.cameraController.IsDefaultView())
        {
            gameController.SetMouseLeftClickText("Look at cassette unit");
            gameController.ActivateZoomCursor();
        }
        else
        {
            gameController.ActivateDefaultCursor();
        }
    }
}
