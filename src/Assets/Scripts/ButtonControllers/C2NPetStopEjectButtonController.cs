/*
 * Runs the combined stop/eject key, whose work is split between a click and animation callbacks.
 * ButtonClick plays the press animation and may set buttonAnimActive, which blocks further clicks
 * until ResetButtonAnimActive clears it. ReleaseButtonOnStop stops the drive and the monitor tape
 * when a key is held, then lifts that key. OpenDeckDoor opens the deck only when no key is down
 * and the deck is closed, and ButtonAutoRelease raises the key.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class C2NPetStopEjectButtonController : MonoBehaviour {

  public Animator tapeButtonAnim;
  public bool buttonAnimActive;
  [SerializeField] MeshHighlighter meshHighlighter;

  private GameController gameController;
  private C2NPetTapeController tapeController;
  private C2NPetDeckController deckController;
  private TapeDrivePlayController tapeDrivePlayController;

  void Start(){
    buttonAnimActive = false;
    gameController = FindObjectOfType<GameController>();
    tapeController = FindObjectOfType<C2NPetTapeController>();
    deckController = FindObjectOfType<C2NPetDeckController>();
    tapeDrivePlayController = FindObjectOfType<TapeDrivePlayController>();
  }

  //ButtonClick serves two purposes: if any tape button is pressed, then act as the STOP, otherwise act as the EJECT
  public void ButtonClick() {
    if(buttonAnimActive){
      return;
    }
    // buttonAnimActive is set only in two cases: all keys up with the deck closed, or play held
    // with the deck closed. With record, fast-forward or rewind held, or with the deck open, the
    // animation still runs but later clicks are not blocked.
    if(!tapeController.IsAnyButtonDownOrDeckOpen()){
      buttonAnimActive = true;
    } else if(tapeController.playButtonController.buttonDown && !tapeController.deckController.deckOpen){
      buttonAnimActive = true;
    } else if(tapeController.deckController.deckOpen){
      tapeController.IsAnyButtonDown();
    }
    tapeButtonAnim.SetTrigger("ButtonDown");
  }

  public void OpenDeckDoor(){
    if(!tapeController.IsAnyButtonDown() && !tapeController.deckController.deckOpen){
      deckController.OpenDeck();
    }
  }

  //from animation
  public void ReleaseButtonOnStop() {
    if(tapeController.IsAnyButtonDown()){
      gameController.viceMonitorClient.TapePressStop();
      // A tape reset follows the stop only when the drive's dummyCounter reads zero.
      if(tapeDrivePlayController.dummyCounter == 0){
        gameController.viceMonitorClient.TapeReset();
      }
      tapeDrivePlayController.Stop();
    } 
    //when playButtonController is down and user clicks stop/eject
    if(tapeController.playButtonController.buttonDown){
      tapeController.playButtonController.ButtonRelease();
    } else if(tapeController.recButtonController.buttonDown){
      tapeController.recButtonController.ButtonRelease();
    } else if(tapeController.ffwdButtonController.buttonDown){
      tapeController.ffwdButtonController.ButtonRelease();
    } else if(tapeController.rewButtonController.buttonDown){
      tapeController.rewButtonController.ButtonRelease();
    }
  }

  public void ButtonAutoRelease() {
    tapeButtonAnim.SetTrigger("ButtonUp");
  }

  public void PlayButtonDownSound(){
    gameController.audioController.PlayTapeDriveStopButtonSound(true);
  }

  public void PlayButtonUpSound(){
    gameController.audioController.PlayTapeDriveStopButtonSound(false);
  }

  public void ResetButtonAnimActive() {
    buttonAnimActive = false;
  }

  public void PointerEnter() {

    meshHighlighter.EnableHighlight(true);
    gameController.ActivateHandCursor();    
    tapeController.SetMouseScrollText();
    // The hint names what a click would do now: Stop when any key is held, otherwise Eject.
    if(tapeController.IsAnyButtonDown()){
      gameController.SetMouseLeftClickText("Press Stop");
    } else {
      gameController.SetMouseLeftClickText("Press Eject");
    }
  }

  public void PointerExit() {
    meshHighlighter.EnableHighlight(false);
    // Both hints are erased because the one shown depended on the state at enter time.
    gameController.EraseMouseLeftClickText("Press Stop");
    gameController.EraseMouseLeftClickText("Press Eject");
    if(gameController.cameraController.IsDefaultView()){
      gameController.SetMouseLeftClickText("Look at keyboard");
      gameController.ActivateZoomCursor();
    } else {
      gameController.ActivateDefaultCursor();
    }
  }


}
