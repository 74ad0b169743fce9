/*
 * Runs the rewind key of the cassette deck. A press goes through only when no deck key is down and
 * the deck is closed. It then marks the key down, animates it and, with power on, starts rewinding
 * and the rewind sound loop. ButtonRelease, reached from the stop/eject controller, lifts the key
 * and stops the loop whether or not it was started.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class C2NPetRewButtonController : MonoBehaviour {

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
      gameController.ActivateDefaultCursor();
      // With power off the key only moves; the drive and the sound stay idle.
      if (gameController.machineState.machinePowerOn) {
        tapeDrivePlayController.RewindTape();
        gameController.audioController.PlayTapeDriveRewSoundLoop(true);
      }
    } 
  }

  public void ButtonRelease() {
    buttonDown = false;
    tapeButtonAnim.SetTrigger("ButtonUp");
    gameController.audioController.PlayTapeDriveRewSoundLoop(false);
  }

  public void PointerEnter() {

    // Hovering while the key is held leaves the press hint off.
    if(!buttonDown) {
      meshHighlighter.EnableHighlight(true);
      gameController.ActivateHandCursor();
      gameController.SetMouseLeftClickText("Press Rewind");
    }    
    tapeController.SetMouseScrollText();
  }

  public void PointerExit() {
    meshHighlighter.EnableHighlight(false);
    gameController.EraseMouseLeftClickText("Press Rewind");
    // In normal UI mode the footer goes back to the surrounding unit's hint and the zoom cursor;
    // otherwise the default cursor returns.
    if(gameController.IsUINormalMode()){
      gameController.SetMouseLeftClickText("Look at keyboard");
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
    gameController.audioController.PlayTapeDriveRewButtonSound(true);
  }

  public void PlayButtonUpSound(){
    gameController.audioController.PlayTapeDriveRewButtonSound(false);
  }
}
