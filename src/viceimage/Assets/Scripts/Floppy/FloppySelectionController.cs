/*
 * Controls the pile of floppies that moves between the table and a browse view. onTable and
 * animationRunning form its state. ShowFloppiesInBrowseMode and PutFloppiesBack set the running
 * flag and fire the "Browse" or "ToTable" trigger, while SwitchOnTable flips the position and
 * clears the flag. The browse buttons and FirstFloppyController act only while AreFloppiesOnTable
 * is false.
 */
using UnityEngine;

public class FloppySelectionController : MonoBehaviour
{
    public Animator floppySelectionAnim;
    public FirstFloppyController firstFloppyController;
    public GameController gameController;

    public bool visible;

    /// <summary>
    /// true = floppies visible on table, false = floppies in browse view
    /// </summary>
    private bool onTable;
    /// <summary>
    /// True from the start of a Browse or ToTable transition until SwitchOnTable runs; while it is
    /// set, AreFloppiesOnTable returns false.
    /// </summary>
    private bool animationRunning;

    // Use this for initialization
    void Start()
    {
        this.onTable = true;
        this.animationRunning = false;
        this.visible = false;
    }

    public void UpdateFloppySelectionIndex()
    {
        this.firstFloppyController.UpdateFloppySelectionIndex();
    }

    public void UpdateSlotFloppies()
    {
        this.BroadcastMessage("UpdateSlotFloppy", 0);
        // Slot 0 is refreshed first; -1 matches every FloppyController below this object.
        this.BroadcastMessage("UpdateSlotFloppy", -1);  //update every slot
    }

    public void SetVisible(bool visible)
    {
        this.visible = visible;
        // Only rendering is switched, so the objects stay active and still receive the broadcast
        // messages above.
        foreach (var renderer in this.GetComponentsInChildren<Renderer>())
        {
            renderer.enabled = visible;
        }
    }
    public bool AreFloppiesOnTable()
    {
        return this.onTable && !this.animationRunning;
    }

    public void SwitchOnTable()
    {
        this.onTable = !this.onTable;
        this.animationRunning = false;
    }

    public void ShowFloppiesInBrowseMode()
    {
        if (this.AreFloppiesOnTable() && this.visible)
        {
            this.animationRunning = true;
            // The collider stays off for the whole browse view and is enabled again in
            // PutFloppiesBack.
            this.gameObject.GetComponent<Collider>().enabled = false;
            this.floppySelectionAnim.SetTrigger("Browse");
            this.gameController.DefaultCameraView();
            this.gameController.SetMouseRightClickText("Put floppy disks back to table");
        }
    }

    public void PutFloppiesBack()
    {
        // Does nothing while onTable is true.
        if (!this.onTable)
        {
            this.animationRunning = true;
            this.floppySelectionAnim.SetTrigger("ToTable");
            this.gameObject.GetComponent<Collider>().enabled = true;
        }
    }

    public void PointerEnter()
    {
        if (this.visible)
        {
            this.gameController.ActivateHandCursor();
        }

        if (this.AreFloppiesOnTable() && this.visible)
        {
            this.gameController.SetMouseLeftClickText("Browse the floppy disks");
        }
    }

    public void PointerExit()
    {
        this.gameController.ActivateDefaultCursor();

        if (this.AreFloppiesOnTable() && this.visible)
        {
            this.gameController.EraseMouseLeftClickText("Browse the floppy disks");
        }
    }
}
