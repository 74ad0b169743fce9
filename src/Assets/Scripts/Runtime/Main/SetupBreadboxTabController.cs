/*
 * Steps the Setup Breadbox panel through its pages: the breadbox intro, libraries, keyboard layout
 * and then the emulator setup panel. The current step is recorded only by which tab GameObject is
 * active, and Next reads that to choose the following step. Each Select method sets the tab
 * markers, the Next/Create button pair and the CanvasGroup of all four panels together. The
 * installation-done flag is set from Next on the last step and from Close, and only once both the
 * keyboard mapping and the library base path are stored.
 */
using UnityEngine;
using UnityEngine.InputSystem;

/*
 * Handles Setup Breadbox panel's tab selection and starting main setup flow.
 */
public class SetupBreadboxTabController : MonoBehaviour
{
    /// <summary>
    /// These three tab objects act as step markers; exactly one of them is active after Start and
    /// after each Select method.
    /// </summary>
    public GameObject setupBreadboxTab;
    public GameObject setupLibrariesTab;
    public GameObject setupKeyboardLayoutTab;

    public GameObject setupBreadboxPanel, setupLibrariesPanel, setupKeyboardLayout, setupEmulatorsPanel;
    public GameObject buttonNext, buttonCreate;

    private MainController mainController;
    private Properties props;
    private LibrarySetupController librarySetupController;
    private KeyboardLayoutSetupController keyboardLayoutSetupController;

    // Start is called before the first frame update
    void Start()
    {
        mainController = FindObjectOfType<MainController>();
        props = mainController.props;
 
        // Looked up here so that Create and the keyboard step can call them; both must be in the
        // scene when Start runs.
        librarySetupController = FindObjectOfType<LibrarySetupController>();

        keyboardLayoutSetupController = FindObjectOfType<KeyboardLayoutSetupController>();

        setupBreadboxTab.SetActive(true);
        setupLibrariesTab.SetActive(false);
        setupKeyboardLayoutTab.SetActive(false);
   
        buttonNext.SetActive(true);
        buttonCreate.SetActive(false);

        CanvasTools.SetCanvasGroupActive(setupBreadboxPanel.GetComponent<CanvasGroup>(), true);
        CanvasTools.SetCanvasGroupActive(setupLibrariesPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupKeyboardLayout.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupEmulatorsPanel.GetComponent<CanvasGroup>(), false);
    }

    public void SelectSetupBreadboxTab()
    {
        setupBreadboxTab.SetActive(true);
        setupLibrariesTab.SetActive(false);
        setupKeyboardLayoutTab.SetActive(false);
        
        buttonNext.SetActive(true);
        buttonCreate.SetActive(false);

        CanvasTools.SetCanvasGroupActive(setupBreadboxPanel.GetComponent<CanvasGroup>(), true);
        CanvasTools.SetCanvasGroupActive(setupLibrariesPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupKeyboardLayout.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupEmulatorsPanel.GetComponent<CanvasGroup>(), false);
    }

    public void SelectSetupLibrariesTab()
    {
        setupBreadboxTab.SetActive(false);
        setupLibrariesTab.SetActive(true);
        setupKeyboardLayoutTab.SetActive(false);

        // On the libraries step Next is hidden and Create is shown, so the user must create the
        // library before moving on. Create swaps them back on success.
        buttonNext.SetActive(false);
        buttonCreate.SetActive(true);

        CanvasTools.SetCanvasGroupActive(setupBreadboxPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupLibrariesPanel.GetComponent<CanvasGroup>(), true);
        CanvasTools.SetCanvasGroupActive(setupKeyboardLayout.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupEmulatorsPanel.GetComponent<CanvasGroup>(), false);
    }

    public void SelectSetupKeyboardMappingTab()
    {
        setupBreadboxTab.SetActive(false);
        setupLibrariesTab.SetActive(false);
        setupKeyboardLayoutTab.SetActive(true);

        buttonNext.SetActive(true);
        buttonCreate.SetActive(false);

        CanvasTools.SetCanvasGroupActive(setupBreadboxPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupLibrariesPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupKeyboardLayout.GetComponent<CanvasGroup>(), true);
        CanvasTools.SetCanvasGroupActive(setupEmulatorsPanel.GetComponent<CanvasGroup>(), false);

        // Entering the keyboard step saves the layout shown in the dropdown straight away. This
        // stores DEFAULT_KEYBOARD_MAPPING and the per-machine mappings before the user changes
        // anything.
        keyboardLayoutSetupController.Save();
    }

    public void SelectSetupEmulatorsTab()
    {
        setupBreadboxTab.SetActive(false);
        setupLibrariesTab.SetActive(false);
        setupKeyboardLayoutTab.SetActive(false);

        buttonNext.SetActive(true);
        buttonCreate.SetActive(false);

        // Both the breadbox panel and the emulators panel are activated here, while this
        // controller's own CanvasGroup is hidden at the end.
        CanvasTools.SetCanvasGroupActive(setupBreadboxPanel.GetComponent<CanvasGroup>(), true);
        CanvasTools.SetCanvasGroupActive(setupLibrariesPanel.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupKeyboardLayout.GetComponent<CanvasGroup>(), false);
        CanvasTools.SetCanvasGroupActive(setupEmulatorsPanel.GetComponent<CanvasGroup>(), true);

        // Marking the first step again means a later Next goes to the libraries step.
        setupBreadboxTab.SetActive(true);

        CanvasTools.SetCanvasGroupActive(GetComponent<CanvasGroup>(), false);
    }

    public void Next()
    {
        // Any state where neither of the first two markers is active, including the keyboard step,
        // is treated as the last step.
        if (setupBreadboxTab.activeInHierarchy)
        {
            SelectSetupLibrariesTab();
        }
        else if (setupLibrariesTab.activeInHierarchy)
        {
            SelectSetupKeyboardMappingTab();
        }
        else
        {
            MarkMainInstallationDone();
            SelectSetupEmulatorsTab();
        }
    }

    public void Create()
    {
        // Does nothing outside the libraries step. A failed CreateLibrary leaves Create showing,
        // so it can be tried again.
        if (setupLibrariesTab.activeInHierarchy && librarySetupController.CreateLibrary())
        {
            buttonNext.SetActive(true);
            buttonCreate.SetActive(false);
        }
    }

    public void Close()
    {
        CanvasTools.SetCanvasGroupActive(GetComponent<CanvasGroup>(), false);
        // Closing also tries to set the flag, so a user who closes after finishing the required
        // steps is still marked done.
        MarkMainInstallationDone();
    }

    private void MarkMainInstallationDone()
    {
        // Verify that all the values are there before setting the flag to true

        if (string.IsNullOrEmpty(props.GetProp(Properties.BreadboxPropName.DEFAULT_KEYBOARD_MAPPING)))
        {
            // A missing value leaves MAIN_INSTALLATION_DONE unchanged rather than setting it to
            // false.
            return;
        }
        if (string.IsNullOrEmpty(props.GetProp(Properties.BreadboxPropName.LIBRARY_BASE_PATH)))
        {
            return;
        }
        // bool.ToString stores the text "True".
        props.SetProp(Properties.BreadboxPropName.MAIN_INSTALLATION_DONE, true.ToString());
    }
}
