/*
 * Handles the play key. A normal press requires all keys up and the deck closed, then latches the
 * key and clicks. With power on it also starts the play loop, the tape animation and the
 * emulator's tape play command through viceMonitorClient. ButtonPressForRec only latches the key
 * so the record key can hold play down with it. ButtonRelease unlatches the key and silences both
 * play sounds.
 */
using UnityEngine;

public class PlayButtonController : MonoBehaviour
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
            gameController.audioController.PlayTapeDrivePlayButtonSound(true);
            // Without power the key latches and clicks, but neither the tape nor the emulator is
            // started.
            if (gameController.machineState.machinePowerOn)
            {
                gameController.audioController.PlayTapeDrivePlaySoundLoop(true);
                tapeDrivePlayController.PlayTape();
                gameController.viceMonitorClient.TapePressPlay();
            }
            gameController.ActivateDefaultCursor();
        }
    }

    public void ButtonPressForRec() 
    {
        // Skips the deck and other-key checks and plays no sound, because the record press that
        // calls it has already done both.
        if (!buttonDown) 
        {
            buttonDown = true;
            tapeButtonAnim.SetBool("ButtonDown", buttonDown);
        }
    }

    public void ButtonRelease()
    {
        // Runs without a check, so it also silences sounds on a key that is already up, for
        // example when stop releases record and play together.
        buttonDown = false;
        tapeButtonAnim.SetBool("ButtonDown", buttonDown);
        gameController.audioController.PlayTapeDrivePlayButtonSound(false);
        gameController.audioController.PlayTapeDrivePlaySoundLoop(false);
    }

    public void PointerEnter()
    {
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
