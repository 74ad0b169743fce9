/*
 * Drives a virtual joystick model from two inputs: a DirectInput device polled every frame, and
 * action-map events accepted only when their map matches the connected controller. Both paths tilt
 * the stick, animate the fire buttons and play sounds on changes tracked in horizontalOld,
 * verticalOld and the button flags. Pointer and scroll handlers highlight the model. They either
 * ask GameController to focus the camera on it or, outside normal UI mode, select this joystick
 * and deselect its partner through JoystickActivationController. Polling does nothing until
 * UpdateDxDevice has set a device.
 */
using SharpDX.DirectInput;
using System.Collections.Generic;
using UnityEngine;

public class JoystickController : MonoBehaviour
{
    public JoystickPlugController joystickPlugController;
    public Animator joystickAnim;
    public Animator joystickLeftButtonAnim;
    public Animator joystickRightButtonAnim;
    public Transform stick;
    /// <summary>
    /// This joystick's own number, compared with 1 and 2 when selecting so the other joystick can
    /// be deselected.
    /// </summary>
    public int joyNumber;
    public int connectedJoyNumber;
    /// <summary>
    /// A 1-based index into the attached DirectInput game controllers; 0 means no device.
    /// </summary>
    public int connectedControllerIndex;
    /// <summary>
    /// Looked up in inputActionMaps to decide which action map's events this joystick reacts to.
    /// </summary>
    public string connectedControllerName;

    private GameController gameController;
    private AudioController audioController;
    private JoystickActivationController joystickActivationController;
    [SerializeField]
    private MeshHighlighter meshHighlighter;

    private Joystick joystickDxDevice;

    public static string INPUT_ACTION_MAP_USB_GAMEPAD = "USB Gamepad";
    public static string INPUT_ACTION_MAP_HID_JOYSTICK = "HID_JOYSTICK";
    public static string INPUT_ACTION_MAP_X_INPUT_GAMEPAD = "Gamepad";

    /// <summary>
    /// Maps a device name to the action map name that Move and the button handlers expect; for a
    /// name not listed the lookup yields null, and every non-null map is then ignored.
    /// </summary>
    private Dictionary<string, string> inputActionMaps = new Dictionary<string, string>
    {
        { JoystickDevice.COMPETITION_PRO, INPUT_ACTION_MAP_HID_JOYSTICK },
        { JoystickDevice.USB_GAMEPAD, INPUT_ACTION_MAP_USB_GAMEPAD },
        { JoystickDevice.X_INPUT_GAMEPAD, INPUT_ACTION_MAP_X_INPUT_GAMEPAD }
    };

    public float smooth = 0.6f;
    /// <summary>
    /// Degrees of tilt applied to the stick on each deflected axis.
    /// </summary>
    public float tiltAngle = 4f;

    private KeyboardInputControls inputActions;
    /// <summary>
    /// Previous axis values, compared with new ones so sounds play only when an axis leaves or
    /// returns to centre.
    /// </summary>
    private float horizontalOld;
    private float verticalOld;
    /// <summary>
    /// Button flags, so polling fires each down and up handler once per press rather than every
    /// frame.
    /// </summary>
    private bool leftButtonDown;
    private bool rightButtonDown;

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    private void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        audioController = FindObjectOfType<AudioController>();
        joystickActivationController = FindObjectOfType<JoystickActivationController>();
        horizontalOld = 0f;
        verticalOld = 0f;
        leftButtonDown = false;
        rightButtonDown = false;
    }

    void Update()
    {
        ReadJoystickDxDevice();
    }

    public void UpdateDxDevice()
    {
        // Index 0 clears the device, which makes ReadJoystickDxDevice return at once.
        if (connectedControllerIndex == 0)
        {
            joystickDxDevice = null;
            return;
        }

        DirectInput directInput = new DirectInput();
        // Devices are enumerated again on each call; index 3 picks the third attached game
        // controller, array element 2.
        DeviceInstance deviceInstance = directInput.GetDevices(SharpDX.DirectInput.DeviceClass.GameControl, SharpDX.DirectInput.DeviceEnumerationFlags.AttachedOnly)[connectedControllerIndex - 1];

        joystickDxDevice = new Joystick(directInput, deviceInstance.InstanceGuid);
        Debug.Log("DxDevice is " + joystickDxDevice.Information.InstanceName);
    }

    public void ReadJoystickDxDevice()
    {

        if (joystickDxDevice == null)
            return;
 
        // The device is acquired every frame before its state is read.
        joystickDxDevice.Acquire();
        int threshold = 5000; // Deadzone
        // Axes are read against a centre of 32767 with a dead zone of 5000, so values from 27767
        // to 37767 read as 0. For example, X = 20000 gives -1 and X = 40000 gives 1.
        int joyCenter = 32767;
        int joyMin = joyCenter - threshold;
        int joyMax = joyCenter + threshold;

        // Buttons 0 and 2 both act as the left fire button, and buttons 1 and 3 act as the right
        // one.
        bool button2 = joystickDxDevice.GetCurrentState().Buttons[0];
        bool button3 = joystickDxDevice.GetCurrentState().Buttons[1];
        bool button5 = joystickDxDevice.GetCurrentState().Buttons[2];
        bool button4 = joystickDxDevice.GetCurrentState().Buttons[3];
        int leftStickX = joystickDxDevice.GetCurrentState().X;
        int leftStickY = joystickDxDevice.GetCurrentState().Y;

        float horizontal = leftStickX < joyMin ? -1 : leftStickX > joyMax ? 1 : 0;
        float vertical = leftStickY < joyMin ? -1 : leftStickY > joyMax ? 1 : 0;

        Move2(horizontal, vertical);

        if ((button2 || button5) && !leftButtonDown)
            LeftButtonDown2();
        // With no right-button animator the right button also drives the left one, so releasing
        // the left inputs does not release it while the right input is still held.
        if (!button2 && !button5 && leftButtonDown && !(rightButtonDown && !joystickRightButtonAnim))
            LeftButtonUp2();

        if ((button3 || button4) && !rightButtonDown)
            RightButtonDown2();
        if (!button3 && !button4 && rightButtonDown)
            RightButtonUp2();
    }

    public void Move2(float horizontal, float vertical) {
        // Full left (-1) with tiltAngle 4 gives a Y rotation of 4 degrees and full right gives -4;
        // vertical deflection tilts around X by plus or minus 4.
        float targetTiltXAngle = horizontal == 0 ? 0 : -horizontal * tiltAngle;

        Quaternion target = Quaternion.Euler(vertical == 0 ? 0 : vertical * tiltAngle, targetTiltXAngle, stick.localRotation.z);
        stick.localRotation = target;

        // Sounds must play before horizontalOld and verticalOld are overwritten, since they
        // compare against the old values.
        PlayHorizontalMovementSounds(horizontal);
        PlayVerticalMovementSounds(vertical);

        horizontalOld = horizontal;
        verticalOld = vertical;
    }

    public void LeftButtonDown2() {
        leftButtonDown = true;
        joystickLeftButtonAnim.SetBool("ButtonDown", leftButtonDown);
        audioController.PlayJoystickLeftFireSound(true);
    }

    public void LeftButtonUp2() {
        leftButtonDown = false;
        joystickLeftButtonAnim.SetBool("ButtonDown", leftButtonDown);
        audioController.PlayJoystickLeftFireSound(false);
    }

    public void RightButtonDown2() {
        // With no right-button animator the right button is shown and heard as the left one.
        // rightButtonDown is still set so that polling can later send the matching release.
        if (!joystickRightButtonAnim)
        {
            LeftButtonDown2();
            rightButtonDown = true;
            return;
        }
        rightButtonDown = true;
        joystickRightButtonAnim.SetBool("ButtonDown", rightButtonDown);
        audioController.PlayJoystickRightFireSound(true);
    }

    public void RightButtonUp2() {
        if (!joystickRightButtonAnim)
        {
            LeftButtonUp2();
            rightButtonDown = false;
            return;
        }
        rightButtonDown = false;
        joystickRightButtonAnim.SetBool("ButtonDown", rightButtonDown);
        audioController.PlayJoystickRightFireSound(false);
    }

    public void Move(string inputActionMap, float horizontal, float vertical)
    {
        // Events from any action map other than the connected controller's are ignored, so two
        // joysticks can listen to the same input events.
        inputActionMaps.TryGetValue(connectedControllerName,out string connectedControllerInputActionMap);
        if (inputActionMap != connectedControllerInputActionMap)
            return;

        float targetTiltXAngle = horizontal == 0 ? 0 : -horizontal * tiltAngle;

        Quaternion target = Quaternion.Euler(vertical == 0 ? 0 : vertical * tiltAngle, targetTiltXAngle, stick.localRotation.z);
        stick.localRotation = target;

        PlayHorizontalMovementSounds(horizontal);
        PlayVerticalMovementSounds(vertical);

        horizontalOld = horizontal;
        verticalOld = vertical;
    }

    public void PlayHorizontalMovementSounds(float horizontal)
    {
        // Only changes to or from centre trigger sounds; a jump straight from -1 to 1 plays
        // neither a stop nor a start.
        if (horizontal < 0 && horizontalOld == 0)
        {
            audioController.PlayJoystickLeftSound(true);
        }
        if (horizontal == 0 && horizontalOld < 0)
        {
            audioController.PlayJoystickLeftSound(false);
        }
        if (horizontal > 0 && horizontalOld == 0)
        {
            audioController.PlayJoystickRightSound(true);
        }
        if (horizontal == 0 && horizontalOld > 0)
        {
            audioController.PlayJoystickRightSound(false);
        }
    }

    public void PlayVerticalMovementSounds(float vertical)
    {
        // Negative vertical values start the forward sound and positive ones start the backward
        // sound.
        if (vertical < 0 && verticalOld == 0)
        {
            audioController.PlayJoystickForwardSound(true);
        }
        if (vertical == 0 && verticalOld < 0)
        {
            audioController.PlayJoystickForwardSound(false);
        }
        if (vertical > 0 && verticalOld == 0)
        {
            audioController.PlayJoystickBackwardSound(true);
        }
        if (vertical == 0 && verticalOld > 0)
        {
            audioController.PlayJoystickBackwardSound(false);
        }
    }

    public void LeftButtonDown(string inputActionMap)
    {
        inputActionMaps.TryGetValue(connectedControllerName, out string connectedControllerInputActionMap);
        if (inputActionMap != connectedControllerInputActionMap)
            return;

        leftButtonDown = true;
        joystickLeftButtonAnim.SetBool("ButtonDown", leftButtonDown);
        audioController.PlayJoystickLeftFireSound(true);
    }

    public void LeftButtonUp(string inputActionMap)
    {
        inputActionMaps.TryGetValue(connectedControllerName, out string connectedControllerInputActionMap);
        if (inputActionMap != connectedControllerInputActionMap)
            return;

        leftButtonDown = false;
        joystickLeftButtonAnim.SetBool("ButtonDown", leftButtonDown);
        audioController.PlayJoystickLeftFireSound(false);
    }

    public void RightButtonDown(string inputActionMap)
    {
        inputActionMaps.TryGetValue(connectedControllerName, out string connectedControllerInputActionMap);
        if (inputActionMap != connectedControllerInputActionMap)
            return;

        // In this fallback rightButtonDown is left unchanged and only the left button state is
        // set.
        if (!joystickRightButtonAnim)
        {
            LeftButtonDown(inputActionMap);
            return;
        }
        rightButtonDown = true;
        joystickRightButtonAnim.SetBool("ButtonDown", rightButtonDown);
        audioController.PlayJoystickRightFireSound(true);
    }

    public void RightButtonUp(string inputActionMap)
    {
        inputActionMaps.TryGetValue(connectedControllerName, out string connectedControllerInputActionMap);
        if (inputActionMap != connectedControllerInputActionMap)
            return;

        if (!joystickRightButtonAnim)
        {
            LeftButtonUp(inputActionMap);
            return;
        }
        rightButtonDown = false;
        joystickRightButtonAnim.SetBool("ButtonDown", rightButtonDown);
        audioController.PlayJoystickRightFireSound(false);
    }

    public void FocusJoystick1()
    {
        // In normal UI mode the click moves the camera to the joystick; otherwise it selects this
        // joystick for plugging.
        if (gameController.IsUINormalMode())
            gameController.FocusJoystick1();
        else
            SelectJoystick();
    }

    public void SelectJoystick()
    {
        if (gameController.IsUINormalMode())
            return;

        // Selecting one joystick deselects the other. A joyNumber other than 1 or 2 deselects
        // neither but is still recorded as the selected number.
        joystickPlugController.SetSelected(true);
        if (joyNumber == 1)
        {
            joystickActivationController.joystickController2.joystickPlugController.SetSelected(false);
        }
        else if (joyNumber == 2)
        {
            joystickActivationController.joystickController1.joystickPlugController.SetSelected(false);
        }

        joystickActivationController.selectedJoystickNumber = joyNumber;
    }

    public void PointerEnter()
    {
        // When the plug is already hovered, its own pointer handling applies and this handler does
        // nothing.
        if (joystickPlugController.hover)
            return;

        // From the default view, hovering offers a zoom onto the joystick. Once the camera is on
        // joystick1, the plug takes the hover and a hand cursor is shown.
        if (gameController.cameraController.IsDefaultView())
        {
            if (joystickAnim)
                joystickAnim.SetBool("Hover", true);
            meshHighlighter.EnableHighlight(true);
            gameController.ActivateZoomCursor();
            gameController.SetMouseLeftClickText("Look at Joystick");
            gameController.SetMouseScrollText("Zoom in");
        }
        else if (gameController.cameraController.IsCameraState(CameraState.joystick1))
        {
            joystickPlugController.PointerEnter();
            meshHighlighter.EnableHighlight(true);
            gameController.ActivateHandCursor();
            gameController.SetMouseScrollText("Zoom out");
        }

    }

    public void PointerExit()
    {
        joystickPlugController.PointerExit();
        if (joystickAnim)
            joystickAnim.SetBool("Hover", false);
        // A selected plug keeps its highlight after the pointer leaves.
        if (!joystickPlugController.selected)
        {
            meshHighlighter.EnableHighlight(false);
        }
        gameController.ActivateDefaultCursor();
        gameController.EraseMouseLeftClickText("Look at Joystick");
        gameController.EraseMouseScrollText("Zoom in");
    }

    public void ZoomIn()
    {
        if (!gameController.cameraController.IsCameraState(CameraState.joystick1))
            FocusJoystick1();
    }

    public void Scroll()
    {
        // Only scrolling up (positive y) zooms in; scrolling down is ignored here.
        if (gameController.mouseInputController.GetScrollDelta().y > 0)
            ZoomIn();
    }
}
