/*
 * Runs the main menu. On start it finds the menu, about and setup controllers, sets the title
 * text, and opens the installation wizard or the VICE update panel if needed. A chosen model is
 * stored with SetModelProperties, and StartScene hands off to FieldMainMenuUIController's
 * animation. That controller calls back into LoadScene, which loads the scene named by the stored
 * ModelInfo. Panels are shown and hidden by switching CanvasGroup alpha, raycast blocking and
 * interactivity, and F11 toggles fullscreen.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainController : MonoBehaviour
{

    public Animator mainAnimatorController;
    public InfoPanelController infoPanelController;
    public TextMeshProUGUI titleBreadbox;
    public Properties props;
    private ModelInfo modelProperties;

    public GameObject homePanel;
    public GameObject modelInfoPanel;
    public GameObject aboutPanel;
    public GameObject setupBreadboxPanel;
    public GameObject mainSetupPanel;

    private FieldMainMenuUIController fieldMainMenuUIController;
    private AboutController aboutController;
    private MainSetupController mainSetupController;
    private KeyboardLayoutMainSetupController keyboardLayoutMainSetupController;

    /// <summary>
    /// Track panel visibility so that show and hide act only on a real change.
    /// </summary>
    private bool modelInfoPanelHidden;
    private bool aboutPanelHidden;

    private void Awake()
    {

    }

    // Use this for initialization
    private void Start()
    {

        modelInfoPanelHidden = true;
        aboutPanelHidden = true;

        fieldMainMenuUIController = FindObjectOfType<FieldMainMenuUIController>();
        aboutController = FindObjectOfType<AboutController>();
        mainSetupController = FindObjectOfType<MainSetupController>();
        keyboardLayoutMainSetupController = FindObjectOfType<KeyboardLayoutMainSetupController>();

        // RemoveCharFromTitle drops the leading character of this text on each call.
        titleBreadbox.text = " BREADBOX      SIMULATION IS INITIALIZING";

        StartSetupOrUpdateWizardsWhenNeeded();
    }

    void ForceFullscreen()
    {
        if (Screen.fullScreen == false || Screen.width < 1920 || Screen.height < 1080)
        {
            Screen.fullScreen = true;
            Screen.SetResolution(1920, 1080, true);
        }
    }
    public void OpenSetup()
    {
        // When the main installation is not done, the installation wizard opens instead of the
        // setup panel.
        if (!OpenMainInstallationWizardWhenNeeded())
        {
            keyboardLayoutMainSetupController.UpdateDropdownSelectedValueToCurrentDefaultMapping();
            mainSetupController.UpdateViceVersionUiElements();
            SetCanvasGroupActive(mainSetupPanel.GetComponent<CanvasGroup>(), true);
        }
    }

    private void StartSetupOrUpdateWizardsWhenNeeded()
    {
        // The installation wizard takes precedence; the VICE update check runs only once
        // installation is done.
        if (!OpenMainInstallationWizardWhenNeeded()) 
        {
            OpenViceUpdateWhenNeeded();
        }
    }

    private void OpenViceUpdateWhenNeeded()
    { 
        if (props.IsNewViceVersionAvailable()) 
        {
            SetCanvasGroupActive(mainSetupPanel.GetComponent<CanvasGroup>(), true);
        }
    }
    public bool OpenMainInstallationWizardWhenNeeded()
    {
        if (!props.IsPropTrue(Properties.BreadboxPropName.MAIN_INSTALLATION_DONE))
        {
            // Returning true tells callers the wizard was opened, so they skip showing their own
            // panel.
            SetCanvasGroupActive(setupBreadboxPanel.GetComponent<CanvasGroup>(), true);
            return true;
        }
        return false;
    }

    public void SetModelProperties(ModelInfo modelProperties, Sprite modelImage)
    {

        infoPanelController.SetInfoPanelImage(modelImage);

        this.modelProperties = modelProperties;
    }

    public void RemoveCharFromTitle()
    {
        // String.Remove throws ArgumentOutOfRangeException once the text is empty, so calls must
        // stop before then.
        titleBreadbox.text = titleBreadbox.text.Remove(0, 1);
    }

    public void StartScene()
    {
        fieldMainMenuUIController.TriggerSceneLoadAnimations();
    }

    public void LoadScene()
    {

        // SetModelProperties must have been called first; otherwise modelProperties is null here.
        SceneManager.LoadScene(modelProperties.GetScene());
    }

    public ModelInfo GetModelProperties()
    {
        return modelProperties;
    }

    public void HideModelInfoPanel()
    {
        if (!modelInfoPanelHidden)
        {
            modelInfoPanelHidden = !modelInfoPanelHidden;
            SetCanvasGroupActive(modelInfoPanel.GetComponent<CanvasGroup>(), false);
        }
    }

    public void DisplayModelInfoPanel()
    {
        if (modelInfoPanelHidden)
        {
            modelInfoPanelHidden = !modelInfoPanelHidden;
            SetCanvasGroupActive(modelInfoPanel.GetComponent<CanvasGroup>(), true);
        }
    }

    public void SetCanvasGroupActive(CanvasGroup canvasGroup, bool active)
    {

        canvasGroup.alpha = (active) ? 1 : 0;
        canvasGroup.blocksRaycasts = active;
        canvasGroup.interactable = active;
    }

    public void HideAboutPanel()
    {
        aboutController.SetVisible(false);
    }

    public void DisplayAboutPanel()
    {
        aboutController.SetVisible(true);
    }

    private IEnumerator DelayedLoadScene()
    {
        yield return new WaitForSeconds(0.1f);
        SceneManager.LoadScene(modelProperties.GetScene());
    }

    void OnGUI()
    {
        // Checking for KeyDown gives one toggle per press, even though OnGUI runs several times
        // per frame.
        if (Event.current.isKey && Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.F11)
        {
            Debug.Log("Toggle FullScreen");
            FullScreenToggle();
        }
    }
    private void FullScreenToggle()
    {
        if (Screen.fullScreen)
        {
            Screen.fullScreen = false;
        }
        else
        {
            Screen.fullScreen = true;
            // Entering fullscreen always sets 1920 by 1080; leaving it keeps the current
            // resolution.
            Screen.SetResolution(1920, 1080, true);
        }
    }
}
