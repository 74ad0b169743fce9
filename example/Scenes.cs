/*
 * Registers a builder for each scene and builds the Intro, Main and machine scenes from
 * SceneBuilder objects, components and references. The Intro and Main builders each make their own
 * SceneBuilder. The three machine scene names map to model names, so "PET2001-8" builds "PET".
 * BuildMachine creates the properties, machine state and GameController first. It then calls the
 * area methods in a fixed order: power, keyboard, media, settings and camera. The areas share
 * objects through Machine.Shared, and every builder calls Activate only after all of its
 * references are set.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// The scenes Breadbox loads, as Unity's scene files hold them: for each, the objects, components,
// inspector references, names and tags that the scripts read.
public static partial class Scenes
{
    public const string Intro = "Intro";
    public const string Main = "Main";
    /// <summary>
    /// These are the model names that the builders compare against, not the scene names registered
    /// below.
    /// </summary>
    public static readonly string[] Models = { "C64", "PET", "VIC20" };

    public static void Register()
    {
        Host.RegisterScene(Intro, BuildIntro);
        Host.RegisterScene(Main, BuildMain);
        // The lambdas carry the model name, so one BuildMachine serves all three machine scenes.
        Host.RegisterScene("C64", () => BuildMachine("C64"));
        Host.RegisterScene("PET2001-8", () => BuildMachine("PET"));
        Host.RegisterScene("VIC-20", () => BuildMachine("VIC20"));
    }

    static void BuildIntro()
    {
        var s = new SceneBuilder();
        var starter = s.Add<Starter>("Starter");
        starter.starterCameraAnim = s.Add<Animator>("StarterCamera");
        starter.staticSound = new AudioClip { name = "static" };
        // Activate comes last, after the Starter's camera animator and static clip are assigned.
        s.Activate();
    }

    static void BuildMain()
    {
        var s = new SceneBuilder();
        var main = s.Add<MainController>("MainController");
        // The Main scene uses C64Properties whichever model is later chosen.
        main.props = s.Add<C64Properties>("Properties");
        main.mainAnimatorController = main.gameObject.AddComponent<Animator>();
        main.titleBreadbox = s.Add<TextMeshProUGUI>("TitleBreadbox");
        main.homePanel = s.Obj("HomePanel");
        main.modelInfoPanel = s.Panel("ModelInfoPanel");
        main.aboutPanel = s.Panel("AboutPanel");
        main.setupBreadboxPanel = s.Panel("SetupBreadboxPanel");
        main.mainSetupPanel = s.Panel("MainSetupPanel");

        main.infoPanelController = s.Add<InfoPanelController>("InfoPanel");
        main.infoPanelController.infoPanelStart = s.Obj("InfoPanelStart");
        main.infoPanelController.infoPanelImage = s.Add<Image>("InfoPanelImage");

        var field = s.Add<FieldMainMenuUIController>("FieldMainMenuUI");
        field.gameObject.AddComponent<Animator>();
        field.homeAnimator = s.Add<Animator>("HomeAnimator");

        AddComputerItem<C64ModelInfo>(s, main, "C64");
        AddComputerItem<PetModelInfo>(s, main, "PET");
        AddComputerItem<VIC20ModelInfo>(s, main, "VIC20");
        // Enum.GetValues yields every TextFieldType except freeText, which is skipped. A value
        // named X gets a Text "ModelInfo_X", carrying a ModelInfoController, and a title Text
        // "ModelInfoTitle_X".
        foreach (ModelInfoController.TextFieldType type in Enum.GetValues(typeof(ModelInfoController.TextFieldType)))
        {
            if (type != ModelInfoController.TextFieldType.freeText)
            {
                var modelInfo = s.Add<Text>("ModelInfo_" + type, main.modelInfoPanel).gameObject.AddComponent<ModelInfoController>();
                modelInfo.textFieldType = type;
                modelInfo.title = s.Add<Text>("ModelInfoTitle_" + type, main.modelInfoPanel);
            }
        }

        main.aboutPanel.AddComponent<Animator>();
        main.aboutPanel.AddComponent<AboutController>();
        s.Add<ViceCreditsController>("ViceCredits").viceCredits = s.Add<Text>("ViceCreditsText");
        var version = s.Add<VersionNumberController>("VersionNumber");
        version.versionNumber = s.Add<TextMeshProUGUI>("VersionNumberText");
        version.versionNumberMain = s.Add<Text>("VersionNumberMainText");
        s.Add<LogoController>("Logo");
        s.Add<Dispatcher>("Dispatcher");

        // The MainSetupController and its setupEmulatorsPanel must exist before AddSetup, which
        // reaches the installer panel through this component.
        var mainSetup = main.mainSetupPanel.AddComponent<MainSetupController>();
        mainSetup.setupEmulatorsPanel = s.Panel("SetupEmulatorsPanel");
        mainSetup.viceVersionValueField = s.Add<TextMeshProUGUI>("ViceVersionValue", main.mainSetupPanel);
        mainSetup.viceSetupButtonText = s.Add<TextMeshProUGUI>("ViceSetupButtonText", main.mainSetupPanel);
        mainSetup.infoText = s.Add<Text>("InfoText", main.mainSetupPanel);
        mainSetup.exitButton = s.Add<Button>("ExitButton", main.mainSetupPanel);
        s.Add<KeyboardLayoutMainSetupController>("KeyboardLayoutMainSetup", main.mainSetupPanel).keyboarMappingDropdown =
            Dropdown(s, "KeyboardMappingDropdown", main.mainSetupPanel);

        AddSetup(s, main);
        s.Activate();
    }

    static void AddComputerItem<T>(SceneBuilder s, MainController main, string model) where T : ModelInfo
    {
        // The object names follow the model, so "C64" gives "Computer_C64", with sprites
        // "C64_model" and "C64_info".
        var item = s.Add<ComputerItemController>("Computer_" + model, main.homePanel);
        item.mainController = main;
        item.modelProperties = item.gameObject.AddComponent<T>();
        item.modelImage = s.Add<Image>("ModelImage_" + model, item.gameObject);
        item.modelImage.sprite = SceneBuilder.Sprite(model + "_model");
        item.infoImage = s.Add<Image>("InfoImage_" + model, item.gameObject);
        item.infoImage.sprite = SceneBuilder.Sprite(model + "_info");
    }

    /// <summary>
    /// With no parent, the dropdown is added the way s.Add places a parentless object. Its caption
    /// is a child named after it, for example "Dropdown_KEYBOARD_MAPPING_Caption".
    /// </summary>
    public static TMP_Dropdown Dropdown(SceneBuilder s, string name, GameObject parent = null)
    {
        var dropdown = s.Add<TMP_Dropdown>(name, parent);
        dropdown.captionText = s.Add<TextMeshProUGUI>(name + "_Caption", dropdown.gameObject);
        return dropdown;
    }

    // The machine scenes: "C64", "PET2001-8" and "VIC-20".
    public class Machine
    {
        public SceneBuilder s;
        public string name;
        public Properties props;
        public MachineState machineState;
        public GameController gameController;
        /// <summary>
        /// Keys are component types, not names. A second request with the same type but another
        /// name returns the first object, and the new name is ignored. Monitor and PetMonitor are
        /// separate keys.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Type, Component> shared = new System.Collections.Generic.Dictionary<Type, Component>();

        // An object that several areas of the machine use: made by the first that asks, the same one after.
        public T Shared<T>(string name) where T : Component
        {
            // The first request adds the component under its name and records it, and every later
            // request for that type returns the recorded one.
            if (!shared.TryGetValue(typeof(T), out Component component))
            {
                component = s.Add<T>(name);
                shared[typeof(T)] = component;
            }
            return (T)component;
        }
    }

    static void BuildMachine(string name)
    {
        var s = new SceneBuilder();
        var m = new Machine { s = s, name = name };
        // Names other than "C64" and "PET" get VIC20Properties, matching the emulator choice in
        // AddPower.
        m.props = name == "C64" ? s.Add<C64Properties>("Properties")
            : name == "PET" ? s.Add<PetProperties>("Properties")
            : (Properties)s.Add<VIC20Properties>("Properties");
        m.machineState = s.Add<MachineState>("MachineState");
        m.gameController = s.Add<GameController>("GameController");
        // The GameController's properties and state are set before any area runs, because AddPower
        // reads m.gameController at once.
        m.gameController.props = m.props;
        m.gameController.machineState = m.machineState;
        // AddPower must run before AddSettings: the PET colour scheme set up in AddPower is what
        // AddSettings finds already done.
        AddPower(m);
        AddKeyboard(m);
        AddMedia(m);
        AddSettings(m);
        AddCamera(m);
        s.Activate();
    }

    // Each area of the machine adds its objects in its own file.
    static partial void AddSetup(SceneBuilder s, MainController main);
    static partial void AddPower(Machine m);
    static partial void AddKeyboard(Machine m);
    static partial void AddMedia(Machine m);
    static partial void AddSettings(Machine m);
    static partial void AddCamera(Machine m);
}
