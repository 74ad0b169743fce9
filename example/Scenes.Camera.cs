using System.Reflection;
using SplineMesh;
using UnityEngine;

// The Camera area of each machine: the main camera with its Animator ("CameraState" is the view; the host calls the
// animation events), the mouse wheel, the GUI arrows, the blurred background, and on the C64 and VIC-20 the control
// ports, the joystick plugs and the joysticks.
public static partial class Scenes
{
    static partial void AddCamera(Machine m)
    {
        SceneBuilder s = m.s;
        // Every name other than "PET" gets the other camera state and, further down, joysticks and
        // control ports.
        bool pet = m.name == "PET";

        // The main camera: its Animator starts in its default state; its clips' events go to MainCameraController.
        GameObject mainCamera = s.Obj("MainCamera");
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>();
        var mainCameraAnim = mainCamera.AddComponent<Animator>();
        mainCameraAnim.Play(pet ? "PetMainCameraDefault" : "MainCameraDefault");
        mainCamera.AddComponent<MainCameraController>();
        var cameraController = s.Add<CameraController>("CameraController");
        cameraController.mainCameraAnim = mainCameraAnim;
        cameraController.mainCamera = mainCamera;
        m.gameController.cameraController = cameraController;

        m.gameController.mouseInputController = s.Add<MouseInputController>("MouseInputController");
        m.gameController.cursorHandTexture = new Texture2D(32, 32) { name = "cursor_hand" };
        m.gameController.cursorZoomTexture = new Texture2D(32, 32) { name = "cursor_zoom" };
        m.gameController.cursorArrowLeftTexture = new Texture2D(32, 32) { name = "cursor_arrow_left" };
        m.gameController.cursorArrowRightTexture = new Texture2D(32, 32) { name = "cursor_arrow_right" };

        // The GUI buttons (GuiController's) are the arrows to the side and back panels; each lights its arrow on hover.
        foreach (Activateable button in m.Shared<GuiController>("GuiButtons").GetComponentsInChildren<Activateable>(true))
        {
            var arrow = button.gameObject.AddComponent<GuiArrowBehaviour>();
            arrow.arrowMeshRenderer = s.Add<MeshRenderer>(button.name + "_Arrow", button.gameObject);
            // Off until the pointer hovers the button.
            arrow.arrowMeshRenderer.enabled = false;
        }

        // The parts that light up on hover, where their owner left the highlighter to this area.
        CameraParts.LightUp(s, m.Shared<MonitorController>("MonitorController"), "meshHighlighterBorder", "MonitorBorder");
        CameraParts.LightUp(s, m.Shared<ComputerPower>("ComputerPower"), "meshHighlighter", "PowerSwitch");

        // The blurred background behind the menus.
        var blur = s.Add<BlurRenderer>("BlurRenderer");
        blur.blurCamera = s.Add<Camera>("BlurCamera");
        blur.blurMaterial = new Material { name = "Blur" };

        // The PET ends here, with no joysticks, plugs or control ports.
        if (pet)
        {
            return;
        }

        // The joysticks on the table (two on the C64, one on the VIC-20), each with its plug and cable,
        // and the control ports (two on the C64, one on the VIC-20). Port 1 first: the plugs look it up.
        int count = m.name == "C64" ? 2 : 1;
        s.Add<JoystickDevice>("JoystickDevice");
        var ports = new ControlPortController[count];
        for (int i = 0; i < count; i++)
        {
            ports[i] = s.Add<ControlPortController>("ControlPort" + (i + 1));
            // Port numbers start at 1: ControlPort1 has number 1.
            ports[i].controlPortNumber = i + 1;
        }
        var activation = m.Shared<JoystickActivationController>("JoystickActivationController");
        // n runs from 1 to count and matches joyNumber, so JoystickPlug1 and Joystick1 belong
        // together.
        for (int n = 1; n <= count; n++)
        {
            var plug = s.Add<JoystickPlugController>("JoystickPlug" + n);
            plug.gameObject.AddComponent<BoxCollider>();
            plug.joyNumber = n;
            plug.joystickPlugAnim = plug.gameObject.AddComponent<Animator>();
            plug.attachPlugSound = new AudioClip { name = "plug_attach" };
            plug.detachPlugSound = new AudioClip { name = "plug_detach" };
            plug.cableMaterial = new Material { name = "Cable" };
            plug.cableHighlightMaterial = new Material { name = "CableHighlight" };
            plug.cable = s.Add<SplineMeshTiling>("JoystickCable" + n, plug.gameObject);
            plug.cable.material = plug.cableMaterial;
            CameraParts.Inspector(plug, "meshHighlighter", CameraParts.Highlighter(s, "JoystickPlugMesh" + n, plug.gameObject));

            var joystick = s.Add<JoystickController>("Joystick" + n);
            joystick.joyNumber = n;
            joystick.joystickPlugController = plug;
            joystick.joystickAnim = joystick.gameObject.AddComponent<Animator>();
            joystick.joystickLeftButtonAnim = s.Add<Animator>("Joystick" + n + "_LeftButton", joystick.gameObject);
            joystick.joystickRightButtonAnim = s.Add<Animator>("Joystick" + n + "_RightButton", joystick.gameObject);
            joystick.stick = s.Obj("Joystick" + n + "_Stick", joystick.gameObject).transform;
            CameraParts.Inspector(joystick, "meshHighlighter", CameraParts.Highlighter(s, "JoystickMesh" + n, joystick.gameObject));
            // The else branch runs only with two joysticks, for joystick 2.
            if (n == 1)
            {
                activation.joystickController1 = joystick;
            }
            else
            {
                activation.joystickController2 = joystick;
            }
            // Every port gets every plug. On the C64 both ports hold plugs 1 and 2; with one port
            // only plug 1 is set and joystickPlug2Controller stays unset.
            foreach (ControlPortController port in ports)
            {
                if (n == 1)
                {
                    port.joystickPlug1Controller = plug;
                }
                else
                {
                    port.joystickPlug2Controller = plug;
                }
            }
        }
        // The ports point at each other only when there are two; a single port keeps
        // otherControlPort unset.
        if (count == 2)
        {
            ports[0].otherControlPort = ports[1];
            ports[1].otherControlPort = ports[0];
        }
    }

    static class CameraParts
    {
        // A part that lights up: its mesh, and the highlighted mesh that MeshHighlighter turns on and off.
        public static MeshHighlighter Highlighter(SceneBuilder s, string name, GameObject parent)
        {
            // The highlighted mesh is a child of the mesh: "JoystickMesh1" gets
            // "JoystickMesh1_Highlight".
            var mesh = s.Add<MeshRenderer>(name, parent);
            var highlighter = mesh.gameObject.AddComponent<MeshHighlighter>();
            Inspector(highlighter, "highlightedMesh", s.Add<MeshRenderer>(name + "_Highlight", mesh.gameObject));
            return highlighter;
        }

        // Gives the component's highlighter field a highlighter under its object, if it has none yet.
        public static void LightUp(SceneBuilder s, Component target, string field, string name)
        {
            // The field must be declared on the component's own type under this name. A private
            // field of a base type is not found. Otherwise GetField returns null and GetValue
            // throws a NullReferenceException.
            FieldInfo info = target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // A highlighter already in the field is kept, so a second call for the same field adds
            // nothing.
            if (info.GetValue(target) == null)
            {
                info.SetValue(target, Highlighter(s, name, target.gameObject));
            }
        }

        // Sets a private [SerializeField] field, as the inspector does.
        public static void Inspector(object target, string field, object value)
        {
            // As in LightUp, a name GetField cannot find makes it return null and SetValue throw.
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }
    }
}
