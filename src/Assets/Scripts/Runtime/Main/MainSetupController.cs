/*
 * Controls the main setup page. On Start it hides the emulator setup panel and shows the installed
 * VICE IOI version, and its buttons switch to the emulator setup panel or close this page. Panels
 * are shown and hidden through their CanvasGroup using CanvasTools.
 */
using UnityEngine;
using UnityEngine.InputSystem;

/*
 * Handles main set up page functionalities
 */
public class MainSetupController : MonoBehaviour
{
    // Panel for setup emulators page
    public GameObject setupEmulatorsPanel;
    public TMPro.TMP_Text viceVersionValueField;
    public TMPro.TMP_Text viceSetupButtonText;

    public UnityEngine.UI.Text infoText;
    public UnityEngine.UI.Button exitButton;

    private MainController mainController;
    private Properties props;

    // Start is called before the first frame update
    void Start()
    {
        mainController = FindObjectOfType<MainController>();
        props = mainController.props;

        // Hide setupEmulatorsPanel panel
        CanvasTools.SetCanvasGroupActive(setupEmulatorsPanel.GetComponent<CanvasGroup>(), false);

        UpdateViceVersionUiElements();
    }

    public void SetInfoText(string text)
    {
        // Null or empty text is ignored, so this method cannot clear the message;
        // UpdateViceVersionUiElements clears it when no update is pending.
        if (!string.IsNullOrEmpty(text))
        {
            infoText.text = text;
        }
    }

    public void UpdateViceVersionUiElements()
    {
        string foundVersion = props.GetProp(Properties.BreadboxPropName.VICE_IOI_VERSION);
        // An empty version prop counts as not installed; otherwise the stored version is shown
        // after a prefix.
        viceVersionValueField.text = (foundVersion == "") ? "- not installed -" : "VICE IOI v." + foundVersion;
        if (props.IsNewViceVersionAvailable())
        {
            viceSetupButtonText.text = "Update";
            infoText.text = "New VICE IOI version " + Properties.LATEST_VICE_IOI_VERSION + " is available, update is required!";
        }
        else
        {
            viceSetupButtonText.text = "Setup";
            infoText.text = "";
        }
    }

    public void OpenEmulatorSetup()
    {
        // The version is read again before the emulator panel is shown, so the button label and
        // info text reflect props changed since Start.
        UpdateViceVersionUiElements();
        CanvasTools.SetCanvasGroupActive(GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupEmulatorsPanel.GetComponent<CanvasGroup>(), true);
    }

    public void Close()
    {
        CanvasTools.SetCanvasGroupActive(GetComponent<CanvasGroup>(), false);
    }
}
