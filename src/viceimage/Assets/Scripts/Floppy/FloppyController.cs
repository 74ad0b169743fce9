/*
 * Shows one floppy label per selection slot and provides static helpers that build MediaFile
 * objects and their label text. Each slot keeps slotIndex as an offset from
 * FirstFloppyController's current index. It reloads its floppy when FloppySelectionController
 * broadcasts UpdateSlotFloppy with its own index or -1.
 */
using System.IO;
using TMPro;
using UnityEngine;

/// <summary>
/// Controls the floppy slots according to the files in the current media library
/// </summary>
public class FloppyController : MonoBehaviour
{
    public TextMeshPro labelText;
    public FirstFloppyController firstFloppyController;

    public MediaFile floppy;
    public int slotIndex;

    // Use this for initialization
    void Start()
    {
        this.firstFloppyController = FindObjectOfType<FirstFloppyController>();
        this.SetFloppy();
    }

    public void UpdateFloppyFileList()
    {
        this.firstFloppyController.UpdateFloppyFileList();
    }

    private void UpdateSlotFloppy(int slot)
    {
        // Uses Unity's bool conversion on the reference; nothing is refreshed if no
        // FirstFloppyController was found.
        if (this.firstFloppyController)
        {
            if (this.slotIndex == slot || slot == -1)
            {
                this.SetFloppy();
            }
        }
    }

    private void SetFloppy()
    {
        // Null when no floppy exists at this offset, which gives an empty label.
        this.floppy = this.firstFloppyController?.GetFloppyAtIndex(this.slotIndex);

        this.SetLabelText();
    }

    private void SetLabelText()
    {
        this.labelText.text = GetFloppyLabelText(this.floppy);
    }


    public static MediaFile CreateFloppy(FileInfo file)
    {
        return FloppyController.CreateFloppy(file.Name, file.FullName, file.Extension);
    }

    public static MediaFile CreateFloppy(string fileName, string fileFullname, string fileExtension)
    {
        // Removes the extension from the file name to form the display name, e.g. "game.d64" with
        // ".d64" gives "game".
        return FloppyController.CreateFloppy(fileName.Replace(fileExtension, ""), fileName, fileFullname, fileExtension);
    }

    public static MediaFile CreateFloppy(string name, string filename, string fileFullname, string fileExtension)
    {
        return new MediaFile
        {
            name = name,
            filename = filename,
            fileFullpath = fileFullname,
            fileExtension = fileExtension
        };
    }

    public static string GetFloppyLabelText(MediaFile floppy)
    {
        const string fixedNewLine = "\n";

        if (floppy == null)
        {
            return "";
        }

        // The leading newline starts the name on the label's second line.
        return fixedNewLine + FloppyController.GetFloppyName(floppy);
    }

    public static string GetFloppyName(MediaFile floppy)
    {
        const int newLineMaxChars = 20;
        if (floppy.name.Length > newLineMaxChars)
        {
            // Names longer than 20 characters break after 20, and the second line holds at most 20
            // more, trimmed: 25 characters give 20 + 5, while 45 give 20 + 20 with the last 5
            // dropped.
            int charsToShow = floppy.name.Length < newLineMaxChars * 2 ? floppy.name.Length - newLineMaxChars : newLineMaxChars;

            return floppy.name.Substring(0, newLineMaxChars)
                + "\n" + floppy.name.Substring(newLineMaxChars, charsToShow).Trim();
        }
        return floppy.name;
    }
}
