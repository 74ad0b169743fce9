/*
 * Labels the side-menu button Setup or Update by comparing the stored emulator version with
 * Properties.LATEST_VICE_IOI_VERSION. A click opens the emulator setup only while the machine is
 * off.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;
using System;

public class SettingsSetupButtonController : MonoBehaviour
{
  public TMP_Text buttonText;
  private GameController gameController;
  private SideMenuMainController sideMenuMainController;
  private SetupEmulatorController setupEmulatorController;

  private void Start(){
    gameController = FindObjectOfType<GameController>();
    sideMenuMainController = FindObjectOfType<SideMenuMainController>();
    setupEmulatorController = FindObjectOfType<SetupEmulatorController>(); 
    UpdateVersionInfo();
  }

  /// <summary>
  /// The update notice is erased first, so after repeated calls it stays only while an update is
  /// due. An empty stored version counts as Setup, not Update.
  /// </summary>
  public void UpdateVersionInfo(){
    gameController.EraseInfoText("New emulator version is available. Please update.");
    String currentVersion = gameController.props.GetProp(Properties.BreadboxPropName.VICE_IOI_VERSION);
    if (String.IsNullOrEmpty(currentVersion) || currentVersion == Properties.LATEST_VICE_IOI_VERSION) {
      buttonText.text = "Setup";
      return;
    }

    buttonText.text = "Update";
    gameController.SetInfoText("New emulator version is available. Please update.");
  }

  /// <summary>
  /// Refuses while the machine is powered on; otherwise it opens the setup and closes the active
  /// side menu panel.
  /// </summary>
  public void ClickSetupOrUpdate() {
    if(gameController.machineState.machinePowerOn){
      gameController.SetInfoText("Computer Shutdown is required before update.");
      return;
    }
      
    OpenEmulatorSetup();
  }

  private void OpenEmulatorSetup() {
    setupEmulatorController.OpenEmulatorSetup();
    sideMenuMainController.CloseActiveSideMenuPanel();
  }
}
