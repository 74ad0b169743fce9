/*
 * Handles the fast-forward key. A press is accepted only when no transport key is down and the
 * deck is closed. It latches the key and plays the click, and if the machine is powered it also
 * starts the wind animation and the wind loop sound. StopButtonController calls ButtonRelease,
 * which unlatches the key and stops both sounds.
 */
using UnityEngine;

public class FfwdButtonController : MonoBehaviour
{
    private GameController gameController;
    private TapeController tapeController;
    private TapeDrivePlayController tapeDrivePlayController;
    public Animator tapeButtonAnim;
    [SerializeField]
    private MeshHighlighter meshHighlighter;
    public bool buttonDown;

    // Start is called before the first frame update
    void Start() 
    {
        buttonDown = false;
        gameController = FindObjectOfType<GameController>();
        tapeController = FindObjectOfType<TapeController>();
        tapeDrivePlayController = FindObjectOfType<TapeDrivePlayController>();
    }

    public void ButtonPress() 
    {
        if (!buttonDown && !tapeController.IsAnyButtonDownOrDeckOpen()) 
        {
            buttonDown = true;
            tapeButtonAnim.SetBool("ButtonDown", buttonDown);
            gameController.audioController.PlayTapeDriveFfwdButtonSound(true);
            // Without power the key still goes down and clicks, but the tape and counter do not
            // move.
            if (gameController.machineState.machinePowerOn)
            {
                tapeDrivePlayController.FastForwardTape();
                gameController.audioController.PlayTapeDriveFfwdSoundLoop(true);
            }
            gameController.ActivateDefaultCursor();
        }
    }

    public void ButtonRelease() 
    {
        // Runs without a check, so calling it on a key that is already up still plays the release
        // sound and stops the loop.
        buttonDown = false;
        tapeButtonAnim.SetBool("ButtonDown", buttonDown);
        gameController.audioController.PlayTapeDriveFfwdButtonSound(false);
        gameController.audioController.PlayTapeDriveFfwdSoundLoop(false);
    }

    public void PointerEnter()
    {
        // A latched key shows no highlight or click hint, but the scroll hint still updates.
        if (!buttonDown) 
        {
            meshHighlighter.EnableHighlight(true);
            tapeButtonAnim.SetBool("ButtonHover", true);
            gameController.ActivateHandCursor();
            gameController.SetMouseLeftClickText("Press Fast Forward");
        }
        tapeController.SetMouseScrollText();
    }

    public void PointerExit()
    {
        tapeButtonAnim.SetBool("ButtonHover", false);
        meshHighlighter.EnableHighlight(false);
        gameController.EraseMouseLeftClickText("Press Fast Forward");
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
