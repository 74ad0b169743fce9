/*
 * Door logic for the cassette unit paired with C2NPetTapeController. Opening sets deckOpen, fires
 * DoorOpen, informs CassetteTapeController and plays the open sound. Closing reverses this; if the
 * cassette state is then Attached or later, it zeroes the play controller's dummyCounter and asks
 * the tape controller to attach the active tape. Clicking while the door is already closed moves
 * focus to the keyboard instead of opening it. The hover handlers set the cursor and footer text
 * from the door state and the camera view.
 */
using UnityEngine;

public class C2NPetDeckController : MonoBehaviour
{
    /// <summary>
    /// Starts false. OpenDeck and CloseDeck act only from the opposite state, so repeated calls are
    /// ignored.
    /// </summary>
    public bool deckOpen;
    public Animator deckAnim;
    private GameController gameController;
    private C2NPetTapeController tapeController;
    private CassetteTapeController cassetteTapeController;

    void Start()
    {
        deckOpen = false;
        gameController = FindObjectOfType<GameController>();
        tapeController = FindObjectOfType<C2NPetTapeController>();
        cassetteTapeController = FindObjectOfType<CassetteTapeController>();
    }

    public void OpenDeck()
    {
        if (!deckOpen)
        {
            deckOpen = true;
            deckAnim.SetTrigger("DoorOpen");
            cassetteTapeController.DeckOpenAction();
            gameController.audioController.PlayTapeDriveDeckOpenCloseSound(true);
        }
    }

    public void CloseDeck()
    {
        if (deckOpen)
        {
            deckOpen = false;
            deckAnim.SetTrigger("DoorClose");
            cassetteTapeController.DeckCloseAction();

            // Reads the state DeckCloseAction leaves behind, so the order of these calls matters.
            // Because it compares by enum order, every state declared after Attached also triggers
            // the re-attach.
            if(cassetteTapeController.state >= CassetteTapeController.CassetteTapeState.Attached)
            {
                // reset tape dummy counter (used for changing video mode depending on c2n load/save)
                gameController.tapeDrivePlayController.dummyCounter = 0;

                tapeController.AttachActiveTape();
            }
            gameController.audioController.PlayTapeDriveDeckOpenCloseSound(false);
            gameController.ActivateDefaultCursor();
        }
        else
        {
            tapeController.FocusKeyboard();
        }
    }

    public void PointerEnter()
    {
        if (deckOpen)
        {
            gameController.SetMouseLeftClickText("Close cassette door");
            gameController.ActivateHandCursor();
        }
        // The zoom cursor appears only when the door is closed and the camera is in the default
        // view. An open door keeps the hand cursor set above.
        if (gameController.cameraController.IsDefaultView() && !deckOpen)
        {
            gameController.ActivateZoomCursor();
        }
        tapeController.SetMouseScrollText();
    }

    public void PointerExit()
    {
        // Only the open-door path set a click hint on enter, so only that path has one to erase.
        if (deckOpen)
        {
            gameController.EraseMouseLeftClickText("Close cassette door");
            gameController.ActivateDefaultCursor();
        }
    }
}
