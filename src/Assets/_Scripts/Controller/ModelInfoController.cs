/*
 * Fills one UI Text with a single field of the current model's properties, chosen by
 * textFieldType. The caption goes into title and the value into this object's own Text. Start
 * fills it once. Update then polls MainController and refills only when the returned properties
 * differ from the cached ones, so switching models refreshes the field without rewriting it every
 * frame. If the value comes out empty, the caption is blanked as well, so the row shows nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModelInfoController : MonoBehaviour
{
    public Text title;
    /// <summary>
    /// Every value except freeText has a case that reads a pair from ModelInfo: Item1 as the
    /// caption and Item2 as the value. freeText has no case, so such a field keeps whatever text it
    /// already holds.
    /// </summary>
    public enum TextFieldType
    {
        freeText, model, releaseDate, OS, CPU, memory, graphics, textResolution, sound, emulator, monitor, tapeDrive, diskDrive, printer, gameController
    };
    /// <summary>
    /// Set per object in the inspector. One component shows exactly one field.
    /// </summary>
    public TextFieldType textFieldType;

    /// <summary>
    /// Taken from the same GameObject in Start, so that object must carry a Text.
    /// </summary>
    private Text text;
    MainController mainController;
    /// <summary>
    /// Used only to detect a change. It starts null, so the first Update after Start sees a
    /// difference whenever properties exist and fills the field a second time.
    /// </summary>
    ModelInfo modelProperties;

    // Start is called before the first frame update
    void Start()
    {
        mainController = FindObjectOfType<MainController>();
        text = GetComponent<Text>();
        UpdateTextFieldValue();
    }

    void UpdateTextFieldValue()
    {
        // When MainController has no properties yet, both texts keep their current contents and
        // the empty check below is skipped.
        if (mainController.GetModelProperties() != null)
        {
            switch (textFieldType)
            {
                // For example, with textFieldType set to model, title receives GetModel().Item1
                // and the Text receives GetModel().Item2.
                case TextFieldType.model:
                    title.text = mainController.GetModelProperties().GetModel().Item1;
                    text.text = mainController.GetModelProperties().GetModel().Item2;
                    break;
                case TextFieldType.releaseDate:
                    title.text = mainController.GetModelProperties().GetReleaseDate().Item1;
                    text.text = mainController.GetModelProperties().GetReleaseDate().Item2;
                    break;
                case TextFieldType.OS:
                    title.text = mainController.GetModelProperties().GetOS().Item1;
                    text.text = mainController.GetModelProperties().GetOS().Item2;
                    break;
                case TextFieldType.CPU:
                    title.text = mainController.GetModelProperties().GetCPU().Item1;
                    text.text = mainController.GetModelProperties().GetCPU().Item2;
                    break;
                case TextFieldType.memory:
                    title.text = mainController.GetModelProperties().GetMemory().Item1;
                    text.text = mainController.GetModelProperties().GetMemory().Item2;
                    break;
                case TextFieldType.graphics:
                    title.text = mainController.GetModelProperties().GetGraphics().Item1;
                    text.text = mainController.GetModelProperties().GetGraphics().Item2;
                    break;
                case TextFieldType.textResolution:
                    title.text = mainController.GetModelProperties().GetTextResolution().Item1;
                    text.text = mainController.GetModelProperties().GetTextResolution().Item2;
                    break;
                case TextFieldType.sound:
                    title.text = mainController.GetModelProperties().GetSound().Item1;
                    text.text = mainController.GetModelProperties().GetSound().Item2;
                    break;
                case TextFieldType.emulator:
                    title.text = mainController.GetModelProperties().GetEmulator().Item1;
                    text.text = mainController.GetModelProperties().GetEmulator().Item2;
                    break;
                case TextFieldType.monitor:
                    title.text = mainController.GetModelProperties().GetMonitor().Item1;
                    text.text = mainController.GetModelProperties().GetMonitor().Item2;
                    break;
                case TextFieldType.tapeDrive:
                    title.text = mainController.GetModelProperties().GetTapeDrive().Item1;
                    text.text = mainController.GetModelProperties().GetTapeDrive().Item2;
                    break;
                case TextFieldType.diskDrive:
                    title.text = mainController.GetModelProperties().GetDiskDrive().Item1;
                    text.text = mainController.GetModelProperties().GetDiskDrive().Item2;
                    break;
                case TextFieldType.printer:
                    title.text = mainController.GetModelProperties().GetPrinter().Item1;
                    text.text = mainController.GetModelProperties().GetPrinter().Item2;
                    break;
                // A field type not handled here leaves both texts untouched, though the empty
                // check below still runs.
                case TextFieldType.gameController:
                    title.text = mainController.GetModelProperties().GetGameController().Item1;
                    text.text = mainController.GetModelProperties().GetGameController().Item2;
                    break;
            }

            // Hide title if content text is empty
            if (string.IsNullOrEmpty(text.text))
            {
                title.text = "";
            }
        }
    }

    void Update()
    {
        // Runs every frame, but the refill happens only when the returned properties differ from
        // the cached value.
        if (modelProperties != mainController.GetModelProperties())
        {
            modelProperties = mainController.GetModelProperties();
            UpdateTextFieldValue();
        }
    }
}
