/*
 * Handles the button that steps the browse view to the previous floppy. It clears
 * selectionDirectionForward before firing "PrevFloppy", so
 * FirstFloppyController.UpdateFloppySelectionIndex steps the index down with wrap-around when it
 * runs. Clicks and the hand cursor act only while AreFloppiesOnTable is false.
 */
using UnityEngine;

public class PrevFloppyController : MonoBehaviour
{
    public Animator floppySelectionBrowseAnim;
    public GameController gameController;
    public FloppySelectionController floppySelectionController;
    public FirstFloppyController firstFloppyController;


    // Use this for initialization
    void Start()
    {

    }

    public void SelectPreviousFloppy()
    {
        if (!this.floppySelectionController.AreFloppiesOnTable())
        {
            this.firstFloppyController.selectionDirectionForward = false;
            this.floppySelectionBrowseAnim.SetTrigger("PrevFloppy");
        }
    }

    public void PointerEnter()
    {
        if (!this.floppySelectionController.AreFloppiesOnTable())
        {
            this.gameController.ActivateHandCursor();
        }
    }

    public void PointerExit()
    {
        if (!this.floppySelectionController.AreFloppiesOnTable())
        {
            this.gameController.ActivateDefaultCursor();
        }
    }
}
