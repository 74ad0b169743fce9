/*
 * Handles the counter reset key. A press latches the key, plays the reset sound, and then either
 * resets the animated counter or zeroes the play controller's dummyCounter, depending on whether
 * the props report a C64 machine. Unlike the transport keys, it is not blocked by other keys or an
 * open deck.
 */
using UnityEngine;

public class ResetButtonController : MonoBehaviour
{
    public Animator resetButtonAnim;
    public Counter_1_Controller counter_1_Controller;
    [SerializeField]
    private MeshHighlighter meshHighlighter;
    private GameController gameController;
    private TapeController tapeController;
    public bool buttonDown;

    // Start is called before the first frame update
    void Start() 
    {
        buttonDown = false;
        gameController = FindObjectOfType<GameController>();
        tapeController = FindObjectOfType<TapeController>();
    }

    public void ButtonPress() 
    {
        // Only the first press counts until ButtonRelease clears the latch, so holding the key
        // resets once.
        if (!buttonDown)
        {
            buttonDown = true;
            resetButtonAnim.SetBool("ButtonDown", buttonDown);
            gameController.audioController.PlayTapeDriveCounterResetSound();
            if (gameController.props.IsMachineC64())
            {
                counter_1_Controller.Reset();
            }
            else
            {
                // The non-C64 path only zeroes the integer counter kept by
                // TapeDrivePlayController.
                gameController.tapeDrivePlayController.dummyCounter = 0;
            }
        }
    }

    public void ButtonRelease() 
    {
        buttonDown = false;
        resetButtonAnim.SetBool("ButtonDown", buttonDown);
    }

    public void PointerEnter()
    {
        meshHighlighter.EnableHighlight(true);
        gameController.ActivateHandCursor();
        gameController.SetMouseLeftClickText("Reset Counter");
        // Unity object truthiness: the scroll hint is skipped when no TapeController was found.
        if (tapeController)
        {
            tapeController.SetMouseScrollText();
        }
    }

    public void PointerExit()
    {
        meshHighlighter.EnableHighlight(false);
        gameController.EraseMouseLeftClickText("Reset Counter");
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
