/*
 * Handles the record key. A press, allowed only with all keys up and the deck closed, latches the
 * key and clicks. On a powered machine it also starts the tape animation, the play loop sound and
 * the emulator's record command. When the props report a C64 machine, the play key is latched as
 * well, and StopButtonController then releases both. ButtonRelease stops only the record click;
 * the play loop is stopped by the play key's release.
 */
using UnityEngine;

public class RecButtonController : MonoBehaviour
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
            gameController.audioController.PlayTapeDriveRecButtonSound(true);
            if (gameController.machineState.machinePowerOn)
            {
                tapeDrivePlayController.RecordTape();
                // Recording reuses the play loop sound, not a separate record loop.
                gameController.audioController.PlayTapeDrivePlaySoundLoop(true);
                gameController.viceMonitorClient.TapePressRec();
            }
            // This check comes after the power check, so play is latched even when the machine is
            // off.
            if (gameController.props.IsMachineC64())
            {
                tapeController.playButtonController.ButtonPressForRec();
            }
            gameController.ActivateDefaultCursor();
        }
    }

    public void ButtonRelease()
    {
        buttonDown = false;
        tapeButtonAnim.SetBool("ButtonDown", buttonDown);
        gameController.audioController.PlayTapeDriveRecButtonSound(false);
    }

    public void PointerEnter()
    {
        if (!buttonDown)
        {
            meshHighlighter.EnableHighlight(true);
            tapeButtonAnim.SetBool("ButtonHover", true);
            gameController.ActivateHandCursor();
            gameController.SetMouseLeftClickText("Press Record & Play");
        }
        tapeController.SetMouseScrollText();
    }

    public void PointerExit()
    {
        tapeButtonAnim.SetBool("ButtonHover", false);
        meshHighlighter.EnableHighlight(false);
        gameController.EraseMouseLeftClickText("Press Record & Play");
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
