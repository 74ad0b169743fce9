/*
 * Book prop on the table, showing a manual chosen as a media file. SetBookMediaFile stores the
 * file and builds the cover, either from the file's image or from the empty-cover texture with the
 * name printed on it. Clicks fire animator triggers named after BookAnimState values, and
 * SetBookState records the state reached and switches the spotlights and right-click prompts.
 * Opening hands the PDF to an external reader process. Its exit handler only sets processRunning
 * to 2, and Update then puts the book back on the table.
 */
using System;
using System.Diagnostics;
using System.IO;
using TMPro;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class BookController : MonoBehaviour
{
    /// <summary>
    /// Values double as animator trigger names through ToString, so renaming a member renames the
    /// trigger that Click fires.
    /// </summary>
    public enum BookAnimState
    {
        DEFAULT,
        PICKUP_DEFAULT,
        PICKUP_KEYBOARD_CLOSEUP,
        OPEN,
    }

    private int WIDTH = 1551;
    private int HEIGHT = 2048;

    public BookAnimState animState = BookAnimState.DEFAULT;
    public MediaFile mediaFile;

	[SerializeField]
	private MeshHighlighter meshHighlighter;

	public GameObject emptyBookCoverGameObject;
    public TextMeshPro emptyBookTitle;
    public Light spotLight1;
    public Light spotLight2;

    private Animator bookAnimator;
    private GameController gameController;
    private SelectedBook selectedBook;
    /// <summary>
    /// Cached cover texture from the material; its size and format seed each new cover texture.
    /// </summary>
    private Texture2D origTexture;
	private Process readPdfProcess;
	/// <summary>
	/// 0 idle, 1 reader running, 2 reader exited and waiting for Update to put the book back.
	/// </summary>
	public int processRunning;

    void Start () {
        gameController = FindObjectOfType<GameController>();
        selectedBook = FindObjectOfType<SelectedBook>();
        origTexture = GetOrigTexture();
        animState = BookAnimState.DEFAULT;
        bookAnimator = GetComponent<Animator>();
        processRunning = 0;
        // Hidden and unclickable when no file is selected.
        SetVisibility(selectedBook.HasSelectedFile());
        SetSpotlightsOn(false);
    }

	private void Update()
	{
		// Process.Exited is raised off Unity's main thread, so the animator work is deferred to
		// here.
		if (processRunning == 2)
		{
			PutBookBackToTableAfterProcessExit();
		}
	}

	private Texture2D GetOrigTexture()
    {
        if (!origTexture)
        {
            // Renderer.material returns this renderer's own material instance, so later texture
            // swaps do not affect other objects sharing the asset.
            origTexture = (Texture2D)GetComponent<Renderer>().material.GetTexture("_BaseColorMap");
        }
        return origTexture;
    }

    public void SetBookCover()
    {
        origTexture = GetOrigTexture();
        if (MediaFileUtil.HasSelectedFile(mediaFile))
        {
            // An empty or missing image path falls back to the blank cover with the file name as
            // title.
            if (mediaFile.imageFileFullpath.Length > 0 && File.Exists(mediaFile.imageFileFullpath))
            {
                byte[] fileData = File.ReadAllBytes(mediaFile.imageFileFullpath);
                Texture2D texture = new Texture2D(origTexture.width, origTexture.height, origTexture.format, true);
                texture.LoadImage(fileData);  //..this will auto-resize the texture dimensions.
                // The same loaded texture is set as both the base colour map and the specular map.
                GetComponent<Renderer>().material.SetTexture("_BaseColorMap", texture);
                GetComponent<Renderer>().material.SetTexture("_SpecularColorMap", texture);
                emptyBookTitle.text = "";
            }
            else
            {
                Texture2D texture = (Texture2D)emptyBookCoverGameObject.GetComponent<Renderer>().material.GetTexture("_BaseColorMap");
                GetComponent<Renderer>().material.SetTexture("_BaseColorMap", texture);
                GetComponent<Renderer>().material.SetTexture("_SpecularColorMap", texture);
                emptyBookTitle.text = mediaFile.name;
            }
        }
        else
        {
            // No selected file: blank cover and no title.
            Texture2D texture = (Texture2D)emptyBookCoverGameObject.GetComponent<Renderer>().material.GetTexture("_BaseColorMap");
            GetComponent<Renderer>().material.SetTexture("_BaseColorMap", texture);
            GetComponent<Renderer>().material.SetTexture("_SpecularColorMap", texture);
            emptyBookTitle.text = "";
        }
    }

	public void SetBookMediaFile(MediaFile mediaFile)
	{
		this.mediaFile = mediaFile;
		SetBookCover();
	}

    public void SetVisibility(bool visible)
    {
        GetComponent<Renderer>().enabled = visible;
        // The collider follows the renderer, so an invisible book cannot be hovered or clicked.
        GetComponent<Collider>().enabled = visible;
    }

	public void OpenBookInPdfReader()
	{
		if (mediaFile != null && File.Exists(mediaFile.fileFullpath))
		{
			try
			{
				readPdfProcess = new Process();
				// On Unix the path goes to xdg-open as an argument quoted so spaces keep it whole;
				// elsewhere the PDF path itself is started and the system picks the reader.
				readPdfProcess.StartInfo.FileName = Environment.OSVersion.Platform == PlatformID.Unix ? "xdg-open" : mediaFile.fileFullpath;
				readPdfProcess.StartInfo.Arguments = Environment.OSVersion.Platform == PlatformID.Unix ? "\"" + mediaFile.fileFullpath + "\"" : "";
				readPdfProcess.EnableRaisingEvents = true;
				readPdfProcess.Exited += new EventHandler(BookReadProcessExited);
				readPdfProcess.Start();
				// Set only after Start succeeds; a failure is just logged and leaves the book as
				// it was.
				processRunning = 1;
				Debug.Log("PDF-reader Started");
			}
			catch (Exception e)
			{
				Debug.Log("Error opening Book to PDF-reader: " + e);
			}
		}
	}

	void BookReadProcessExited(object sender, System.EventArgs e)
	{
		processRunning = 2;
		Debug.Log("PDF-reader closed");
	}

	private void PutBookBackToTableAfterProcessExit()
	{
		// Cleared first so the put-back fires once per reader exit; animState goes straight back
		// to DEFAULT.
		processRunning = 0;
		bookAnimator.SetTrigger("PUT_BACK_TO_TABLE");
		animState = BookAnimState.DEFAULT;
	}

	public bool IsBookPickedUp()
    {
        return animState == BookAnimState.PICKUP_DEFAULT || animState == BookAnimState.PICKUP_KEYBOARD_CLOSEUP;
    }

    public void SetBookState(BookAnimState newState)
    {
        // Leaving a keyboard-closeup pickup for the table restores the Reset view prompt.
        if (animState == BookAnimState.PICKUP_KEYBOARD_CLOSEUP && newState == BookAnimState.DEFAULT) {
            gameController.SetMouseRightClickText("Reset view");
        }
        animState = newState;
        if (newState == BookAnimState.PICKUP_DEFAULT || newState == BookAnimState.PICKUP_KEYBOARD_CLOSEUP)
        {
            gameController.SetMouseRightClickText("Put the book back on the table");
            SetSpotlightsOn(true);
        }
        else
        {
            SetSpotlightsOn(false);
        }
    }

    public void SetSpotlightsOn(bool enabled)
    {
        if (spotLight1)
            spotLight1.enabled = enabled;
        if (spotLight2)
            spotLight2.enabled = enabled;
    }

    public void Click()
    {
		meshHighlighter.EnableHighlight(false);
		// Clicks during an animator transition are ignored, though the highlight is still removed.
		if (bookAnimator.IsInTransition(0))
        {
            return;
        }
        // Click does not change animState itself; it only fires a trigger.
        switch (animState)
        {
            case BookAnimState.DEFAULT:
				// Only allow to pick up Book from table if you are NOT doing anything else at the same time
				// (inserting floppy disk, etc...)
				if (gameController.IsUINormalMode())
				{
                    bookAnimator.SetTrigger(BookAnimState.PICKUP_DEFAULT.ToString());
				} else if (gameController.cameraController.IsKeyboardView())
				{
                    // Outside normal UI mode the book can still be picked up from the keyboard
                    // view, using the close-up pickup; in any other view the click does nothing.
                    bookAnimator.SetTrigger(BookAnimState.PICKUP_KEYBOARD_CLOSEUP.ToString());
                }
                break;
            case BookAnimState.PICKUP_KEYBOARD_CLOSEUP:
            case BookAnimState.PICKUP_DEFAULT:
				// A held book, from either pickup, opens on the next click.
				bookAnimator.SetTrigger(BookAnimState.OPEN.ToString());
				break;
            case BookAnimState.OPEN:
                return;
        }
    }

    public void PutBookBackToTable()
    {
		if (IsBookPickedUp())
        {
            bookAnimator.SetTrigger("PUT_BACK_TO_TABLE");
        }
        // In the keyboard view the Reset view prompt is set even if the book was not held.
        if (gameController.cameraController.IsKeyboardView())
        {
            gameController.SetMouseRightClickText("Reset view");
        }
    }

    public void PointerEnter()
    {
        // Hover feedback appears only when the book is held, the UI is in normal mode or the
        // camera is in the keyboard view.
        if (IsBookPickedUp() || gameController.IsUINormalMode() || gameController.cameraController.IsKeyboardView()) 
		{ 
			gameController.ActivateHandCursor();
			meshHighlighter.EnableHighlight(true);
			switch (animState)
			{
				case BookAnimState.DEFAULT:
					gameController.SetMouseLeftClickText("Pick up the Book");
					break;
				case BookAnimState.PICKUP_KEYBOARD_CLOSEUP:
				case BookAnimState.PICKUP_DEFAULT:
					gameController.SetMouseLeftClickText("Open book into your default PDF-reader");
					break;
				case BookAnimState.OPEN:
					break;
			}
        }
    }

    public void PointerExit()
    {
		// The highlight is always removed, while cursor and prompt are reset only under the same
		// condition PointerEnter used.
		meshHighlighter.EnableHighlight(false);
		if (IsBookPickedUp() || gameController.IsUINormalMode() || gameController.cameraController.IsKeyboardView())
		{
			gameController.ActivateDefaultCursor();
			switch (animState)
			{
				case BookAnimState.DEFAULT:
					gameController.EraseMouseLeftClickText("Pick up the Book");
					break;
				case BookAnimState.PICKUP_KEYBOARD_CLOSEUP:
				case BookAnimState.PICKUP_DEFAULT:
					gameController.EraseMouseLeftClickText("Open book into your default PDF-reader");
					break;
				case BookAnimState.OPEN:
					break;
			}
		}
    }
}
