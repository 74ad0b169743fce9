/*
 * Handles the button that steps the browse view to the next floppy. It sets
 * selectionDirectionForward to true before firing "NextFloppy", and that flag must be set before
 * FirstFloppyController.UpdateFloppySelectionIndex runs. The click and the hand cursor act only
 * while AreFloppiesOnTable is false.
 */
using UnityEngine;

public class NextFloppyController : MonoBehaviour
{
    public Animator floppySelectionAnim;
    public GameController gameController;
    public FloppySelectionController floppySelectionController;
    public FirstFloppyController firstFloppyController;

    public void SelectNextFloppy()
    {
        if (!this.floppySelectionController.AreFloppiesOnTable())
        {
            this.firstFloppyController.selectionDirectionForward = true;
            this.floppySelectionAnim.SetTrigger("NextFloppy");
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
