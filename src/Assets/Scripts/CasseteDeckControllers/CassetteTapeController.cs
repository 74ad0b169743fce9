using System;
using System.Globalization;
using UnityEngine;
using TMPro;

/// <summary>
/// Drives the cassette prop for whichever deck model is in the scene. Controllers of absent models
/// stay null and are skipped.
/// </summary>
public class CassetteTapeController : MonoBehaviour {

  public Animator cassetteAnimatorController;
  public TMP_Text tapeLabelTextField;
  public GameObject tapeElements;
  private GameController gameController;
  private ActiveTape activeTape;
  private TapeController tapeController;
  private C2NTapeController c2nTapeController;
  private C2NPetTapeController petTapeController;
  private DeckController deckController;
  private C2NDeckController c2nDeckController;
  private C2NPetDeckController petDeckController;
  private EjectButtonController ejectButtonController;
  private C2NStopEjectButtonController stopEjectButtonController;
  private C2NPetStopEjectButtonController petStopEjectButtonController;
  public Light spotLight1;
  public Light spotLight2;
  public Light spotLight3;  
  [SerializeField] MeshHighlighter meshHighlighter;

  //cassette state
  //0 cassette is on the table
  //1 cassette is in the player hand, the deck of the player is open (can be moved to green area to enter the deck)
  //2 cassette is in the player hand, the deck of the player is closed (can be moved to table)
  //3 cassette is in the deck of the player (tape motor will start/stop)
  //4 cassette is in the deck of the player, the deck of the player is open (can be moved away to table, enabling "PlaySong" commodore BASIC command)
  //5 player is removing cassette unit from deck
  //99 cassette is returning to the table (turn off spotlights)
  public static class CassetteTapeState { public const int Attached = 3; }
  /// <summary>
  /// Same value as CassetteTapeState.Attached: 3, cassette in the deck.
  /// </summary>
  public static class TapeState { public const int loaded = 3; }
  /// <summary>
  /// Values follow the list above. They are mirrored into the animator's "State" parameter by
  /// SetCassetteState.
  /// </summary>
  public int state;
  private bool inUse;

  // Start is called before the first frame update
  void Start() {
    gameController = FindObjectOfType<GameController>();
    activeTape = FindObjectOfType<ActiveTape>();
    tapeController = FindObjectOfType<TapeController>();
    c2nTapeController = FindObjectOfType<C2NTapeController>();
    petTapeController = FindObjectOfType<C2NPetTapeController>();
    deckController = FindObjectOfType<DeckController>();
    c2nDeckController = FindObjectOfType<C2NDeckController>();
    petDeckController = FindObjectOfType<C2NPetDeckController>();
    ejectButtonController = FindObjectOfType<EjectButtonController>();
    stopEjectButtonController = FindObjectOfType<C2NStopEjectButtonController>();
    petStopEjectButtonController = FindObjectOfType<C2NPetStopEjectButtonController>();
    
    UpdateTapeLabel();
    inUse = false;
    // If the machine property says tape 1 is attached, start in state 3 instead of 0 (on the
    // table).
    state = IsTapeAttached() ? CassetteTapeState.Attached : 0;
    SetSpotlightsOn(false);
    if(state == CassetteTapeState.Attached) {
      // Jumps straight to InDeck so a tape that is already attached skips the insert animation.
      cassetteAnimatorController.Play("InDeck");
      cassetteAnimatorController.SetInteger("State", state);
    }
  }

  private bool IsTapeAttached() {
    return gameController.props.IsMachinePropTrue(Properties.PropName.TAPE1_ATTACHED);
  }

  public void UpdateTapeLabel() {
    if(activeTape != null && activeTape.HasActiveTape()) {
      string tapeLabel = "";
      if(activeTape.HasActiveTape()) {
        // Lowercased, then title-cased in the current culture, e.g. "MY GAME" becomes "My Game".
        // Without an active tape the label keeps its previous text.
        tapeLabel = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(activeTape.mediaFile.name.ToLower());
      }
      tapeLabelTextField.text = tapeLabel;
    }
  }

  public void OnClick() {
    SetMouseTooltipText(false);
    meshHighlighter.EnableHighlight(false);
    // The right-click hint is shown only in states 0 and 4.
    if( state == 0 || state == 4) {  //so that at all other states it will do nothing on mouse right click
      gameController.SetMouseRightClickText("Put tape back on table");
    }
    if(state == 1) {  //closing deck
      gameController.EraseMouseRightClickText("Put tape back on table");
      // In state 1, if any deck model has a key down, the click ends here and no animation is
      // triggered.
      if(tapeController!=null && tapeController.IsAnyButtonDown()){         
        ReleaseTapeDriveButtons();
        return;
      } else if(c2nTapeController!=null && c2nTapeController.IsAnyButtonDown()){          
        ReleaseTapeDriveButtons();
        return;
      } else if(petTapeController!=null && petTapeController.IsAnyButtonDown()){          
        ReleaseTapeDriveButtons();        
        return;
      }
    }
    if(state == 4){
      // Moves to 5 before the trigger below, so the animator reads the removal state when it
      // fires.
      SetCassetteState(5);
    }
    if(state == 0 && gameController.cameraController.IsKeyboardView()) {
      // Picking up from keyboard view takes the close-up path. The animation clears the flag
      // through SetCloseUpFalse.
      cassetteAnimatorController.SetBool("CloseUp", true);
    }
    cassetteAnimatorController.SetTrigger("Action");
  }

  private void ReleaseTapeDriveButtons() {
  }

  //from animation
  public void SetCloseUpFalse() {
    cassetteAnimatorController.SetBool("CloseUp", false);
  }

  //invoked from hand, also two-sec animation hand reset method in useraction
  public void SetCassetteState(int state){
    // Keeps the field and the animator parameter in step. Change state only through this method.
    this.state = state;
    cassetteAnimatorController.SetInteger("State", state);
  }

  //when hand is on cassette boy and player clicks mouse right
  public void PutTapeBackToTable(){
    // Only from state 1. State 99 returns the cassette to the table.
    if(state == 1) {
      SetCassetteState(99);
      cassetteAnimatorController.SetTrigger("Action");
      if(gameController.cameraController.IsKeyboardView()){
        gameController.SetMouseRightClickText("Reset view");
      }
    } 
  } 

  //gets triggered by hand animation and by pressing O key
  public void OpenTheDeck() {
    // The first controller found wins. The three deck models use different method names for the
    // same action.
    if(ejectButtonController!=null){
      ejectButtonController.ButtonPress();
    } else if(stopEjectButtonController!=null) {
      stopEjectButtonController.ButtonPress();
    } else if(petStopEjectButtonController!=null) {
      petStopEjectButtonController.ButtonClick();
    }
  }

  //gets triggered by the stopeject controller, which is triggered by the deck controller and by the pressing P
  public void ReleaseEjectButton(){
    if(ejectButtonController!=null){
      ejectButtonController.ButtonRelease();
    }
  }

  public void AttachTape() {
    if(state == 2 || state == 4) { //cassette is in the deck, either open or closed
      if(activeTape.HasActiveTape()){
        gameController.viceMonitorClient.AttachTape(activeTape.mediaFile);
      }
    }
  }

  public void DetachTape() {
    // Detaches only from state 3 and only when there is an active tape.
    if(state == CassetteTapeState.Attached && activeTape.HasActiveTape()) {
      gameController.viceMonitorClient.DetachTape();
    } 
  }

  public void DeckOpenAction() {
    if(state == CassetteTapeState.Attached) {
      // The monitor loses the tape before the cassette animates out of the deck.
      DetachTape();
      cassetteAnimatorController.SetTrigger("Action");
    }
  }

  public void DeckCloseAction() {
    if(state == 4) {
      cassetteAnimatorController.SetTrigger("Action");
    }
    // Runs even when no animation fired. AttachTape filters by state itself.
    AttachTape();
  }

  public void CloseTheDeck() {
    if(deckController != null) {
      deckController.CloseDeckOnly();
    } else if (c2nDeckController != null) {
      c2nDeckController.CloseDeck();
    } else if (petDeckController != null) {
      petDeckController.CloseDeck();
    }
  }

  public void SetVisibility(bool visible) {
    tapeElements.SetActive(visible);
  }

  public void ResetToDefaultView() {
    if(!gameController.cameraController.IsDefaultView()){
    }
  }


  public void EnableSpotlights() {
    SetSpotlightsOn(true);
  }

  public void DisableSpotlights() {
    SetSpotlightsOn(false);
  }

  public void SetSpotlightsOn(bool enabled) {
    // Lights left unassigned are skipped, so any number of the three may be set.
    if(spotLight1 != null){
      spotLight1.enabled = enabled;
    }
    if(spotLight2 != null){
      spotLight2.enabled = enabled;
    }
    if(spotLight3 != null){
      spotLight3.enabled = enabled;
    }
  }

  public void ZoomIn() {
    // Scrolling in goes to the cassette unit unless the camera is already there.
    if(!gameController.cameraController.IsCameraState(CameraState.cassetteUnit)) {
      gameController.FocusCassettePlayer();
    }
  }

  public void Scroll() {
    if(gameController.mouseInputController.GetScrollDelta().y > 0.0f){
      ZoomIn();
    }
  }


  public void PointerEnter() {
    // In state 3 the cassette gives no hover feedback at all.
    if(state != CassetteTapeState.Attached){
      SetMouseTooltipText(true);
      meshHighlighter.EnableHighlight(true);
      if(!inUse){
        gameController.ActivateHandCursor();
      }
    }
    if (state == 4 && gameController.cameraController.IsDefaultView()){
      gameController.SetMouseScrollText("Zoom in");
    }
  }

  public void PointerExit() {
    if(state != CassetteTapeState.Attached){
      SetMouseTooltipText(false);
      meshHighlighter.EnableHighlight(false);
      if(!inUse){
        gameController.ActivateDefaultCursor();
      }
    }
  }

  private void SetMouseTooltipText(bool write) {
    string text = null;
    // Only states 0, 1 and 4 have a tooltip.
    switch(state) {
      case 1:
        text = "Insert tape";
        break;
      case 0:
        text = "Pick up the tape";
        break;
      case 4:
        text = "Remove the tape";
        break;  
    }
    
    if(write && text != null) {   
      gameController.SetMouseLeftClickText(text); 
    } else {      
      gameController.EraseMouseLeftClickText(text); 
    }

  }

}
