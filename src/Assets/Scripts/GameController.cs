/*
 * Acts as the scene's central hub: Start looks up most of the other controllers, and the Focus and
 * Zoom methods pass camera requests to the camera controller, then hide the GUI buttons and
 * refresh the footer hints. IsUINormalMode combines the camera view with the held-item, menu and
 * book states of several controllers to decide which focus changes are allowed. Each frame a right
 * click returns the camera to the default view and puts held items back on the table. The class
 * also keeps an ordered list of startup post-actions and runs the emulator power-on and shutdown
 * hooks.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;



public class GameController : MonoBehaviour {

    /// <summary>
    /// Records which cursor texture is showing; each Activate*Cursor method sets currentCursor to
    /// match.
    /// </summary>
    public enum CURSOR {
        DEFAULT, HAND, ZOOM, ARROW_LEFT, ARROW_RIGHT
    }

    public Properties props;
    public MachineState machineState;
    public ViceProcess vice;
    public Monitor monitor;
    public ComputerPower computerPower;
    public CameraController cameraController;
    public ViceMonitorClient viceMonitorClient;
    public FloppyController floppyController;
    public TapeController tapeController;
    public FloppySelectionController floppySelectionController;
    public NewFloppyController newFloppyController;
    public AudioController audioController;
    public MouseInputController mouseInputController;
    public TapeDrivePlayController tapeDrivePlayController;
    public C64KeyboardController c64KeyboardController;
    public SideMenuMainController sideMenuMainController;
    public FooterSpinner footerSpinner;
    public FooterLogger footerLogger;
    CassetteTapeController cassetteTapeController;
    CartridgeController cartridgeController;
    BookController bookController;
    MonitorController monitorController;
    GuiController guiController;
    ExactInputSender exactInputSender;

    /// <summary>
    /// Created in Awake, which runs before any Start, so registrations made from other components'
    /// Start find the list ready; list order is run order.
    /// </summary>
    List<IMachineStartupPostAction> machineStartupPostActions;

    public Texture2D cursorHandTexture;
    public Texture2D cursorZoomTexture;
    public Texture2D cursorArrowLeftTexture;
    public Texture2D cursorArrowRightTexture;

    public CURSOR currentCursor;

    void Awake() {
        machineStartupPostActions = new List<IMachineStartupPostAction>();
        Debug.Log("Screen info: " + Screen.currentResolution.ToString());
        Debug.Log("vSyncCount: " + QualitySettings.vSyncCount.ToString());
        Debug.Log("Application targetFrameRate: " + Application.targetFrameRate.ToString());
    }

    /// <summary>
    /// FindObjectOfType overwrites these public fields, so inspector values for these types are
    /// replaced, and a type missing from the scene leaves null. The fields not looked up here
    /// (props, machineState, vice, cameraController, viceMonitorClient and the floppy and tape
    /// controllers) must be assigned in the inspector.
    /// </summary>
    void Start() {
        currentCursor = CURSOR.DEFAULT;
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        footerSpinner = FindObjectOfType<FooterSpinner>();
        footerLogger = FindObjectOfType<FooterLogger>();        
        c64KeyboardController = FindObjectOfType<C64KeyboardController>();
        computerPower = FindObjectOfType<ComputerPower>();
        audioController = FindObjectOfType<AudioController>();
        cassetteTapeController = FindObjectOfType<CassetteTapeController>();
        cartridgeController = FindObjectOfType<CartridgeController>();
        newFloppyController = FindObjectOfType<NewFloppyController>();
        bookController = FindObjectOfType<BookController>();
        mouseInputController = FindObjectOfType<MouseInputController>();
        monitorController = FindObjectOfType<MonitorController>();
        guiController = FindObjectOfType<GuiController>();
        exactInputSender = FindObjectOfType<ExactInputSender>();
        monitor = FindObjectOfType<Monitor>();
        tapeDrivePlayController = FindObjectOfType<TapeDrivePlayController>();
    }

    void Update() {
        CheckUserMouseClicks();
    }

    public void DefaultCameraView() {
        DefaultCameraView(false);
    }

    /// <summary>
    /// With forced false, an open disk in the drive blocks the return. In keyboard view, cassette
    /// state 1 or a book keyboard close-up also blocks it, even when forced.
    /// </summary>
    public void DefaultCameraView(bool forced) {
        if (!forced && newFloppyController && newFloppyController.state == NewFloppyController.STATE_IN_DRIVE_OPEN) {
            return;
        }
        if (cameraController.IsKeyboardView()) {
            if (cassetteTapeController && cassetteTapeController.state == 1) {
                return;
            }
            if (bookController && bookController.animState == BookController.BookAnimState.PICKUP_KEYBOARD_CLOSEUP) {
                return;
            }
        }
        // The look-at-keyboard collider is always switched off, then on again only when
        // props.IsMachinePet2001_8() holds.
        c64KeyboardController.EnableLookAtKeyboardCollider(false);
        if (props.IsMachinePet2001_8()) {
            c64KeyboardController.EnableLookAtKeyboardCollider(true);
        }
        if (cameraController.IsCameraState(CameraState.keyboardZoom)) {
            c64KeyboardController.SetKeyGraphKeysActive(false);
        }
        cameraController.DefaultCameraView();
        // The footer is refreshed after the camera moves so its click hints describe the new view.
        footerLogger.HandleStateChange();
    }

    /// <summary>
    /// Shows the GUI buttons again, which every Focus method hides.
    /// </summary>
    public void ReturnToDefaultViewPostActions() {
        guiController.SetGuiButtonsVisibility(true);
    }

    public void FocusMonitor() {
        // Allowed from the normal default UI, and also from the monitor or keyboard views and
        // their zoomed states, so the user can step between them.
        if (IsUINormalMode() ||
            cameraController.IsMonitorView() ||
            cameraController.IsCameraState(CameraState.monitorZoom) ||
            cameraController.IsKeyboardView() ||
            cameraController.IsCameraState(CameraState.keyboardZoom)) {
            cameraController.FocusMonitor();
            monitorController.FocusMonitorStateActions();
            c64KeyboardController.UpdateMonitorViewActions();
            guiController.SetGuiButtonsVisibility(false);
            footerLogger.HandleStateChange();
        }
    }

    public void FocusKeyboard() {
        FocusKeyboard(true);
    }

    public void FocusKeyboard(bool zoomIn) {
        if (IsUINormalMode() ||
            cameraController.IsCameraState(CameraState.keyboard) ||
            cameraController.IsCameraState(CameraState.keyboardZoom) ||
            cameraController.IsMonitorView() ||
            (cameraController.IsCassetteView() && props.IsMachinePet2001_8())) {
            // The side effects run only when the camera controller accepts the move.
            if (cameraController.FocusKeyboard(zoomIn)) {
                if (c64KeyboardController) {
                    c64KeyboardController.FocusKeyboardActions();
                }
                guiController.SetGuiButtonsVisibility(false);
                footerLogger.HandleStateChange();
            }
        }
    }

    public void FocusKeyboardRightSide() {
        if (IsUINormalMode()) {
            cameraController.FocusKeyboardRightSide();
            guiController.SetGuiButtonsVisibility(false);
            footerLogger.HandleStateChange();
        }
    }

    /// <summary>
    /// Unlike FocusKeyboardRightSide, this has no IsUINormalMode check, so it works from any view;
    /// FocusRearLeftSide and FocusCassettePlayer behave the same way.
    /// </summary>
    public void FocusKeyboardLeftSide() {
        cameraController.FocusKeyboardLeftSide();
        guiController.SetGuiButtonsVisibility(false);
        footerLogger.HandleStateChange();
    }

    public void FocusComputerBackSide() {
        if (IsUINormalMode()) {
            cameraController.FocusComputerBackSide();
            guiController.SetGuiButtonsVisibility(false);
            footerLogger.HandleStateChange();
        }
    }

    public void FocusRearLeftSide() {
        cameraController.FocusRearLeftSide();
        guiController.SetGuiButtonsVisibility(false);
        footerLogger.HandleStateChange();
    }

    public void FocusCassettePlayer() {
        cameraController.FocusCassetteUnit();
        guiController.SetGuiButtonsVisibility(false);
        footerLogger.HandleStateChange();
    }

    public void FocusFloppyDrive() {
        if (IsUINormalMode()) {
            cameraController.FocusDiskDrive();
            guiController.SetGuiButtonsVisibility(false);
            footerLogger.HandleStateChange();
        }
    }

    public void FocusJoystick1() {
        if (IsUINormalMode()) {
            cameraController.FocusJoystick1();
            guiController.SetGuiButtonsVisibility(false);
            footerLogger.HandleStateChange();
        }
    }

    public void ZoomIn() {
        if (!cameraController.IsMonitorView() && cameraController.IsKeyboardView()) {
            // Chooses the target from the footer's left-click hint, so the string must match what
            // FooterLogger writes exactly. For example, "Look at monitor" goes to the monitor and
            // any other text goes to the keyboard.
            if (footerLogger.mouseLeftClickText.text == "Look at monitor") {
                FocusMonitor();
            } else {
                FocusKeyboard();
            }
        }
    }

    public void ZoomOut() {
        // The first matching case wins. Keyboard zoom steps back to the unzoomed keyboard, monitor
        // zoom steps back to the monitor view, and any other non-default view goes to the default
        // view with forced set, which skips the open-drive check.
        if (cameraController.IsCameraState(CameraState.keyboardZoom)) {
            FocusKeyboard(false);
            c64KeyboardController.SetKeyGraphKeysActive(false);
        } else if (props.IsMachinePet2001_8() && cameraController.IsCassetteView()) {
            FocusKeyboard(false);
            c64KeyboardController.SetKeyGraphKeysActive(false);
        } else if (cameraController.IsCameraState(CameraState.monitorZoom)) {
            FocusMonitor();
        } else if (cameraController.IsMonitorView() && footerLogger.mouseLeftClickText.text == "Look at keyboard") {
            FocusKeyboard();
        } else if (!cameraController.IsDefaultView()) {
            DefaultCameraView(true);
        }
    }

    public void ActivateZoomCursor() {
        // The hotspot is the pixel offset from the texture's top-left corner that acts as the
        // click point.
        Cursor.SetCursor(cursorZoomTexture, new Vector2(16, 16), CursorMode.Auto);
        currentCursor = CURSOR.ZOOM;
    }

    public void ActivateHandCursor() {
        Cursor.SetCursor(cursorHandTexture, new Vector2(12, 8), CursorMode.Auto);
        currentCursor = CURSOR.HAND;
    }

    public void ActivateArrowLeftCursor() {
        Cursor.SetCursor(cursorArrowLeftTexture, new Vector2(6, 16), CursorMode.Auto);
        currentCursor = CURSOR.ARROW_LEFT;
    }

    public void ActivateArrowRightCursor() {
        Cursor.SetCursor(cursorArrowRightTexture, new Vector2(6, 16), CursorMode.Auto);
        currentCursor = CURSOR.ARROW_RIGHT;
    }

    public void ActivateDefaultCursor() {
        // A null texture restores the system cursor.
        Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
        currentCursor = CURSOR.DEFAULT;
    }

    /// <summary>
    /// These pass-throughs let other components reach the footer through this controller.
    /// </summary>
    public void SetInfoText(string text) {
        footerLogger.SetInfoText(text);
    }

    public void EraseInfoText(string text) {
        footerLogger.EraseInfoText(text);
    }

    public void SetMouseLeftClickText(string text) {
        footerLogger.SetMouseLeftClickText(text);
    }

    public void SetMouseScrollText(string text) {
        footerLogger.SetMouseScrollText(text);
    }

    public void SetMouseRightClickText(string text) {
        footerLogger.SetMouseRightClickText(text);
    }

    public void EraseMouseLeftClickText(string text) {
        footerLogger.EraseMouseLeftClickText(text);
    }

    public void EraseMouseRightClickText(string text) {
        footerLogger.EraseMouseRightClickText(text);
    }

    public void EraseMouseScrollText(string text) {
        footerLogger.EraseMouseScrollText(text);
    }

    public bool IsUINormalMode() {
        // Starts true only in the default view, and any blocking state turns it false. For
        // example, in the default view with a side menu open, the result is false.
        bool normal = cameraController.IsDefaultView();
        if (newFloppyController && newFloppyController.state == NewFloppyController.STATE_IN_HAND) {
            normal = false;
        }
        if (cassetteTapeController && cassetteTapeController.state == 1){
            normal = false;
        }
        if (sideMenuMainController.IsSomeMenuActive()) {
            normal = false;
        }
        if (bookController && bookController.IsBookPickedUp()) {
            normal = false;
        }
        if (cartridgeController && cartridgeController.state == 1) {
            normal = false;
        }
        return normal;
    }

    public void RunStartupPostActions() {
        // Iterates over a copy, so an action can add or remove list entries while the loop runs
        // without the enumerator throwing.
        foreach (IMachineStartupPostAction action in new List<IMachineStartupPostAction>(machineStartupPostActions)) {
            action.RunStartupPostAction();
        }
    }

    public void AddOrReplaceStartupPostAction(IMachineStartupPostAction action) {
        // Removing before adding moves an existing entry to the end, so each action appears once
        // and a re-registered one runs last.
        machineStartupPostActions.Remove(action);
        machineStartupPostActions.Add(action);
        foreach (IMachineStartupPostAction pa in machineStartupPostActions) {
            Debug.Log("action in list : " + pa.ToString());
        }
    }

    public void RemoveStartupPostAction(IMachineStartupPostAction action) {
        machineStartupPostActions.Remove(action);
    }

    public void EmulatorPowerOnPreActions() {
        viceMonitorClient.InitMonitorClient();
        // Clears the flag that SetConnectedController checks before it unlinks joysticks while
        // powered on.
        machineState.gameControllerRebootRequirement = false;
        SetInfoText("");
    }

    public void EmulatorPreShutdownActions() {
        SetInfoText("");
        // All three tape sound loops and playback are stopped so no tape audio continues after
        // shutdown.
        audioController.PlayTapeDrivePlaySoundLoop(false);
        audioController.PlayTapeDriveFfwdSoundLoop(false);
        audioController.PlayTapeDriveRewSoundLoop(false);
        tapeDrivePlayController.Stop();
        // Calls UpdateOnPowerOn on the IUpdateOnPowerOn component of every object tagged
        // "UpdateOnPowerOn".
        GameObject.FindGameObjectsWithTag("UpdateOnPowerOn").ToList().ForEach(x => x.GetComponent<IUpdateOnPowerOn>().UpdateOnPowerOn());
    }

    public void EmulatorShutdownActions() {
        exactInputSender.ResetSharedMemory();
        monitor.ClearSharedCanvasAndResetScreen(false);
    }

    void CheckUserMouseClicks() {
        if (Mouse.current.rightButton.wasPressedThisFrame) {
            // A right click first cancels any running camera animation flag.
            cameraController.animRunning = false;
            if (IsNotDefaultCameraViewPreventingSubState()) {
                DefaultCameraView(true);
                if (tapeController) {
                    // Turns the tape collider back on so the tape can be clicked again on the
                    // table.
                    tapeController.GetComponent<BoxCollider>().enabled = true;
                }
                if (newFloppyController && newFloppyController.state == NewFloppyController.STATE_IN_HAND) {
                    newFloppyController.PutDiskBackToTable();
                }
                if (cassetteTapeController) {
                    cassetteTapeController.PutTapeBackToTable();
                }
                if (cartridgeController) {
                    cartridgeController.PutCartBackToTable();
                }
                if (bookController) {
                    bookController.PutBookBackToTable();
                }
            } else if (newFloppyController && newFloppyController.IsReInsertCase()) {
                newFloppyController.ReInsert();
            }
        }
    }

    bool IsNotDefaultCameraViewPreventingSubState() {
        // Returns false only for this exact footer hint, which sends the right click to the
        // reinsert branch.
        if (footerLogger.mouseRightClickText.text == "Insert disk back into drive") {
            return false;
        }
        return true;
    }

}
