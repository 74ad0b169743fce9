/*
 * Controls one joystick's cable plug. The integer state (0 unplugged, 1 in port 1, 2 in port 2)
 * decides which Animator trigger a port request fires. Selection and hover update the mesh and
 * cable highlight, the cursor and the hint texts through GameController, while
 * ControlPortController reports which port the joystick is connected to and performs detaching.
 * Start caches the collider and adds an AudioSource, so the other methods need it to have run.
 */
using SplineMesh;
using UnityEngine;

public class JoystickPlugController : MonoBehaviour
{
    public Animator joystickPlugAnim;
    public AudioClip attachPlugSound;
    public AudioClip detachPlugSound;
    public int joyNumber;
    public bool hover;
    public SplineMeshTiling cable;
    public Material cableMaterial;
    public Material cableHighlightMaterial;
    [SerializeField] private MeshHighlighter meshHighlighter;

    public bool selected;

    private GameController gameController;
    private JoystickActivationController joystickActivationController;
    private ControlPortController controlPortController;

    private AudioSource audioSource;

    private BoxCollider collider;

    public int state;

    // Start is called before the first frame update
    private void Start()
    {
        state = 0;
        hover = false;
        selected = false;

        collider = GetComponent<BoxCollider>();

        gameController = FindObjectOfType<GameController>();
        joystickActivationController = FindObjectOfType<JoystickActivationController>();
        controlPortController = FindObjectOfType<ControlPortController>();
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
    }

    public void SetColliderEnabled(bool enabled)
    {
        collider.enabled = enabled;
    }

    public void StartDefaultAttachToPort(int port)
    {
        if (port == 1)
        {
            // Puts the animator straight into the attached state at startup, where AttachToPort
            // plays the plugging-in animation; ports other than 1 and 2 change nothing.
            joystickPlugAnim.SetTrigger("AttachedToPort1");
            state = 1;
        }
        else if (port == 2)
        {
            joystickPlugAnim.SetTrigger("AttachedToPort2");
            state = 2;
        }
    }

    public void AttachToPort(int port)
    {
        switch (port)
        {
            case 1:
                // Attaching to the port the plug already occupies fires no trigger; coming from
                // the other port plays a switch animation instead.
                if (state == 0)
                {
                    joystickPlugAnim.SetTrigger("AttachToPort1");
                    state = 1;
                }
                else if (state == 2)
                {
                    joystickPlugAnim.SetTrigger("SwitchFrom2to1");
                    state = 1;
                }
                break;
            case 2:
                if (state == 0)
                {
                    joystickPlugAnim.SetTrigger("AttachToPort2");
                    state = 2;
                }
                else if (state == 1)
                {
                    joystickPlugAnim.SetTrigger("SwitchFrom1to2");
                    state = 2;
                }
                break;
        }
    }

    public void DetachFromPort(int port)
    {
        switch (port)
        {
            case 1:
                // State returns to 0 whichever of the two ports is named; other port numbers are
                // ignored.
                joystickPlugAnim.SetTrigger("DetachFromPort1");
                state = 0;
                break;
            case 2:
                joystickPlugAnim.SetTrigger("DetachFromPort2");
                state = 0;
                break;
        }
    }

    public void PlayPlugAttachSound()
    {
        audioSource.PlayOneShot(attachPlugSound);
    }

    public void PlayPlugDetachSound()
    {
        audioSource.PlayOneShot(detachPlugSound);
    }

    public void SetSelected(bool selected)
    {
        // True only when the plug was already selected and is selected again. A first click goes
        // from false to true and shows the detach hint if attached; a second click goes from true
        // to true and detaches the plug.
        bool wasSelected = this.selected && selected;
        this.selected = selected;

        SetHighlight(selected);

        // IsSelectedAndAttached is checked before DetachJoystick, while the plug still reports a
        // port.
        if (wasSelected && IsSelectedAndAttached())
        {
            controlPortController.DetachJoystick(joyNumber);
            gameController.SetMouseLeftClickText("Select Joystick " + joyNumber);
            gameController.SetInfoText("Joystick " + joyNumber + " detached");
        }
        else
        {
            if (IsSelectedAndAttached())
            {
                gameController.SetMouseLeftClickText("Detach Joystick " + joyNumber + " from Control Port " + controlPortController.GetJoyNumberConnectionPort(joyNumber));
            }
            if (selected)
            {
                gameController.SetInfoText("Joystick " + joyNumber + " selected");
            }
        }
    }

    private void SetHighlight(bool highlightOn)
    {
        if (meshHighlighter) {
            meshHighlighter.EnableHighlight(highlightOn);
        }

        if (cable)
        {
            cable.material = highlightOn? cableHighlightMaterial : cableMaterial;
            cable.forcedUpdateInPlayMode = true;
        }
    }

    private bool IsSelectedAndAttached()
    {
        // A connection port above 0 counts as attached.
        return (selected && controlPortController.GetJoyNumberConnectionPort(joyNumber) > 0);
    }

    public void PointerEnter()
    {
        hover = true;
        // hover is recorded even in normal UI mode, where no highlight or hint is shown.
        if (gameController.IsUINormalMode())
            return;

        if (IsSelectedAndAttached())
        {
            gameController.SetMouseLeftClickText("Detach Joystick " + joyNumber + " from Control Port " + controlPortController.GetJoyNumberConnectionPort(joyNumber));
        }
        else
        {
            gameController.SetMouseLeftClickText("Select Joystick " + joyNumber);
        }

        SetHighlight(true);
        gameController.ActivateHandCursor();
    }

    public void PointerExit()
    {
        hover = false;

        if (gameController.IsUINormalMode())
            return;

        // Both port variants are erased because the detach hint may have been set with either port
        // number.
        gameController.EraseMouseLeftClickText("Detach Joystick " + joyNumber + " from Control Port 1");
        gameController.EraseMouseLeftClickText("Detach Joystick " + joyNumber + " from Control Port 2");
        gameController.EraseMouseLeftClickText("Select Joystick " + joyNumber);

        if (!this.selected)
        {
            SetHighlight(false);
        }

        gameController.ActivateDefaultCursor();
    }
}
