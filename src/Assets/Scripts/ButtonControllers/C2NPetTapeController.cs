/*
 * Central point of the cassette deck. At start it looks up the deck, the five key controllers, the
 * keyboard controller and the active tape; these scene lookups overwrite any values set on the
 * public fields. The deck keys call IsAnyButtonDown and IsAnyButtonDownOrDeckOpen to decide
 * whether a press is allowed. It also attaches the active tape to the monitor client, moves the
 * camera between the default, keyboard and cassette views on click or upward scroll, and writes
 * the footer hints for those views.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class C2NPetTapeController : MonoBehaviour {

  public Animator tapeDriveAnim;
  public bool tapeIn;
  public C2NPetPlayButtonController playButtonController;
  public C2NPetRecButtonController recButtonController;
  public C2NPetRewButtonController rewButtonController;
  public C2NPetFfwdButtonController ffwdButtonController;
  public C2NPetStopEjectButtonController ejectButtonController;
  public C2NPetDeckController deckController;
  public ActiveTape activeTape;

  private GameController gameController;
  private C64KeyboardController KeyboardController;

  void Start() {
      gameController = FindObjectOfType<GameController>();
      deckController = FindObjectOfType<C2NPetDeckController>();      
      playButtonController = FindObjectOfType<C2NPetPlayButtonController>();
      recButtonController = FindObjectOfType<C2NPetRecButtonController>();
      rewButtonController = FindObjectOfType<C2NPetRewButtonController>();
      ffwdButtonController = FindObjectOfType<C2NPetFfwdButtonController>();
      ejectButtonController = FindObjectOfType<C2NPetStopEjectButtonController>();
      KeyboardController = FindObjectOfType<C64KeyboardController>();
      activeTape = FindObjectOfType<ActiveTape>();
      tapeIn = false;
  }

  public void AttachActiveTape() {
    // With no active tape, nothing is sent to the monitor client.
    if(activeTape.HasActiveTape()) {
      gameController.viceMonitorClient.AttachTape(activeTape.mediaFile);
    }
  }

  public void FocusKeyboard() {
    // Each click moves the camera one step closer: from the default view to the keyboard, and from
    // the keyboard or keyboard-zoom view to the cassette unit. In any other view it does nothing.
    if(gameController.cameraController.IsDefaultView()){
      gameController.FocusKeyboard();
    } else if(gameController.cameraController.IsKeyboardView() || gameController.cameraController.IsCameraState(CameraState.keyboardZoom)){
      FocusCassetteUnit();
    }
  }

  public void FocusCassetteUnit() {
    if(gameController.cameraController.IsKeyboardView() || gameController.cameraController.IsCameraState(CameraState.keyboardZoom)){
      gameController.FocusCassettePlayer();
      KeyboardController.EnableLookAtKeyboardCollider(true);
    }    
  }

  public void ZoomIn(){
    FocusKeyboard();
  }

  public void Scroll() {
    // Only upward scroll (positive y) zooms in; zero or downward scroll is ignored.
    if(gameController.mouseInputController.GetScrollDelta().y > 0.0f){
      ZoomIn();
    }
  }

  /// <summary>
  /// Guard the four deck keys use before a press; the stop/eject key is not part of
  /// IsAnyButtonDown.
  /// </summary>
  public bool IsAnyButtonDownOrDeckOpen() {
    return IsAnyButtonDown() || deckController.deckOpen;
  }
  public bool IsAnyButtonDown() {
    return recButtonController.buttonDown || rewButtonController.buttonDown || ffwdButtonController.buttonDown || playButtonController.buttonDown;
  }

  public void PointerEnter() {
    // Leaves the footer as it is while a key's Press hint is shown, so hovering over the unit does
    // not overwrite it.
    if(gameController.footerLogger.mouseLeftClickText.text.StartsWith("Press")){
      return;
    }
    if(gameController.cameraController.IsDefaultView()){
      gameController.ActivateZoomCursor();
      gameController.SetMouseLeftClickText("Look at keyboard and cassette unit");
      gameController.SetMouseScrollText("Zoom in");
    } else if(gameController.cameraController.IsKeyboardView() || gameController.cameraController.IsCameraState(CameraState.keyboardZoom)){
      gameController.ActivateZoomCursor();
      gameController.SetMouseLeftClickText("Look at cassette unit");
      gameController.SetMouseScrollText("Zoom in");
    }
  }

  public void PointerExit() {
    gameController.ActivateDefaultCursor();
    gameController.EraseMouseLeftClickText("Look at cassette unit");
    gameController.EraseMouseLeftClickText("Look at keyboard and cassette unit");
  }

  public void SetMouseScrollText() {
    // The default view can only zoom in, the keyboard views zoom both ways and the cassette view
    // only zooms out; any other view leaves the text unchanged.
    if(gameController.cameraController.IsDefaultView()){
      gameController.SetMouseScrollText("Zoom in");
    } else if(gameController.cameraController.IsKeyboardView() || gameController.cameraController.IsCameraState(CameraState.keyboardZoom)){
      gameController.SetMouseScrollText("Zoom in/out");
    } else if(gameController.cameraController.IsCassetteView()) {
      gameController.SetMouseScrollText("Zoom out");
    }
  }


}
