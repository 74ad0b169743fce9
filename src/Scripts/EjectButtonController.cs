/*
 * Handles the eject key. A press, accepted only when no transport key is down and the deck is
 * closed, latches the key animation and opens the deck through DeckController. ButtonRelease only
 * unlatches the key. Hover highlights the mesh and sets the hand cursor and hint, and exit
 * restores the zoom or default cursor based on the UI mode.
 */
using UnityEngine;

public class EjectButtonController : MonoBehaviour
{
    private GameController gameController;
    private TapeController tapeController;
    private DeckController deckController;
    public Animator tapeButtonAnim;
    [SerializeField]
    private MeshHighlighter meshHighlighter;
    public AudioClip ButtonPressSound;
    public AudioClip ButtonReleaseSound;
    public bool buttonDown;

    // Start is called before the first frame update
    void Start() 
    {
        buttonDown = false;
        gameController = FindObjectOfType<GameController>();
        tapeController = FindObjectOfType<TapeController>();
        deckController = FindObjectOfType<DeckController>();
    }

    public void ButtonPress() 
    {
        // Eject is refused while any transport key is held or the deck is already open, so a
        // second press cannot reopen it.
        if (!buttonDown && !tapeController.IsAnyButtonDownOrDeckOpen()) 
        {
            buttonDown = true;
            tapeButtonAnim.SetBool("ButtonDown", buttonDown);
            deckController.OpenDeck();
        }
    }

    public void ButtonRelease() 
    {
        if (buttonDown) 
        {
            buttonDown = false;
            tapeButtonAnim.SetBool("ButtonDown", buttonDown);
        }
    }

    public void PointerEnter()
    {
        tapeButtonAnim.SetBool("ButtonHover", true);
        meshHighlighter.EnableHighlight(true);
        gameController.ActivateHandCursor();
        tapeController.SetMouseScrollText();
        // PointerExit erases this exact string, so the two must match.
        gameController.SetMouseLeftClickText("Press Eject");
    }

    public void PointerExit()
    {
        tapeButtonAnim.SetBool("ButtonHover", false);
        meshHighlighter.EnableHighlight(false);
        gameController.EraseMouseLeftClickText("Press Eject");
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
