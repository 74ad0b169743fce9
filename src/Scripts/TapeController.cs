/*
 * Serves as the hub for the cassette unit. It holds the transport key and deck references, answers
 * whether any key is down or the deck is open, and forwards tape attach and detach to the emulator
 * client and zoom requests to the game controller. Start fills the key references by scene lookup,
 * replacing any inspector values. Hovering the unit shows a highlight, the zoom cursor and hints,
 * and scrolling up focuses the camera on the cassette unit.
 */
using UnityEngine;

public class TapeController : MonoBehaviour
{
    private GameController gameController;
    private DeckController deckController;
    private ActiveTape activeTape;
    public Animator tapeDriveAnim;
    public PlayButtonController playButtonController;
    public RecButtonController recButtonController;
    public RewButtonController rewButtonController;
    public FfwdButtonController ffwdButtonController;
    public EjectButtonController ejectButtonController;
    [SerializeField]
    private MeshHighlighter meshHighlighter;

    // Start is called before the first frame update
    void Start() 
    {
        gameController = FindObjectOfType<GameController>();
        deckController = FindObjectOfType<DeckController>();
        // FindObjectOfType returns one instance, so if a scene holds several of a type, only one
        // is used.
        playButtonController = FindObjectOfType<PlayButtonController>();
        recButtonController = FindObjectOfType<RecButtonController>();
        rewButtonController = FindObjectOfType<RewButtonController>();
        ffwdButtonController = FindObjectOfType<FfwdButtonController>();
        ejectButtonController = FindObjectOfType<EjectButtonController>();
        activeTape = FindObjectOfType<ActiveTape>();
    }

    public void AttachActiveTape()
    {
        // Nothing is sent to the emulator when no tape is active.
        if (activeTape.HasActiveTape())
        {
            gameController.viceMonitorClient.AttachTape(activeTape.mediaFile);
        }
    }

    public void DetachTape()
    {
        gameController.viceMonitorClient.DetachTape();
    }

    public bool IsAnyButtonDown()
    {
        // Stop, eject and reset are not checked, so their state never blocks the other keys.
        return playButtonController.buttonDown ||
            rewButtonController.buttonDown ||
            ffwdButtonController.buttonDown ||
            recButtonController.buttonDown;
    }

    public bool IsAnyButtonDownOrDeckOpen()
    {
        // This is the gate for the play, record, rewind, fast-forward and eject presses.
        return IsAnyButtonDown() || deckController.deckOpen;
    }

    public void FocusCassettePlayer()
    {
        if (gameController.IsUINormalMode())
        {
            gameController.FocusCassettePlayer();
        }
    }

    public void ZoomIn()
    {
        // Refocusing is skipped when the camera already shows the cassette unit.
        if (!gameController.cameraController.IsCameraState(CameraState.cassetteUnit))
        {
            gameController.FocusCassettePlayer();
        }
    }

    public void Scroll()
    {
        // Only scrolling up (positive y) zooms in; scrolling down does nothing here.
        if (gameController.mouseInputController.GetScrollDelta().y > 0)
        {
            ZoomIn();
        }
    }

    public void PointerEnter()
    {
        if (gameController.IsUINormalMode()) 
        {
            if (tapeDriveAnim)
            {
                tapeDriveAnim.SetBool("Hover", true);
            }
            if (meshHighlighter)
            {
                meshHighlighter.EnableHighlight(true);
            }
            // While the pointer is over the open lid, the zoom cursor and look hint are skipped so
            // that the lid's "Close door" hint stays. A missing deck controller or a closed lid
            // lets them through.
            if (!deckController || !deckController.deckOpen || !deckController.deckAnim.GetBool("DeckHover"))
            {
                gameController.ActivateZoomCursor();
                gameController.SetMouseLeftClickText("Look at cassette unit");
            }
            SetMouseScrollText();
        }
    }

    public void PointerExit()
    {
        if (tapeDriveAnim)
        {
            tapeDriveAnim.SetBool("Hover", false);
        }
        if (meshHighlighter)
        {
            meshHighlighter.EnableHighlight(false);
        }
        gameController.ActivateDefaultCursor();
        gameController.EraseMouseLeftClickText("Look at cassette unit");
        // Both scroll hints are erased, whichever one was set.
        gameController.EraseMouseScrollText("Zoom in");
        gameController.EraseMouseScrollText("Zoom out");
    }

    public void SetMouseScrollText()
    {
        // The zoom-in hint is only offered from the default camera view.
        if (gameController.cameraController.IsDefaultView())
        {
            gameController.SetMouseScrollText("Zoom in");
        }
    }
}
