using System;
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

// Looking around: the camera views, the mouse wheel, the right click, the cursors, the hover hints, the blurred background.
// The camera's Animator keeps "CameraState"; the host plays the clip's end (its state and the SetAnimIsFinished event).
public class CameraTests : TestHost
{
    GameController gc;
    CameraController camera;
    FooterLogger footer;

    void Load(string scene)
    {
        Host.LoadScene(scene);
        Host.RunFrames(2);
        gc = UnityEngine.Object.FindObjectOfType<GameController>();
        camera = gc.cameraController;
        footer = gc.footerLogger;
        Mouse.current.SetPosition(960, 540);
    }

    CameraState State => camera.GetCameraState();

    // The camera move ends: the Animator is in the new view's state and the clip's last event runs.
    void MoveEnds()
    {
        camera.mainCameraAnim.Play(State == CameraState.defaultView ? "MainCameraDefault" : State.ToString());
        camera.mainCamera.GetComponent<MainCameraController>().SetAnimIsFinished();
    }

    bool GuiShown => UnityEngine.Object.FindObjectOfType<GuiController>().GetComponentsInChildren<Activateable>(true).All(b => b.gameObject.activeSelf);

    void RightClick()
    {
        Mouse.current.PressButton(1);
        Host.Tick();
        Mouse.current.ReleaseButton(1);
    }

    [Fact]
    public void EachViewMovesTheCameraHidesTheGuiAndShowsItsHints()
    {
        Load("C64");
        Assert.True(GuiShown);
        var views = new (Action focus, CameraState state)[]
        {
            (gc.FocusMonitor, CameraState.monitor), (gc.FocusKeyboard, CameraState.keyboard),
            (gc.FocusKeyboardLeftSide, CameraState.keyboardLeft), (gc.FocusKeyboardRightSide, CameraState.keyboardRight),
            (gc.FocusComputerBackSide, CameraState.computerBack), (gc.FocusRearLeftSide, CameraState.machineRearLeft),
            (gc.FocusCassettePlayer, CameraState.cassetteUnit), (gc.FocusFloppyDrive, CameraState.diskDrive),
            (gc.FocusJoystick1, CameraState.joystick1),
        };
        foreach (var view in views)
        {
            view.focus();
            Assert.Equal(view.state, State);
            Assert.False(GuiShown);
            var hints = MouseTooltips.mouseTooltip["CameraState_" + view.state];
            Assert.Equal((hints.Item2, hints.Item3), (footer.mouseScrollText.text, footer.mouseRightClickText.text));
            Assert.True(footer.mouseRightClickIcon.activeSelf);
            MoveEnds();

            gc.DefaultCameraView();
            Assert.Equal(CameraState.defaultView, State);
            MoveEnds();
            Assert.True(GuiShown);
            Assert.Equal("", footer.mouseRightClickText.text);
        }
    }

    [Fact]
    public void TheCameraMovesOnlyWhereTheCodeAllowsIt()
    {
        Load("C64");
        // A move under way: the next waits for its end.
        gc.FocusMonitor();
        gc.FocusKeyboard();
        Assert.Equal(CameraState.monitor, State);
        MoveEnds();
        gc.FocusKeyboard();
        Assert.Equal(CameraState.keyboardZoom, State);
        MoveEnds();
        // The side views start only from the default view; the C64's cassette unit does not lead to the keyboard.
        gc.FocusFloppyDrive();
        gc.FocusComputerBackSide();
        Assert.Equal(CameraState.keyboardZoom, State);
        gc.DefaultCameraView();
        MoveEnds();
        gc.FocusCassettePlayer();
        gc.FocusKeyboard();
        Assert.Equal(CameraState.cassetteUnit, State);
        gc.DefaultCameraView();

        // An open menu or a disk in hand keeps the default view.
        var info = UnityEngine.Object.FindObjectOfType<Info>();
        info.TogglePanel();
        gc.FocusMonitor();
        gc.FocusJoystick1();
        Assert.Equal(CameraState.defaultView, State);
        info.TogglePanel();
        var floppy = UnityEngine.Object.FindObjectOfType<NewFloppyController>();
        floppy.SetDiskState(NewFloppyController.STATE_IN_HAND);
        gc.FocusKeyboard();
        Assert.Equal(CameraState.defaultView, State);

        // A disk left in the open drive keeps the drive view, unless forced.
        floppy.SetDiskState(NewFloppyController.STATE_AT_TABLE);
        gc.FocusFloppyDrive();
        floppy.SetDiskState(NewFloppyController.STATE_IN_DRIVE_OPEN);
        gc.DefaultCameraView();
        Assert.Equal(CameraState.diskDrive, State);
        gc.DefaultCameraView(true);
        Assert.Equal(CameraState.defaultView, State);
    }

    [Fact]
    public void ThePetsCassetteUnitLeadsToTheKeyboard()
    {
        Load("PET2001-8");
        gc.FocusCassettePlayer();
        gc.FocusKeyboard();
        Assert.Equal(CameraState.keyboardCloseZoom, State);
        MoveEnds();
        gc.DefaultCameraView();
        gc.FocusCassettePlayer();
        gc.ZoomOut();
        Assert.Equal(CameraState.keyboard, State);
    }

    [Fact]
    public void TheWheelZoomsInAsTheHintSaysAndOutStepByStep()
    {
        Load("C64");
        var keyGraphs = UnityEngine.Object.FindObjectsOfType<KeyGraphController>();
        // Only the keyboard view zooms in with the wheel; a pointer outside the window is not heard.
        Mouse.current.Scroll(1);
        Assert.Equal(CameraState.defaultView, State);
        gc.FocusKeyboard();
        MoveEnds();
        Mouse.current.SetPosition(-1, 540);
        Mouse.current.Scroll(1);
        Assert.Equal(CameraState.keyboard, State);
        Mouse.current.SetPosition(960, 540);
        Mouse.current.Scroll(1);
        Assert.Equal(CameraState.keyboardZoom, State);
        Assert.All(keyGraphs, k => Assert.True(k.graph.activeSelf));
        MoveEnds();
        Mouse.current.Scroll(-1);
        Assert.Equal(CameraState.keyboard, State);
        Assert.All(keyGraphs, k => Assert.False(k.graph.activeSelf));
        MoveEnds();

        // "Look at monitor" in the footer (the pointer on the monitor): in to the monitor, then its zoom, and out again.
        UnityEngine.Object.FindObjectOfType<MonitorController>().PointerEnter();
        Assert.Equal("Look at monitor", footer.mouseLeftClickText.text);
        Mouse.current.Scroll(1);
        Assert.Equal(CameraState.monitor, State);
        MoveEnds();
        gc.FocusMonitor();
        Assert.Equal(CameraState.monitorZoom, State);
        MoveEnds();
        Mouse.current.Scroll(-1);
        Assert.Equal(CameraState.monitor, State);
        MoveEnds();
        Mouse.current.Scroll(-1);
        Assert.Equal(CameraState.defaultView, State);
        MoveEnds();
        Assert.True(GuiShown);
    }

    [Fact]
    public void RightClickGoesBackToTheDefaultViewAndPutsWhatIsInHandBack()
    {
        Load("C64");
        gc.FocusMonitor();
        RightClick();
        Assert.Equal(CameraState.defaultView, State);
        Assert.False(camera.animRunning);

        // The animations that pick things up end with these events.
        var floppy = UnityEngine.Object.FindObjectOfType<NewFloppyController>();
        var tape = UnityEngine.Object.FindObjectOfType<CassetteTapeController>();
        var cart = UnityEngine.Object.FindObjectOfType<CartridgeController>();
        var book = UnityEngine.Object.FindObjectOfType<BookController>();
        floppy.SetDiskState(NewFloppyController.STATE_IN_HAND);
        tape.SetCassetteState(1);
        cart.SetCartState(1);
        book.SetBookState(BookController.BookAnimState.PICKUP_DEFAULT);
        RightClick();
        Assert.Equal(NewFloppyController.STATE_MOVING_BACK_TO_TABLE, floppy.state);
        Assert.Equal(99, tape.state);
        Assert.Equal(11, cart.state);
        Assert.True(floppy.newFloppyAnimatorController.IsTriggerSet("Action") && tape.cassetteAnimatorController.IsTriggerSet("Action"));
        Assert.True(book.GetComponent<Animator>().IsTriggerSet("PUT_BACK_TO_TABLE"));
        book.SetBookState(BookController.BookAnimState.DEFAULT);

        // A disk taken out of the open drive: the right click puts it back in, the view stays.
        floppy.SetDiskState(NewFloppyController.STATE_AT_TABLE);
        gc.FocusFloppyDrive();
        floppy.SetDiskState(NewFloppyController.STATE_IN_DRIVE_OPEN);
        gc.SetMouseRightClickText("Insert disk back into drive");
        RightClick();
        Assert.Equal(CameraState.diskDrive, State);
        Assert.Equal(NewFloppyController.STATE_MOVING_TO_DRIVE_PARTIALLY, floppy.state);
    }

    [Fact]
    public void HoverSetsTheCursor()
    {
        Load("C64");
        var monitor = UnityEngine.Object.FindObjectOfType<MonitorController>();
        var keyboard = UnityEngine.Object.FindObjectOfType<C64KeyboardController>();
        monitor.PointerEnter();
        Assert.Equal(GameController.CURSOR.ZOOM, gc.currentCursor);
        monitor.PointerExit();
        Assert.Equal(GameController.CURSOR.DEFAULT, gc.currentCursor);
        gc.computerPower.PointerEnter();
        Assert.Equal(GameController.CURSOR.HAND, gc.currentCursor);
        gc.computerPower.PointerExit();
        gc.ActivateArrowLeftCursor();
        Assert.Equal(GameController.CURSOR.ARROW_LEFT, gc.currentCursor);
        gc.ActivateArrowRightCursor();
        Assert.Equal(GameController.CURSOR.ARROW_RIGHT, gc.currentCursor);

        // Zoomed in on the keyboard, the zoom cursor stays only on what leads elsewhere (the monitor).
        gc.FocusKeyboard();
        MoveEnds();
        keyboard.PointerEnter();
        Assert.Equal(GameController.CURSOR.ZOOM, gc.currentCursor);
        gc.FocusKeyboard();
        Host.Tick();
        Assert.Equal(GameController.CURSOR.DEFAULT, gc.currentCursor);
        monitor.PointerEnter();
        Host.Tick();
        Assert.Equal(GameController.CURSOR.ZOOM, gc.currentCursor);
    }

    [Fact]
    public void HoverSetsAndErasesTheFooterHintAndTheHighlight()
    {
        Load("C64");
        var monitor = UnityEngine.Object.FindObjectOfType<MonitorController>();
        var keyboard = UnityEngine.Object.FindObjectOfType<C64KeyboardController>();
        var drive = UnityEngine.Object.FindObjectOfType<FloppyDriveController>();
        var deck = UnityEngine.Object.FindObjectOfType<TapeController>();
        var port = GameObject.Find("ControlPort1").GetComponent<ControlPortController>();
        var joystick = GameObject.Find("Joystick1").GetComponent<JoystickController>();
        var side = GameObject.Find("GuiButton_SidePanel").GetComponent<GuiArrowBehaviour>();
        var back = GameObject.Find("GuiButton_BackPanel").GetComponent<GuiArrowBehaviour>();
        var hovers = new (Action enter, Action exit, string hint, Func<bool> lit)[]
        {
            (monitor.PointerEnter, monitor.PointerExit, "Look at monitor", () => Lit(monitor, "meshHighlighterBorder")),
            (keyboard.PointerEnter, keyboard.PointerExit, "Look at keyboard", () => Lit(keyboard, "meshHighlighterTop")),
            (gc.computerPower.PointerEnter, gc.computerPower.PointerExit, "", () => Lit(gc.computerPower, "meshHighlighter")),
            (drive.PointerEnter, drive.PointerExit, "Look at disk drive", () => Lit(drive, "meshHighlighterTop")),
            (deck.PointerEnter, deck.PointerExit, "Look at cassette unit", () => Lit(deck, "meshHighlighter")),
            (port.PointerEnter, port.PointerExit, "Attach Joystick 1 to Control Port 1", null),
            (joystick.PointerEnter, joystick.PointerExit, "Look at Joystick", () => Lit(joystick, "meshHighlighter")),
            (side.PointerEnterSidePanelArrow, side.PointerExit, "See the side panel", () => side.arrowMeshRenderer.enabled),
            (back.PointerEnterBackPanelArrow, back.PointerExit, "See the back panel", () => back.arrowMeshRenderer.enabled),
        };
        foreach (var hover in hovers)
        {
            hover.enter();
            Assert.Equal(hover.hint, footer.mouseLeftClickText.text);
            Assert.True(hover.lit?.Invoke() ?? true);
            hover.exit();
            Assert.Equal("", footer.mouseLeftClickText.text);
            Assert.False(hover.lit?.Invoke() ?? false);
        }
    }

    // Whether the highlighter in the component's inspector field shows its highlighted mesh.
    static bool Lit(Component component, string field)
    {
        var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        object highlighter = component.GetType().GetField(field, flags).GetValue(component);
        return ((MeshRenderer)typeof(MeshHighlighter).GetField("highlightedMesh", flags).GetValue(highlighter)).enabled;
    }

    [Fact]
    public void BlurCameraRendersIntoAScreenSizedTextureThatTheBlurMaterialShows()
    {
        Load("VIC-20");
        var blur = UnityEngine.Object.FindObjectOfType<BlurRenderer>();
        Assert.Equal((Screen.width, Screen.height), (blur.blurCamera.targetTexture.width, blur.blurCamera.targetTexture.height));
        Assert.Same(blur.blurCamera.targetTexture, blur.blurMaterial.GetTexture("_MainTex"));
    }
}
