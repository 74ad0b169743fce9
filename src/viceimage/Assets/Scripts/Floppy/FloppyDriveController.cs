/*
 * Animates the disk drive model: hover highlighting, zoom on click or scroll, and its LEDs. Update
 * polls the machine power state each frame and sets the power LED whenever it changes; powering on
 * also lights the drive LED for 3.5 seconds. Hover effects are skipped while the pointer is on the
 * door lever or a diskette is in hand, leaving highlights and tooltips to DoorLeverController and
 * NewFloppyController.
 */
using UnityEngine;

public class FloppyDriveController : MonoBehaviour
{
    public Animator floppyDriveAnim;
    public Light powerLed;
    public Light driveLed;
    public Light drive1Led;

    /// <summary>
    /// Last power state seen by Update; it starts false, so a machine that is already on is picked
    /// up in the first frame.
    /// </summary>
    private bool floppyDrivePowerOn;

    private GameController gameController;
    private DoorLeverController doorLeverController;
    private NewFloppyController newFloppyController;

    [SerializeField]
    private MeshHighlighter meshHighlighterTopLogo;
    [SerializeField]
    private MeshHighlighter meshHighlighterTop;
    [SerializeField]
    private MeshHighlighter meshHighlighterBottom;
    [SerializeField]
    private MeshHighlighter powerLedHighlighter;
    [SerializeField]
    private MeshHighlighter driveLedHighlighter;

    // Use this for initialization
    void Start()
    {
        this.floppyDrivePowerOn = false;
        this.gameController = FindObjectOfType<GameController>();
        this.doorLeverController = FindObjectOfType<DoorLeverController>();
        this.newFloppyController = FindObjectOfType<NewFloppyController>();

        this.UpdatePowerLed();
        this.SetDriveLed(floppyDrivePowerOn);
    }

    // Update is called once per frame
    void Update()
    {
        if (gameController.machineState.machinePowerOn != this.floppyDrivePowerOn)
        {
            this.floppyDrivePowerOn = gameController.machineState.machinePowerOn;
            this.UpdatePowerLed();
        }
    }

    public void ZoomIn()
    {
        // Zooming is skipped once the camera is already in the diskDrive state.
        if (!this.gameController.cameraController.IsCameraState(CameraState.diskDrive))
        {
            this.FocusFloppyDrive();
        }
    }

    public void Scroll()
    {
        // Only scrolling up zooms; scrolling down does nothing here.
        if (this.gameController.mouseInputController.GetScrollDelta().y>0)
        {
            this.ZoomIn();
        }
    }

    public void FocusFloppyDrive()
    {
        if (this.gameController.IsUINormalMode())
        {
            this.gameController.FocusFloppyDrive();
        }
    }

    public void PointerEnter()
    {
        if (this.gameController.IsUINormalMode() && !this.doorLeverController.isMouseHovering && this.newFloppyController.state != NewFloppyController.STATE_IN_HAND)
        {
            // The animator and most highlighters are optional and skipped when unassigned;
            // meshHighlighterTop is used without a check and must be assigned.
            if (this.floppyDriveAnim)
            {
                this.floppyDriveAnim.SetBool("Hover", true);
            }
            if (this.meshHighlighterTopLogo)
            {
                this.meshHighlighterTopLogo.EnableHighlight(true);
            }
            if (this.meshHighlighterBottom)
            {
                this.meshHighlighterBottom.EnableHighlight(true);
            }

            this.meshHighlighterTop.EnableHighlight(true);

            this.gameController.ActivateZoomCursor();
            this.gameController.SetMouseLeftClickText("Look at disk drive");
            this.gameController.SetMouseScrollText("Zoom in");
        }
    }

    public void PointerExit()
    {
        // Unlike PointerEnter this does not check the UI mode, so leaving the drive clears the
        // hover state whenever the lever isn't hovered and no diskette is in hand.
        if (!this.doorLeverController.isMouseHovering && this.newFloppyController.state != NewFloppyController.STATE_IN_HAND)
        {
            if (this.floppyDriveAnim)
            {
                this.floppyDriveAnim.SetBool("Hover", false);
            }
            if (this.meshHighlighterTopLogo)
            {
                this.meshHighlighterTopLogo.EnableHighlight(false);
            }
            if (this.meshHighlighterBottom)
            {
                this.meshHighlighterBottom.EnableHighlight(false);
            }
            this.meshHighlighterTop.EnableHighlight(false);

            this.gameController.ActivateDefaultCursor();
            this.gameController.EraseMouseLeftClickText("Look at disk drive");
            this.gameController.EraseMouseScrollText("Zoom in");
        }
    }

    public void UpdatePowerLed()
    {
        if (this.powerLed)
        {
            this.powerLed.enabled = floppyDrivePowerOn;
        }
        if (this.powerLedHighlighter)
        {
            this.powerLedHighlighter.EnableHighlight(floppyDrivePowerOn);
        }
        if (floppyDrivePowerOn)
        {
            this.TurnDriveLedOn();
            // Invoke finds the method by name after 3.5 seconds, so renaming TurnDriveLedOff
            // breaks the timer. Turning the power off does not cancel it; the drive LED goes dark
            // when it fires.
            this.Invoke("TurnDriveLedOff", 3.5f);
        }
    }

    private void TurnDriveLedOn()
    {
        this.SetDriveLed(true);
    }

    private void TurnDriveLedOff()
    {
        this.SetDriveLed(false);
    }

    public void SetDriveLed(bool onOff)
    {
        if (driveLed)
        {
            driveLed.enabled = onOff;
        }
        if (driveLedHighlighter)
        {
            driveLedHighlighter.EnableHighlight(onOff);
        }
    }
}
