/*
 * Central hub for the C2N cassette unit. It holds references to the deck and every transport key,
 * answers the busy checks the keys use to refuse presses, and attaches the active tape's media
 * file through viceMonitorClient. It also handles zoom and hover for the unit as a whole. The
 * public references are overwritten in Start by scene lookup, so values assigned in the inspector
 * are replaced.
 */
using UnityEngine;

public class C2NTapeController : MonoBehaviour
{
    public Animator tapeDriveAnim;
    /// <summary>
    /// Set false in Start and not changed by this class.
    /// </summary>
    public bool tapeIn;
    public C2NPlayButtonController playButtonController;
    public C2NRecButtonController recButtonController;
    public C2NRewButtonController rewButtonController;
    public C2NFfwdButtonController ffwdButtonController;
    public C2NStopEjectButtonController ejectButtonController;
    public C2NDeckController deckController;
    private GameController gameController;
    private ActiveTape activeTape;

    private void Start()
    {
        gameController = FindObjectOfType<GameController>();
        deckController = FindObjectOfType<C2NDeckController>();
        playButtonController = FindObjectOfType<C2NPlayButtonController>();
        recButtonController = FindObjectOfType<C2NRecButtonController>();
        rewButtonController = FindObjectOfType<C2NRewButtonController>();
        ffwdButtonController = FindObjectOfType<C2NFfwdButtonController>();
        ejectButtonController = FindObjectOfType<C2NStopEjectButtonController>();
        activeTape = FindObjectOfType<ActiveTape>();
        tapeIn = false;
    }

    /// <summary>
    /// Does nothing when ActiveTape reports no tape. The deck controller calls it after the door
    /// closes on an attached cassette.
    /// </summary>
    public void AttachActiveTape()
    {
        if (activeTape.HasActiveTape())
        {
            gameController.viceMonitorClient.AttachTape(activeTape.mediaFile);
        }
    }

    /// <summary>
    /// Outside normal UI mode the click is ignored.
    /// </summary>
    public void FocusCassettePlayer()
    {
        if (gameController.IsUINormalMode())
        {
            gameController.FocusCassettePlayer();
        }
    }

    /// <summary>
    /// Skipped when the camera is already at cassetteUnit, so repeated scrolls don't refocus.
    /// </summary>
    public void ZoomIn()
    {
        if (!gameController.cameraController.IsCameraState(CameraState.cassetteUnit))
        {
            gameController.FocusCassettePlayer();
        }
    }

    /// <summary>
    /// Only upward scroll zooms in here. MouseInputController separately sends every scroll to
    /// GameController.ZoomIn or ZoomOut.
    /// </summary>
    public void Scroll()
    {
        if (gameController.mouseInputController.GetScrollDelta().y > 0)
        {
            ZoomIn();
        }
    }

    /// <summary>
    /// Play, record, fast-forward and rewind call this before accepting a press. A single key down
    /// or an open door is enough to refuse.
    /// </summary>
    public bool IsAnyButtonDownOrDeckOpen()
    {
        return IsAnyButtonDown() || deckController.deckOpen;
    }

    /// <summary>
    /// The stop/eject controller uses this alone to choose between Stop and Eject behaviour.
    /// </summary>
    public bool IsAnyButtonDown()
    {
        return recButtonController.buttonDown || rewButtonController.buttonDown || ffwdButtonController.buttonDown || playButtonController.buttonDown;
    }

    public void PointerEnter()
    {
        // The "Press" prefix check keeps a key's hint, such as Press Play or Press Stop, from
        // being replaced when the pointer is also over the unit.
        if (gameController.cameraController.IsDefaultView() && !gameController.footerLogger.mouseLeftClickText.text.StartsWith("Press"))
        {
            gameController.ActivateZoomCursor();
            gameController.SetMouseLeftClickText("Look at cassette unit");
        }
        SetMouseScrollText();
    }

    public void PointerExit()
    {
        // Erases only the unit's own hint; any key hint stays.
        gameController.ActivateDefaultCursor();
        gameController.EraseMouseLeftClickText("Look at cassette unit");
    }

    public void SetMouseScrollText()
    {
        if (gameController.cameraController.IsDefaultView())
        {
            gameController.SetMouseScrollText("Zoom in");
        }
    }
}
