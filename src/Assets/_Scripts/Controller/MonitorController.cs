/*
 * Bridges the monitor model to the camera and cursor. It forwards power changes to Monitor and
 * asks GameController to focus the monitor on a click or an upward scroll. On hover, it picks the
 * cursor, border highlight, Hover animation and footer hints from the camera state. The scroll
 * hint reads "Zoom in" in the default view, "Zoom in/out" in the monitor and keyboard views, and
 * "Zoom out" when already zoomed on the monitor.
 */
using UnityEngine;

public class MonitorController : MonoBehaviour
{
    /// <summary>
    /// Optional: every use checks it first, so a monitor without an animator still responds to
    /// hover.
    /// </summary>
    public Animator monitorAnim;
    public Monitor monitor;
    [SerializeField] private MeshHighlighter meshHighlighterBorder = default;
    private GameController gameController;

    private void Start()
    {
        gameController = FindObjectOfType<GameController>();
    }

    private void Update()
    {
        if (gameController.cameraController.IsMonitorView())
        {
            var currentCursor = gameController.currentCursor;
        }
    }

    public void SwitchPower(bool powerStateTo)
    {
        monitor.SwitchPower(powerStateTo);
    }

    public void FocusMonitor()
    {
        gameController.FocusMonitor();
    }

    /// <summary>
    /// Clears the border highlight that the default-view hover turns on.
    /// </summary>
    public void FocusMonitorStateActions()
    {
        meshHighlighterBorder.EnableHighlight(false);
    }

    public void PointerEnter()
    {
        // The border highlight appears only in the default view with normal UI mode. The other
        // branches animate and set the cursor but leave the highlight off.
        if (gameController.cameraController.IsDefaultView() && gameController.IsUINormalMode())
        {
            if (monitorAnim)
            {
                monitorAnim.SetBool("Hover", true);
            }
            gameController.ActivateZoomCursor();
            meshHighlighterBorder.EnableHighlight(true);

            gameController.SetMouseLeftClickText("Look at monitor");
            gameController.SetMouseScrollText("Zoom in");
        }
        else if (gameController.cameraController.IsMonitorView()
                || gameController.cameraController.IsKeyboardView()
                || gameController.cameraController.IsCameraState(CameraState.keyboardZoom))
        {
            if (monitorAnim)
            {
                monitorAnim.SetBool("Hover", true);
            }
            gameController.ActivateZoomCursor();

            gameController.SetMouseLeftClickText("Look at monitor");
            gameController.SetMouseScrollText("Zoom in/out");
        }
        else if (gameController.cameraController.IsCameraState(CameraState.monitorZoom))
        {
            if (monitorAnim)
            {
                monitorAnim.SetBool("Hover", true);
            }
            gameController.ActivateZoomCursor();

            gameController.EraseMouseLeftClickText("Look at monitor");
            gameController.SetMouseScrollText("Zoom out");
        }
    }

    public void PointerExit()
    {
        meshHighlighterBorder.EnableHighlight(false);

        // keep text when in keyboard view or with zoom
        if (gameController.cameraController.IsCameraState(CameraState.keyboardZoom))
        {
            gameController.SetMouseScrollText("Zoom out");
        }
        if (gameController.IsUINormalMode())
        {
            gameController.SetMouseScrollText("");
        }

        if (monitorAnim)
        {
            monitorAnim.SetBool("Hover", false);
        }
        // The cursor and click hint are reset whichever branch ran on enter.
        gameController.ActivateDefaultCursor();
        gameController.EraseMouseLeftClickText("Look at monitor");
    }

    public void ZoomIn()
    {
        FocusMonitor();
    }

    /// <summary>
    /// Only upward scroll zooms; downward scroll does nothing here.
    /// </summary>
    public void Scroll()
    {
        if (gameController.mouseInputController.GetScrollDelta().y > 0)
        {
            ZoomIn();
        }
    }
}
