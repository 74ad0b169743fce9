/*
 * Runs the play key of the cassette deck. ButtonPress uses the same guard as the other keys, then
 * sets buttonDown and animates the key. It starts playback and the play sound loop only with power
 * on. ButtonRelease, reached from the stop/eject controller, lifts the key and stops that loop.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class C2NPetPlayButtonController : MonoBehaviour {

  public Animator tapeButtonAnim;
  public bool buttonDown;
  [SerializeField] MeshHighlighter meshHighlighter;

  private GameController gameController;
  private C2NPetTapeController tapeController;
  private TapeDrivePlayController tapeDrivePlayController;

  void Start(){
    buttonDown = false;
    gameController = FindObjectOfType<GameController>();
    tapeController = FindObjectOfType<C2NPetTapeController>();
    tapeDrivePlayController = FindObjectOfType<TapeDrivePlayController>();

  }
  public void ButtonPress() {
    if(!tapeController.IsAnyButtonDownOrDeckOpen()){
      buttonDown = true;
      tapeButtonAnim.SetTrigger("ButtonDown");
      if (gameController.machineState.machinePowerOn) {
        tapeDrivePlayController.PlayTape();
        gameController.audioController.PlayTapeDrivePlaySoundLoop(true);
      }
      gameController.ActivateDefaultCursor();
      // Sent on every accepted press, even with power off, unlike the PlayTape call above.
      gameController.viceMonitorClient.TapePressPlay();
    }
  }

  //called when user presses 'record'
  public void ButtonPressForRec(){
    // Unlike ButtonPress, this skips the deck guard and only marks the key down and animates it,
    // with no playback, sound or monitor command; a second call while the key is down does
    // nothing.
    if(!buttonDown) {
      buttonDown = true;
      tapeButtonAnim.SetTrigger("ButtonDown");
    }
  }

  public void ButtonRelease() {
    buttonDown = false;
    tapeButtonAnim.SetTrigger("ButtonUp");
    // The record key starts this same loop, so releasing either key stops it.
    gameController.audioController.PlayTapeDrivePlaySoundLoop(false);
  }

  public void PointerEnter() {

    if(!buttonDown) {
      meshHighlighter.EnableHighlight(true);
      gameController.ActivateHandCursor();
      gameController.SetMouseLeftClickText("Press Play");
    }    
    tapeController.SetMouseScrollText();
  }

  public void PointerExit() {
    meshHighlighter.EnableHighlight(false);
    gameController.EraseMouseLeftClickText("Press Play");
    if(gameController.IsUINormalMode()){
      gameController.SetMouseLeftClickText("Look at cassette unit");
      gameController.ActivateZoomCursor();
    } else {
      gameController.ActivateDefaultCursor();
    }
  }

  //unused
  public void OpenDeckDoor(){

  }

  //unused
  public void ButtonAutoRelease() {
    
  }

  //unused
  public void ReleaseButtonOnStop() {
    
  }

  public void ResetButtonAnimActive() {
  }

  public void PlayButtonDownSound(){
    gameController.audioController.PlayTapeDrivePlayButtonSound(true);
  }

  public void PlayButtonUpSound(){
    gameController.audioController.PlayTapeDrivePlayButtonSound(false);
  }
}
