using System.IO;
using System;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Panel for the selected book. It mirrors the selection into the BOOK1_* machine properties and
/// the book controller, and can open the file in an external viewer.
/// </summary>
public class SelectedBook : MonoBehaviour
{
    public TMPro.TMP_Text title;
    public TMPro.TMP_Text filename;
    public MediaFile mediaFile;
    public GameObject removeButton;

    private GameController gameController;
    private BookController bookController;
    private Properties props;
    private BookSearchInputController bookSearchInputController;
    private BookOpenButton bookOpenButton;

    // Run process to read PDF
    Process readPdfProcess;

    // Start is called before the first frame update
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        bookController = FindObjectOfType<BookController>();
        props = gameController.props;

        bookSearchInputController = FindObjectOfType<BookSearchInputController>();
        bookOpenButton = FindObjectOfType<BookOpenButton>();

        InitSelectedBookData();
    }

    public bool HasSelectedFile()
    {
        return MediaFileUtil.HasSelectedFile(mediaFile);
    }

    public void SetSelectedFile(MediaFile newActiveMediaFile)
    {
        // If the latest library search directory is not valid then ignore setting of new selected file.
        // E.g. if Disk Library path has been changed from valid dir to invalid then user cannot select disk images
        // anymore until Library directory is changed to valid dir and it's working.
        if (bookSearchInputController.validDir)
        {
            // If new book file is selected from the library then everything is set up,
            // but if the book is pre-selected and loaded from Props (or there's Initial state)
            // then we have to figure out the correct image (cover) file path and set it.
            mediaFile = new MediaFile().WithName(newActiveMediaFile.name)
                .WithFilename(newActiveMediaFile.filename)
                .WithFileFullpath(newActiveMediaFile.fileFullpath)
                .WithFileExtension(newActiveMediaFile.fileExtension);
            // The cover path is looked up on disk each time a book is set. It is never stored in
            // the properties.
            mediaFile.WithImageFileFullpath(GetImageFilePath(mediaFile));

            UpdateUIFields(mediaFile);
            bookController.SetVisibility(HasSelectedFile());
            removeButton.SetActive(HasSelectedFile());

            UpdatePropsWithSelectedBook();
            bookController.SetBookMediaFile(mediaFile);
        }
        // The open button follows HasSelectedFile even when an invalid folder kept the previous
        // selection.
        bookOpenButton.gameObject.SetActive(HasSelectedFile());
    }

    private void UpdateUIFields(MediaFile mediaFile)
    {
        title.text = mediaFile.name;
        filename.text = mediaFile.filename;
    }
    
    private bool IsBookCoverImageAvailable()
    {
        // An empty path short-circuits before the file system is queried.
        return mediaFile.imageFileFullpath.Length > 0 && File.Exists(mediaFile.imageFileFullpath);
    }

    /// <summary>
    /// Returns the first existing cover image for the book, or an empty string. String.Replace
    /// substitutes every occurrence of the extension text in the path, not only the trailing one.
    /// </summary>
    private string GetImageFilePath(MediaFile mediaFile)
    {
        // A null file or an empty full path means no cover.
        if (mediaFile == null || mediaFile.fileFullpath.Length == 0)
        {
            return "";
        }
        // Always some specific PDF image format
        string fileExtension = ".png";

        // e.g. dir - C:\opt\Breadbox Library\disks\machine-name\[ name ]\
        string dir = mediaFile.fileFullpath.Replace(mediaFile.fileExtension, Path.DirectorySeparatorChar.ToString());
        // e.g. filename - [ name ].png
        string filenamePng = mediaFile.filename.Replace(mediaFile.fileExtension, fileExtension);
        //Full path of the image file next to the PDF file.
        //e.g. C:\opt\Breadbox Library\disks\machine-name\[ name ].png
        string fileFullpathPngFromPdf = mediaFile.fileFullpath.Replace(mediaFile.fileExtension, fileExtension);
        //
        // All known, possible cases for book image files are checked that exist.
        //
        // 1. [ name ].png
        // 2. [ name ]\[ name ].png
        // 3. [ name ]\[ name ]-1.png
        // 4. [ name ]\[ name ]-01.png
        // 5. [ name ]\[ name ]-001.png
        //
        string[] imageFiles = {
            fileFullpathPngFromPdf,
            dir + filenamePng,
            dir + filenamePng.Replace(fileExtension, "-1" + fileExtension),
            dir + filenamePng.Replace(fileExtension, "-01" + fileExtension),
            dir + filenamePng.Replace(fileExtension, "-001" + fileExtension)
        };
        // Candidates are tried in listed order and the first existing file wins. For example,
        // C:\lib\Manual.pdf with extension .pdf checks C:\lib\Manual.png, then
        // C:\lib\Manual\Manual.png, then Manual-1.png, Manual-01.png and Manual-001.png in that
        // folder.
        foreach(string imageFile in imageFiles)
        {
            // If the precise image file exists, then use this path.
            if (File.Exists(imageFile))
            {
                return imageFile;
            }
        }
        // If there is no image files, then empty image path string.
        return "";
    }

    public void PlaceSelectedBookToTable()
    {
        bookController.SetBookMediaFile(mediaFile);
    }

    public void OpenSelectedBook()
    {
        if (HasSelectedFile())
        {
            // If the file has disappeared from disk, nothing happens and nothing is reported.
            if (File.Exists(mediaFile.fileFullpath))
            {
                // A failure to start the viewer is only logged. The UI shows nothing.
                try
                {
                    readPdfProcess = new Process();
                    // On Unix, xdg-open receives the path in quotes so spaces survive. Elsewhere
                    // the document itself is started and the OS chooses the handler for its type.
                    readPdfProcess.StartInfo.FileName = Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : mediaFile.fileFullpath;
                    readPdfProcess.StartInfo.Arguments = Environment.OSVersion.Platform == PlatformID.Unix ? "\"" + mediaFile.fileFullpath + "\"" : "";
                    
                    readPdfProcess.Start(); //Open PDF file on running process of PC (like Pdf Viewer etc).
                    UnityEngine.Debug.Log("PDF-reader Started");
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.Log("Error opening Book to PDF-reader: " + e);
                }
            }
        }
    }

    private void UpdatePropsWithSelectedBook()
    {
        props.SetMachineProp(Properties.PropName.BOOK1_NAME, mediaFile.name);
        props.SetMachineProp(Properties.PropName.BOOK1_FILE_NAME, mediaFile.filename);
        props.SetMachineProp(Properties.PropName.BOOK1_FILE_FULLPATH, mediaFile.fileFullpath);
        props.SetMachineProp(Properties.PropName.BOOK1_FILE_EXTENSION, mediaFile.fileExtension);
    }

    private void InitSelectedBookData()
    {
        // As with carts, only the stored name decides whether a book is restored.
        string localName = props.GetMachineProp(Properties.PropName.BOOK1_NAME);

        if (!string.IsNullOrEmpty(localName))
        {
            mediaFile = new MediaFile().WithName(localName)
                .WithFilename(props.GetMachineProp(Properties.PropName.BOOK1_FILE_NAME))
                .WithFileFullpath(props.GetMachineProp(Properties.PropName.BOOK1_FILE_FULLPATH))
                .WithFileExtension(props.GetMachineProp(Properties.PropName.BOOK1_FILE_EXTENSION));
            mediaFile = mediaFile.WithImageFileFullpath(GetImageFilePath(mediaFile));

            UpdateUIFields(mediaFile);
            // The restored book reaches the controller before its visibility is set below.
            bookController.SetBookMediaFile(mediaFile);
        }
        else
        {
            title.text = MediaFileUtil.NO_FILE;
            filename.text = "";
        }

        bookController.SetVisibility(HasSelectedFile());
        removeButton.SetActive(HasSelectedFile());
        
        bookOpenButton.gameObject.SetActive(HasSelectedFile());
    }

    public void Unselect()
    {
        // Unlike a cart, a book can be removed at any time. The NoFile values are persisted so the
        // empty slot is restored next time.
        mediaFile = new MediaFile().NoFile();
        UpdateUIFields(mediaFile);
        bookController.SetBookMediaFile(mediaFile);
        bookController.SetVisibility(false);
        UpdatePropsWithSelectedBook();
        removeButton.SetActive(false);
        bookOpenButton.gameObject.SetActive(false);
    }

    public void PointerEnter()
    {
        gameController.footerLogger.SetInfoText(mediaFile.filename);
    }

    public void PointerExit()
    {
        gameController.footerLogger.EraseInfoText(mediaFile.filename);
    }
}
