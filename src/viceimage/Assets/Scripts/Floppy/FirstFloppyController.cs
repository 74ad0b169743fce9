/*
 * Lists the disk files of the library folder named in the settings, keeps them as MediaFile
 * entries, and tracks which one sits in the middle slot. UpdateFloppyFileList rebuilds the list,
 * resets the index to 0 and makes FloppySelectionController refresh its slots, which fetch their
 * floppies through GetFloppyAtIndex. The left and right buttons set selectionDirectionForward
 * before UpdateFloppySelectionIndex moves the index with wrap-around. SelectFloppy passes the
 * middle floppy to ActiveFloppyController.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Responsible for having the media folder in sync with what is shown in the floppy selection menu/slots
/// Also hanldes the current selection of the floppy in the middle 1541 slot
/// </summary>
public class FirstFloppyController : MonoBehaviour
{
    public FloppySelectionController floppySelectionController;
    public GameController gameController;
    public ActiveFloppyController activeFloppyController;

    public List<MediaFile> floppies;
    /// <summary>
    /// Position in floppies of the middle-slot floppy; reset to 0 whenever the list is rebuilt.
    /// </summary>
    public int floppySelectionIndex;
    /// <summary>
    /// true = right to left (  <<---), false = left to right (  --->> )
    /// </summary>
    public bool selectionDirectionForward;

    private string floppy_file_path;
    private string fileSearchPattern;

    // Use this for initialization
    void Start()
    {
        this.selectionDirectionForward = true;
        this.floppySelectionIndex = 0;
        this.UpdateFloppyFileList();
    }

    public void UpdateFloppyFileList()
    {
        this.SetFloppyFileSearchPattern("*");

        try
        {
            // The pattern is "*" followed by whatever GetSupportedDiskFileFormat returns;
            // DirectoryInfo.GetFiles matches it in the top folder only.
            FileInfo[] list = new DirectoryInfo(this.gameController.props.GetMachineProp(Properties.SettingsPropName.DISK_LIBRARY_FOLDER)).GetFiles(this.fileSearchPattern);
            this.UpdateFloppyList(list);
            this.floppySelectionController.UpdateSlotFloppies();
        }
        catch (Exception)
        {

            throw;
        }
        finally
        {
            // Runs even when listing throws, and the exception still propagates; the selection is
            // shown only if floppies has at least one entry.
            this.floppySelectionController.SetVisible(this.floppies.Count > 0);
        }
}


    public void SelectFloppy()
    {
        // Acts only while the selection is visible and AreFloppiesOnTable is false, which holds in
        // browse view or during a transition.
        if (!this.floppySelectionController.AreFloppiesOnTable() && this.floppySelectionController.visible)
        {
            this.activeFloppyController.InsertFloppy(floppies[this.floppySelectionIndex]);

            this.floppySelectionController.PutFloppiesBack();
        }
    }

    public void PointerEnter()
    {

        if (!this.floppySelectionController.AreFloppiesOnTable() && this.floppySelectionController.visible)
        {
            this.gameController.ActivateHandCursor();

            this.gameController.SetMouseLeftClickText("Insert disk into drive");
        }
    }

    public void PointerExit()
    {

        if (!this.floppySelectionController.AreFloppiesOnTable() && this.floppySelectionController.visible)
        {
            this.gameController.ActivateDefaultCursor();

            this.gameController.EraseMouseLeftClickText("Insert disk into drive");
        }
    }

    public MediaFile GetFloppyAtIndex(int index)
    {
        // Slot offsets count from the current index. Offset 1 wraps past the end: with 5 floppies
        // and index 4, slot 1 gets floppies[0]. Any other offset past the end gets null, as does
        // slot 0 of an empty list.
        int newIndex = this.floppySelectionIndex + index;

        if (index == 1 && newIndex == this.floppies.Count)
        {
            return this.floppies[0];
        }
        else if(this.floppies.Count<=newIndex)
        {
            return null;
        }

        return this.floppies[newIndex];
    }


    /// <summary>
    /// Called when the left/right buttons are clicked
    /// </summary>
    public void UpdateFloppySelectionIndex()
    {
        if (this.selectionDirectionForward)
        {
            // Wraps at both ends: with 3 floppies, forward from 2 goes to 0 and backward from 0
            // goes to 2.
            this.floppySelectionIndex = this.floppySelectionIndex < this.floppies.Count - 1 ? this.floppySelectionIndex + 1 : 0;
        }
        else
        {
            this.floppySelectionIndex = this.floppySelectionIndex == 0 ? this.floppies.Count - 1 : this.floppySelectionIndex - 1;
        }
        this.floppySelectionController.UpdateSlotFloppies();
    }

    private void SetFloppyFileSearchPattern(string searchPattern)
    {
        this.fileSearchPattern = searchPattern + gameController.props.GetSupportedDiskFileFormat();
        this.floppy_file_path = string.Join(@"\", this.gameController.props.GetMachineProp(Properties.SettingsPropName.DISK_LIBRARY_FOLDER), searchPattern);
    }

    private void UpdateFloppyList(FileInfo[] files)
    {
        this.floppySelectionIndex = 0;

        this.floppies.Clear();

        foreach (FileInfo file in files)
        {
            this.floppies.Add(FloppyController.CreateFloppy(file));
        }
    }
}
