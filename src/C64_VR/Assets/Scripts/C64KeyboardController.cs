/*
 * Keyboard prop of the emulated machine. It shows hover feedback: an animator flag, mesh
 * highlights, the zoom cursor and mouse prompts that depend on the current camera view. Every
 * frame it mirrors machine power on the LED, and a scroll-up zooms the camera onto the keyboard.
 * While the camera is in keyboard zoom it enables every KeyGraph-tagged key.
 * UpdateMonitorViewActions keeps the look-at box collider on only in the monitor, default,
 * keyboard and cassette views. View and machine state live in GameController and its camera
 * controller; the two side-hover flags here only gate hovering and pick the exit cursor.
 */
using UnityEngine.EventSystems;
using UnityEngine;

public class C64KeyboardController : MonoBehaviour
{
    public Animator keyboardAnim;
    public Light powerLed1;

    private GameController gameController;

    [SerializeField]
    private MeshHighlighter meshHighlighterTop;
    [SerializeField]
    private MeshHighlighter meshHighlighterBottom;
    [SerializeField]
    private MeshHighlighter ledHighlighter;

    private bool hover;
    private bool rightSideHover;
    private bool leftSideHover;

    void Start()
    {
        hover = false;
        rightSideHover = false;
        leftSideHover = false;
        gameController = FindObjectOfType<GameController>();
    }

    void LateUpdate()
    {
        // The LED follows machine power every frame, so power code never has to notify the
        // keyboard.
        UpdatePowerLed();
        // Once zoomed onto the keyboard, the zoom cursor is reset to default, except while the
        // left-click prompt offers looking at the cassette unit or the monitor.
        if (gameController.cameraController.IsCameraState(CameraState.keyboardZoom) &&
            gameController.currentCursor == GameController.CURSOR.ZOOM &&
            gameController.footerLogger.mouseLeftClickText.text != "Look at cassette unit" &&
            gameController.footerLogger.mouseLeftClickText.text != "Look at monitor")
        {
            gameController.ActivateDefaultCursor();
        }
    }

    public void UpdateMonitorViewActions()
    {
        if (gameController.cameraController.IsCameraState(CameraState.keyboardZoom))
        {
            SetKeyGraphKeysActive(true);
        }
        // Disabled in any other camera state, such as keyboardZoom, monitorZoom or the side views.
        EnableLookAtKeyboardCollider(gameController.cameraController.IsCameraState(CameraState.monitor) ||
                                     gameController.cameraController.IsDefaultView() ||
                                     gameController.cameraController.IsKeyboardView() ||
                                     gameController.cameraController.IsCassetteView());
    }

    public void EnableLookAtKeyboardCollider(bool enable)
    {
        BoxCollider lookAtKeyboard = GetComponent<BoxCollider>();
        // No-op if the object carries no BoxCollider.
        if (lookAtKeyboard)
        {
            lookAtKeyboard.enabled = enable;
        }
    }

    public void FocusKeyboardActions()
    {
        meshHighlighterTop.EnableHighlight(false);
        // The bottom highlighter is optional, while the top one is used without a check.
        if (meshHighlighterBottom)
        {
            meshHighlighterBottom.EnableHighlight(false);
        }
        UpdateMonitorViewActions();
    }

    public bool IsHoverAble()
    {
        // Hoverable in normal UI mode unless a side area is hovered, from the keyboard or monitor
        // view, or from the cassette view when IsMachinePet2001_8 is true.
        if (gameController.IsUINormalMode() && !rightSideHover && !leftSideHover)
            return true;
        if (gameController.cameraController.IsKeyboardView() || gameController.cameraController.IsMonitorView())
            return true;
        if (gameController.props.IsMachinePet2001_8() && gameController.cameraController.IsCassetteView())
            return true;
        return false;
    }

    public void ZoomIn()
    {
        if (!gameController.cameraController.IsCameraState(CameraState.keyboardZoom))
        {
            gameController.FocusKeyboard();
        }
        // Re-reads the state, so key graphs turn on both when already zoomed and when the
        // FocusKeyboard call above switched the state at once.
        if (gameController.cameraController.IsCameraState(CameraState.keyboardZoom))
        {
            SetKeyGraphKeysActive(true);
        }
    }

    public void SetKeyGraphKeysActive(bool active)
    {
        // Searches the whole scene on each call; every tagged object must carry a
        // KeyGraphController.
        foreach (GameObject keyGraph in GameObject.FindGameObjectsWithTag("KeyGraph"))
        {
            keyGraph.GetComponent<KeyGraphController>().SetActive(active);
        }
    }

    public void Scroll()
    {
        // Only scrolling up zooms in; scrolling down is ignored here.
        if (gameController.mouseInputController.GetScrollDelta().y > 0f)
        {
            ZoomIn();
        }
    }

    public void PointerEnter()
    {
        // Recorded even when IsHoverAble fails, but feedback is only shown when it passes.
        hover = true;
        if (IsHoverAble())
        {
            if (keyboardAnim)
            {
                keyboardAnim.SetBool("Hover", true);
            }
            meshHighlighterTop.EnableHighlight(hover);
            if (meshHighlighterBottom)
            {
                meshHighlighterBottom.EnableHighlight(hover);
            }
            gameController.ActivateZoomCursor();
            // Keyboard, monitor and the allowed cassette view offer Zoom in/out, while any other
            // hoverable view offers only Zoom in.
            if (gameController.cameraController.IsKeyboardView())
            {
                gameController.SetMouseLeftClickText("Look closer at keyboard");
                gameController.SetMouseScrollText("Zoom in/out");
            }
            else if (gameController.cameraController.IsMonitorView())
            {
                gameController.SetMouseLeftClickText("Look at keyboard");
                gameController.SetMouseScrollText("Zoom in/out");
            }
            else if (gameController.cameraController.IsCassetteView() && gameController.props.IsMachinePet2001_8())
            {
                gameController.SetMouseLeftClickText("Look at keyboard");
                gameController.SetMouseScrollText("Zoom in/out");
            }
            else
            {
                gameController.SetMouseLeftClickText("Look at keyboard");
                gameController.SetMouseScrollText("Zoom in");
            }
        }
    }

    public void PointerExit()
    {
        hover = false;
        if (keyboardAnim)
        {
            keyboardAnim.SetBool("Hover", false);
        }
        // A hovered right side gives the left-arrow cursor and a hovered left side the right-arrow
        // cursor.
        if (rightSideHover)
        {
            gameController.ActivateArrowLeftCursor();
        } else if (leftSideHover)
        {
            gameController.ActivateArrowRightCursor();
        } else
        {
            gameController.ActivateDefaultCursor();
        }
        meshHighlighterTop.EnableHighlight(hover);
        if (meshHighlighterBottom)
        {
            meshHighlighterBottom.EnableHighlight(hover);
        }
        // Both possible prompts are erased, since the one shown depended on the view when the
        // pointer entered.
        gameController.EraseMouseLeftClickText("Look at keyboard");
        gameController.EraseMouseLeftClickText("Look closer at keyboard");
        // Scroll text is cleared only in the default view; other views keep their zoom prompt.
        if (gameController.cameraController.IsDefaultView())
        {
            gameController.SetMouseScrollText("");
        }
    }

    private void UpdatePowerLed()
    {
        if (powerLed1)
            powerLed1.enabled = gameController.machineState.machinePowerOn;
        if (ledHighlighter)
        {
            ledHighlighter.EnableHighlight(gameController.machineState.machinePowerOn);
        }
    }
}
