/*
 * Tracks the floppy in the drive and keeps the emulator and the machine properties in step with
 * it. A floppy is either attached (floppy) or released but not yet stashed (releasedFloppy).
 * ReleaseFloppy moves it from the first field to the second and detaches it through
 * viceMonitorClient, and ReAttachFloppy moves it back and attaches it again. RemoveFloppy picks
 * the "Remove" or "MoveToStash" animation depending on which field holds a floppy. Start rebuilds
 * the attached floppy from the DISK1_* properties that UpdateFloppyProps writes, and
 * ResetActiveState clears both fields and lets ActiveFloppyController start its pending insert.
 */
using System;
using TMPro;
using UnityEngine;

public class AttachedFloppyController : MonoBehaviour
{
    public TextMeshPro labelText;
    public ActiveFloppyController activeFloppyController;
    public Animator attachedFloppyAnim;
    public GameController gameController;
    public DoorLeverController doorLeverController;

    public MediaFile floppy;
    /// <summary>
    /// Floppy taken out of the drive by ReleaseFloppy but not yet stashed; HasReleasedFloppy
    /// reports on it.
    /// </summary>
    public MediaFile releasedFloppy;

    // Use this for initialization
    void Start()
    {
        this.releasedFloppy = null;
        this.floppy = this.GetPreviouslyAttachedFloppy();

        this.UpdateFloppyActiveState();
    }

    public void AttachFloppy(MediaFile floppy)
    {
        this.floppy = floppy;
        this.UpdateFloppyActiveState();
        this.UpdateFloppyProps(floppy);
        this.gameController.viceMonitorClient.AttachFloppy(floppy);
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

    public void RemoveFloppy()
    {
        // The attached floppy takes precedence; the stash animation plays only when the drive is
        // empty and a released floppy exists.
        if (this.IsFloppyInDrive())
        {
            this.attachedFloppyAnim.SetTrigger("Remove");
        }
        else if (this.HasReleasedFloppy())
        {
            this.attachedFloppyAnim.SetTrigger("MoveToStash");
        }
    }

    public void ReleaseFloppy()
    {
        if (this.IsFloppyInDrive())
        {
            this.attachedFloppyAnim.SetTrigger("Release");
            this.releasedFloppy = this.floppy;
            this.floppy = null;
            // floppy was set to null just above, so every DISK1_* property is written as an empty
            // string.
            this.UpdateFloppyProps(floppy);
            this.gameController.viceMonitorClient.DetachFloppy();
        }
    }

    public void MoveToStash()
    {
        this.attachedFloppyAnim.SetTrigger("MoveToStash");
    }

    public void ReAttachFloppy()
    {
        // Acts only when the drive is empty and a released floppy exists; the released slot is
        // cleared after its floppy is copied back.
        if (!this.IsFloppyInDrive() && this.HasReleasedFloppy())
        {
            this.attachedFloppyAnim.SetTrigger("ReAttach");
            this.floppy = this.releasedFloppy;
            this.UpdateFloppyProps(this.floppy);
            this.releasedFloppy = null;
            this.gameController.viceMonitorClient.AttachFloppy(floppy);
        }
    }

    public void ResetActiveState()
    {
        this.floppy = null;
        this.releasedFloppy = null;
        this.UpdateFloppyActiveState();
        // This object is hidden before ActiveFloppyController.InsertFloppyIntoDrive sets the
        // active floppy's "Insert" trigger and clears that controller's waiting flag.
        this.NotifyActiveFloppyInsert();
        // Clears triggers that may still be pending so they don't fire for the next floppy.
        this.attachedFloppyAnim.ResetTrigger("Remove");
        this.attachedFloppyAnim.ResetTrigger("MoveToStash");
    }

    public void NotifyActiveFloppyInsert()
    {
        this.activeFloppyController.InsertFloppyIntoDrive();
    }

    public bool IsFloppyInDrive()
    {
        // A floppy counts as present only with a non-empty filename, so a MediaFile whose filename
        // is null or empty is treated as no floppy.
        return this.floppy != null && this.floppy.filename != null && this.floppy.filename != string.Empty;
    }

    public bool HasReleasedFloppy()
    {
        return this.releasedFloppy != null && this.releasedFloppy.filename != null && this.releasedFloppy.filename != string.Empty;
    }

    private void UpdateFloppyActiveState()
    {
        if (this.IsFloppyInDrive())
        {
            this.SetLabelText();

            this.gameObject.SetActive(true);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    private void SetLabelText()
    {
        this.labelText.text = FloppyController.GetFloppyLabelText(this.floppy);
    }

    private void UpdateFloppyProps(MediaFile floppy)
    {
        // Empty strings stand for no floppy; GetPreviouslyAttachedFloppy reads them back as null
        // because the full path is blank.
        this.gameController.props.SetMachineProp(Properties.PropName.DISK1_NAME, floppy == null ? "" : floppy.name);
        this.gameController.props.SetMachineProp(Properties.PropName.DISK1_FILE_NAME, floppy == null ? "" : floppy.filename);
        this.gameController.props.SetMachineProp(Properties.PropName.DISK1_FILE_FULLPATH, floppy == null ? "" : floppy.fileFullpath);
        this.gameController.props.SetMachineProp(Properties.PropName.DISK1_FILE_EXTENSION, floppy == null ? "" : floppy.fileExtension);
    }

    private MediaFile GetPreviouslyAttachedFloppy()
    {
        // The full path alone decides: a blank or whitespace-only path yields null, and the drive
        // starts empty.
        if(this.gameController.props.GetMachineProp(Properties.PropName.DISK1_FILE_FULLPATH).Trim().Length > 0)
        {
            return FloppyController.CreateFloppy(
                this.gameController.props.GetMachineProp(Properties.PropName.DISK1_NAME),
                this.gameController.props.GetMachineProp(Properties.PropName.DISK1_FILE_NAME),
                this.gameController.props.GetMachineProp(Properties.PropName.DISK1_FILE_FULLPATH),
                this.gameController.props.GetMachineProp(Properties.PropName.DISK1_FILE_EXTENSION)
            );
        }

        return null;
    }
}
