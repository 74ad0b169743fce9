/*
 * Runs the fast-forward key of the cassette deck. A press goes through only when no deck key is
 * down and the deck is closed. It then sets buttonDown, fires the ButtonDown trigger and, with
 * power on, starts fast-forward and its sound loop. The stop/eject controller ends the press
 * through ButtonRelease, and the pointer handlers drive the highlight, cursor and footer hints.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class C2NPetFfwdButtonController : MonoBehaviour {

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
    // The shared guard also reads this key's own buttonDown, so clicking it again while it is held
    // does nothing.
    if(!tapeController.IsAnyButtonDownOrDeckOpen()){
      buttonDown = true;
      tapeButtonAnim.SetTrigger("ButtonDown");
      gameController.ActivateDefaultCursor();
      // With power off the key still goes down, but the tape stays still and no loop starts.
      if (gameController.machineState.machinePowerOn) {
        tapeDrivePlayController.FastForwardTape();
        gameController.audioController.PlayTapeDriveFfwdSoundLoop(true);
      }
    } 
  }

  public void ButtonRelease() {
    buttonDown = false;
    tapeButtonAnim.SetTrigger("ButtonUp");
    gameController.audioController.PlayTapeDriveFfwdSoundLoop(false);
  }

  public void PointerEnter() {

    // A held key shows no press hint, but the scroll hint is refreshed either way.
    if(!buttonDown) {
      meshHighlighter.EnableHighlight(true);
      gameController.ActivateHandCursor();
      gameController.SetMouseLeftClickText("Press Fast Forward");
    }    
    tapeController.SetMouseScrollText();
  }

  public void PointerExit() {
    meshHighlighter.EnableHighlight(false);
    gameController.EraseMouseLeftClickText("Press Fast Forward");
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
    gameController.audioController.PlayTapeDriveFfwdButtonSound(true);
  }

  public void PlayButtonUpSound(){
    gameController.audioController.PlayTapeDriveFfwdButtonSound(false);
  }


}
