/*
 * Drives the floppy drive door lever and its hover tooltips. Opening plays the lever animation and
 * sound and asks NewFloppyController to detach its disk; closing asks it to attach the disk again.
 * The lever stays open while that controller reports STATE_IN_DRIVE_OPEN. ActiveFloppyController
 * reads leverOpen, and isMouseHovering keeps FloppyDriveController from highlighting the whole
 * drive while the lever is under the pointer. References are looked up in Start, so the other
 * controllers must exist in the scene.
 */
using UnityEngine;

public class DoorLeverController : MonoBehaviour
{
    public Animator doorLeverAnim;

    [SerializeField]
    private MeshHighlighter meshHighlighter;

    private GameController gameController;
    private NewFloppyController newFloppyController;
    private AttachedFloppyController attachedFloppyController;
    private FloppyDriveController floppyDriveController;

    /// <summary>
    /// Mirrors the animator's "LeverOpen" bool; OpenLever and CloseLever act only on a change, so
    /// repeated calls do nothing.
    /// </summary>
    public bool leverOpen;
    public bool isMouseHovering;

    // Use this for initialization
    void Start()
    {
        this.leverOpen = false;
        this.gameController = FindObjectOfType<GameController>();
        this.attachedFloppyController = FindObjectOfType<AttachedFloppyController>();
        this.newFloppyController = FindObjectOfType<NewFloppyController>();
        this.floppyDriveController = FindObjectOfType<FloppyDriveController>();
    }

    public void SwitchLever()
    {
        if (this.leverOpen)
        {
            this.CloseLever();
        }
        else
        {
            this.OpenLever();
        }
    }

    public void OpenLever()
    {
        if (!this.leverOpen)
        {
            this.leverOpen = true;
            this.doorLeverAnim.SetBool("LeverOpen", this.leverOpen);
            this.gameController.audioController.PlayFloppyDriveDoorLeverStateSound(this.leverOpen);
            // NewFloppyController.DetachFloppy detaches only in STATE_IN_DRIVE_CLOSED, so opening
            // with no disk inside just moves the lever.
            this.newFloppyController.DetachFloppy();
            this.gameController.SetMouseLeftClickText("Close lever");
        }
    }

    public void CloseLever()
    {
        if (this.leverOpen)
        {
            // While the disk is out in STATE_IN_DRIVE_OPEN the lever is kept open, yet
            // AttachFloppy still runs; that method attaches only in STATE_IN_DRIVE_CLOSED, so in
            // this case it does nothing.
            if (this.newFloppyController.state != NewFloppyController.STATE_IN_DRIVE_OPEN)
            {
                this.leverOpen = false;
                this.doorLeverAnim.SetBool("LeverOpen", this.leverOpen);
                this.gameController.audioController.PlayFloppyDriveDoorLeverStateSound(this.leverOpen);
            }
            this.newFloppyController.AttachFloppy();
        }
    }

    public void EjectDisk()
    {
        this.newFloppyController.EjectDisk();
    }

    public void PointerEnter()
    {
        this.isMouseHovering = true;
        this.meshHighlighter.EnableHighlight(true);
        this.gameController.ActivateHandCursor();
        this.gameController.audioController.PlayHoverSound();

        if (this.leverOpen)
        {
            if (this.newFloppyController.state != NewFloppyController.STATE_IN_DRIVE_OPEN)
            {
                this.gameController.SetMouseLeftClickText("Close lever");
            }
        }
        else
        {
            // With a disk closed in the drive, the tooltip says that opening the lever also
            // releases it, matching DetachFloppy above.
            if (this.newFloppyController.state == NewFloppyController.STATE_IN_DRIVE_CLOSED)
            {
                this.gameController.SetMouseLeftClickText("Open lever and release the diskette");
            }
            else
            {
                this.gameController.SetMouseLeftClickText("Open lever");
            }
        }

        if (this.gameController.IsUINormalMode())
        {
            this.gameController.SetMouseScrollText("Zoom in");
        }
    }

    public void UpdateTooltipAfterLeverClose()
    {
        // Replaces the text only while it still reads "Close lever", so a tooltip set by another
        // object in the meantime is left alone.
        if (this.newFloppyController.state == NewFloppyController.STATE_IN_DRIVE_CLOSED && this.gameController.footerLogger.mouseLeftClickText.text == "Close lever")
        {
            this.gameController.SetMouseLeftClickText("Open lever and release the diskette");
        }
        else if (this.gameController.footerLogger.mouseLeftClickText.text == "Close lever")
        {
            this.gameController.SetMouseLeftClickText("Open lever");
        }
    }

    public void PointerExit()
    {
        this.isMouseHovering = false;
        this.meshHighlighter.EnableHighlight(false);
        if (this.gameController.IsUINormalMode())
        {
            this.gameController.ActivateZoomCursor();
            this.gameController.SetMouseLeftClickText("Look at disk drive");
        }
        else 
        {
            this.gameController.ActivateDefaultCursor();
        }

        // Erases the lever texts PointerEnter may have written; each erase call names the exact
        // text it removes.
        if (this.leverOpen)
        {
            this.gameController.EraseMouseLeftClickText("Close lever");
        }
        else
        {
            this.gameController.EraseMouseLeftClickText("Open lever and release the diskette");

            if (this.newFloppyController.state == NewFloppyController.STATE_IN_DRIVE_CLOSED)
            {
                this.gameController.EraseMouseLeftClickText("Turn lever open and release the diskette");
            }
            else
            {
                this.gameController.EraseMouseLeftClickText("Open lever");
            }
        }
    }

    public void Scroll()
    {
        // FloppyDriveController zooms in only for a positive vertical scroll.
        this.floppyDriveController.Scroll();
    }
}
