/*
 * Opens and closes the cassette deck lid. deckOpen is the shared flag that the tape keys read
 * through TapeController. Each open or close sets the DeckOpen animator bool, notifies the
 * cassette tape controller and plays the lid sound. Hovering the open lid offers a "Close door"
 * click, and on pointer exit the cursor depends on whether the tape drive is still hovered.
 */
using UnityEngine;

public class DeckController : MonoBehaviour
{
    private GameController gameController;
    private TapeController tapeController;
    private CassetteTapeController cassetteTapeController;
    public Animator deckAnim;
    public bool deckOpen;

    // Start is called before the first frame update
    void Start()
    {
        deckOpen = false;
        gameController = FindObjectOfType<GameController>();
        tapeController = FindObjectOfType<TapeController>();
        cassetteTapeController = FindObjectOfType<CassetteTapeController>();
    }

    public void OpenDeck()
    {
        // The guard makes repeated open requests, such as from the eject key, do nothing once the
        // lid is open.
        if (!deckOpen)
        {
            deckOpen = true;
            deckAnim.SetBool("DeckOpen", deckOpen);
            cassetteTapeController.DeckOpenAction();
            gameController.audioController.PlayTapeDriveDeckOpenCloseSound(true);
        }
    }

    public void CloseDeck()
    {
        // Clicking a closed lid from the default camera view focuses the cassette player. From any
        // other view the click does nothing.
        if (!deckOpen)
        {
            if (gameController.cameraController.IsDefaultView())
            {
                gameController.FocusCassettePlayer();
            }
            return;
        }
        CloseDeckOnly();
    }

    public void CloseDeckOnly() 
    {
        // Closes without CloseDeck's focus fallback. The cursor and hint reset undoes what
        // PointerEnter set while the lid was open.
        if (deckOpen)
        {
            deckOpen = false;
            deckAnim.SetBool("DeckOpen", deckOpen);
            cassetteTapeController.DeckCloseAction();
            gameController.audioController.PlayTapeDriveDeckOpenCloseSound(false);
            gameController.ActivateDefaultCursor();
            gameController.EraseMouseLeftClickText("Close door");
        }
    }

    public void PointerEnter()
    {
        if (deckOpen)
        {
            // DeckHover is what TapeController.PointerEnter checks so that it leaves the
            // close-door hint in place.
            deckAnim.SetBool("DeckHover", true);
            gameController.ActivateHandCursor();
            gameController.SetMouseLeftClickText("Close door");
        }
        tapeController.SetMouseScrollText();
    }

    public void PointerExit()
    {
        deckAnim.SetBool("DeckHover", false);
        if (deckOpen)
        {
            // If the tape drive is still hovered, the zoom cursor applies. tapeDriveAnim is
            // null-checked before it is read.
            if (tapeController.tapeDriveAnim != null && tapeController.tapeDriveAnim.GetBool("Hover"))
            {
                gameController.ActivateZoomCursor();
            }
            else
            {
                gameController.ActivateDefaultCursor();
            }
            gameController.EraseMouseLeftClickText("Close door");
        }
    }
}
