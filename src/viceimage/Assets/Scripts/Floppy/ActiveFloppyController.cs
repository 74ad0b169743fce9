/*
 * Shows the floppy picked from the selection and carries it into the drive. InsertFloppy stores
 * the floppy, makes this object visible with its label and asks the door lever to open. If a
 * floppy released earlier is still out, that one is removed first; otherwise, if the lever is
 * already open, the "Insert" animation trigger is set right away. AttachFloppy then hands the
 * floppy to AttachedFloppyController and hides this object again.
 */
using TMPro;
using UnityEngine;

public class ActiveFloppyController : MonoBehaviour
{
    public TextMeshPro labelText;
    public FirstFloppyController firstFloppyController;
    public AttachedFloppyController attachedFloppyController;
    public Animator activeFloppyAnim;
    public GameController gameController;

    private DoorLeverController doorLeverController;

    public MediaFile floppy;
    public bool floppySelected;

    /// <summary>
    /// True from InsertFloppy until InsertFloppyIntoDrive runs;
    /// InsertFloppyIntoDriveButRemoveFloppyInDriveFirst does nothing while it is false.
    /// </summary>
    public bool waitingDriveDoorLeverToOpen;

    // Use this for initialization
    void Start()
    {
        this.doorLeverController = FindObjectOfType<DoorLeverController>();

        this.waitingDriveDoorLeverToOpen = false;
        this.floppySelected = false;
        // Starts with nothing selected, so this object deactivates itself until InsertFloppy is
        // called.
        this.UpdateFloppyActiveState();
    }

    public void InsertFloppy(MediaFile floppy)
    {
        this.floppy = floppy;
        this.floppySelected = true;
        this.UpdateFloppyActiveState();

        this.TriggerDriveLeverOpen();
    }

    // ================= DRIVE LEVER ===============

    private void TriggerDriveLeverOpen()
    {
        this.waitingDriveDoorLeverToOpen = true;
        // A released floppy must leave before the new one goes in;
        // AttachedFloppyController.ResetActiveState later calls InsertFloppyIntoDrive. With
        // nothing released and the lever already open, the insert starts at once.
        if (this.attachedFloppyController.HasReleasedFloppy())
        {
            this.attachedFloppyController.RemoveFloppy();
        }
        else if (this.doorLeverController.leverOpen)
        {
            this.InsertFloppyIntoDrive();
        }

        // OpenLever does nothing when the lever is already open.
        this.doorLeverController.OpenLever();
    }

    private void TriggerDriveLeverClose()
    {
        this.doorLeverController.CloseLever();
    }


    public void InsertFloppyIntoDriveButRemoveFloppyInDriveFirst()
    {
        if (this.waitingDriveDoorLeverToOpen)
        {
            if (this.attachedFloppyController.IsFloppyInDrive())
            {
                this.attachedFloppyController.RemoveFloppy();
            }
            else
            {
                this.InsertFloppyIntoDrive();
            }
        }
    }

    public void InsertFloppyIntoDrive()
    {
        // Clearing the flag first keeps a later call of
        // InsertFloppyIntoDriveButRemoveFloppyInDriveFirst from inserting a second time.
        this.waitingDriveDoorLeverToOpen = false;
        this.activeFloppyAnim.SetTrigger("Insert");
    }

    public void AttachFloppy()
    {
        this.attachedFloppyController.AttachFloppy(this.floppy);
        this.ResetActiveState();
    }

    public void ResetActiveState()
    {
        this.floppySelected = false;
        this.UpdateFloppyActiveState();
        // Dropping a still-pending "Insert" trigger keeps the animation from replaying the next
        // time this object is shown.
        this.activeFloppyAnim.ResetTrigger("Insert");
    }

    private void UpdateFloppyActiveState()
    {
        if (this.floppySelected)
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
}
