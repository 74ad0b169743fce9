/*
 * Runs the single active diskette as it moves from the table to the hand, into the drive and back.
 * SetDiskState mirrors the integer state into the animator's "State" parameter, and most actions
 * only fire the "Action" trigger, leaving the animator to pick the next move from that state.
 * DoorLeverController calls AttachFloppy and DetachFloppy when the lever turns, and these reach
 * the emulator through viceMonitorClient only in STATE_IN_DRIVE_CLOSED. SetMouseTooltipText
 * derives the click texts from the state. On PET 2001-8 machines, a click on the inserted disk
 * opens the lever and goes straight to STATE_IN_DRIVE_OPEN.
 */
using System.Globalization;
using TMPro;
using UnityEngine;

public class NewFloppyController : MonoBehaviour
{
    /// <summary>
    /// These values are written to the animator's "State" integer, so its transitions depend on
    /// them.
    /// </summary>
    public const int STATE_AT_TABLE = 0;
    public const int STATE_IN_HAND = 1;
    public const int STATE_IN_DRIVE_CLOSED = 2;
    public const int STATE_IN_DRIVE_OPEN = 3;
    public const int STATE_IN_DRIVE_PARTIALLY = 4;
    public const int STATE_MOVING_TO_DRIVE_PARTIALLY = 22;
    public const int STATE_MOVING_BACK_TO_TABLE = 99;

    public Animator newFloppyAnimatorController;
    public TMP_Text floppyLabelTextField;
    public GameObject floppyDisk;
    public DoorLeverController doorLeverController;
    public Light spotLight1;
    public Light spotLight2;
    public Light spotLight3;

    [SerializeField]
    private MeshHighlighter meshHighlighter;

    private GameController gameController;
    private ActiveDisk activeDisk;

    /// <summary>
    /// Read by DoorLeverController and FloppyDriveController; change it through SetDiskState so the
    /// animator stays in step.
    /// </summary>
    public int state;

    // Use this for initialization
    void Start()
    {
        this.gameController = FindObjectOfType<GameController>();
        this.doorLeverController = FindObjectOfType<DoorLeverController>();
        this.activeDisk = FindObjectOfType<ActiveDisk>();

        this.UpdateFloppyLabel();
        // DISK1_ATTACHED must equal bool.TrueString exactly for the disk to start in the drive.
        this.state = this.IsDiskAttached() ? STATE_IN_DRIVE_CLOSED : STATE_AT_TABLE;
        this.SetSpotlightsOn(false);
        if (this.state == STATE_IN_DRIVE_CLOSED)
        {
            this.newFloppyAnimatorController.SetInteger("State", STATE_IN_DRIVE_CLOSED);
            // Jumps straight to "FloppyIn" so the disk shows as inserted without playing the
            // insert.
            this.newFloppyAnimatorController.Play("FloppyIn");
        }
        // The disk stays hidden when ActiveDisk holds no disk.
        this.SetVisibility(this.activeDisk.HasActiveDisk());
    }

    private bool IsDiskAttached()
    {
        return bool.TrueString.Equals(gameController.props.GetMachineProp(Properties.PropName.DISK1_ATTACHED));
    }

    public void UpdateFloppyLabel()
    {
        if (this.activeDisk)
        {
            string diskFilename = "";

            if (this.activeDisk.HasActiveDisk())
            {
                // Lowercases before title-casing so all-caps names are converted too: "MY GAME"
                // becomes "My Game".
                diskFilename = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(this.activeDisk.mediaFile.name.ToLower());
            }

            floppyLabelTextField.text = diskFilename;
        }
    }

    public void SetVisibility(bool visible)
    {
        floppyDisk.SetActive(visible);
    }

    public void OnClick()
    {
        // Erases the tooltips of the state being left before the click changes it.
        this.SetMouseTooltipText(false);
        
        if (this.state == STATE_AT_TABLE || this.state == STATE_IN_DRIVE_PARTIALLY)
        {
            this.gameController.SetMouseRightClickText("Put diskette back on table");
        }
        if (this.state == STATE_IN_HAND)
        {
            this.gameController.EraseMouseRightClickText("Put diskette back on table");
        }

        // The lever opens before the state changes because OpenLever's DetachFloppy acts only in
        // STATE_IN_DRIVE_CLOSED; in the reverse order the disk would stay attached in the
        // emulator.
        if (this.gameController.props.IsMachinePet2001_8() && this.state == STATE_IN_DRIVE_CLOSED)
        {
            this.TriggerDriveLeverOpen();
            this.SetDiskState(STATE_IN_DRIVE_OPEN);
            this.gameController.SetMouseLeftClickText("Remove the diskette");
            this.gameController.SetMouseRightClickText("Close door");
        }
        else
        {
            this.newFloppyAnimatorController.SetTrigger("Action");
        }
    }

    public void SetDiskState(int state)
    {
        this.state = state;
        this.newFloppyAnimatorController.SetInteger("State", state);
    }

    public void UpdateTooltipsAfterFloppyRelease()
    {
        if (this.doorLeverController.isMouseHovering)
        {
            // Only while the pointer is on the door lever are the tooltips for the new state
            // written again.
            this.SetMouseTooltipText(true);
        }
    }

    // ================= DRIVE LEVER ===============

    private void TriggerDriveLeverOpen()
    {
        this.doorLeverController.OpenLever();
    }

    private void TriggerDriveLeverClose()
    {
        this.doorLeverController.CloseLever();
    }

    public void AttachFloppy()
    {
        // Needs both the closed state and a disk in ActiveDisk; otherwise closing the lever
        // attaches nothing.
        if (this.state == STATE_IN_DRIVE_CLOSED && this.activeDisk.HasActiveDisk())
        {
            this.gameController.viceMonitorClient.AttachFloppy(this.activeDisk.mediaFile);
        }
    }

    public void DetachFloppy()
    {
        if (this.state == STATE_IN_DRIVE_CLOSED)
        {
            this.gameController.viceMonitorClient.DetachFloppy();
        }
    }

    public void EjectDisk()
    {
        if (this.state == STATE_IN_DRIVE_CLOSED)
        {
            this.newFloppyAnimatorController.SetTrigger("Action");
        }
        // A closed drive ejects on every machine; on PET 2001-8 an open door also fires "Action".
        if (this.gameController.props.IsMachinePet2001_8() && this.state == STATE_IN_DRIVE_OPEN)
        {
            this.newFloppyAnimatorController.SetTrigger("Action");
        }
    }

    public void MoveToStash()
    {
        if (this.state == STATE_IN_DRIVE_OPEN)
        {
            this.newFloppyAnimatorController.SetTrigger("Action");
        }
    }

    public void PutDiskBackToTable()
    {
        if (this.state == STATE_IN_HAND)
        {
            // The state is set before the trigger so the animator already sees the return value
            // when "Action" fires.
            this.SetDiskState(STATE_MOVING_BACK_TO_TABLE);
            this.newFloppyAnimatorController.SetTrigger("Action");
        }
    }

    public void ReInsert()
    {
        if (this.state == STATE_IN_DRIVE_OPEN)
        {
            // Tooltips are erased while the state is still STATE_IN_DRIVE_OPEN, because
            // SetMouseTooltipText picks the texts to remove from the current state.
            this.SetMouseTooltipText(false);
            this.SetDiskState(STATE_MOVING_TO_DRIVE_PARTIALLY);
            this.newFloppyAnimatorController.SetTrigger("Action");
        }
    }

    public bool IsReInsertCase()
    {
        // Relies on the footer showing exactly the right-click text that SetMouseTooltipText
        // writes for STATE_IN_DRIVE_OPEN on machines other than PET 2001-8; changing either
        // literal breaks this check.
        return this.state == STATE_IN_DRIVE_OPEN && this.gameController.footerLogger.mouseRightClickText.text == "Insert disk back into drive";
    }

    public void DriveOpenAction()
    {
        if (this.state == STATE_IN_DRIVE_OPEN)
        {
            this.newFloppyAnimatorController.SetTrigger("Action");
        }
    }

    public void DriveCloseAction()
    {
        if (this.state == STATE_IN_DRIVE_PARTIALLY)
        {
            this.newFloppyAnimatorController.SetTrigger("Action");
        }
    }

    public void ResetToDefaultView()
    {
        if (!this.gameController.cameraController.IsDefaultView())
        {
            this.gameController.DefaultCameraView();
        }
    }

    public void EnableSpotlights()
    {
        this.SetSpotlightsOn(true);
    }

    public void DisableSpotlights()
    {
        this.SetSpotlightsOn(false);
    }

    public void SetSpotlightsOn(bool enabled)
    {
        // Each spotlight is optional and skipped when unassigned.
        if (this.spotLight1)
        {
            this.spotLight1.enabled = enabled;
        }
        if (this.spotLight2)
        {
            this.spotLight2.enabled = enabled;
        }
        if (this.spotLight3)
        {
            this.spotLight3.enabled = enabled;
        }
    }

    public void PlayFloppySlideIn()
    {
        this.gameController.audioController.PlayFloppySlideInOut(true);
    }

    public void PlayFloppySlideOut()
    {
        this.gameController.audioController.PlayFloppySlideInOut(false);
    }

    public void PointerEnter()
    {
        this.SetMouseTooltipText(true);
        this.gameController.ActivateHandCursor();
        this.meshHighlighter.EnableHighlight(true);
    }

    public void PointerExit()
    {
        this.SetMouseTooltipText(false);
        this.gameController.ActivateDefaultCursor();
        this.meshHighlighter.EnableHighlight(false);
    }

    private void SetMouseTooltipText(bool write)
    {
        string leftClickText = null;
        string rightClickText = null;

        // States without a case, such as STATE_IN_DRIVE_PARTIALLY and the moving states, leave
        // both texts null, so nothing is written or erased.
        switch (this.state)
        {
            case STATE_AT_TABLE:
                leftClickText = "Pick up the diskette";
                break;
            case STATE_IN_HAND:
                leftClickText = "Insert disk";
                break;
            case STATE_IN_DRIVE_CLOSED:
                if (this.gameController.props.IsMachinePet2001_8())
                {
                    leftClickText = "Remove the diskette";
                }
                break;
            case STATE_IN_DRIVE_OPEN:
                if (this.gameController.props.IsMachinePet2001_8())
                {
                    leftClickText = "Remove the diskette";
                    rightClickText = "Close door";
                }
                else
                {
                    leftClickText = "Remove the diskette";
                    rightClickText = "Insert disk back into drive";
                }
                break;
            default:
                break;
        }
        // Null texts are skipped, so a state with only a left-click text leaves the right-click
        // text untouched.
        if (write)
        {
            if (leftClickText != null)
            {
                this.gameController.SetMouseLeftClickText(leftClickText);
            }
            if (rightClickText != null)
            {
                this.gameController.SetMouseRightClickText(rightClickText);
            }
        }
        else
        {
            if (leftClickText != null)
            {
                this.gameController.EraseMouseLeftClickText(leftClickText);
            }
            if (rightClickText != null)
            {
                this.gameController.EraseMouseRightClickText(rightClickText);
            }
        }
    }
}
