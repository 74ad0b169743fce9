using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;

// Keyboard: the PC keyboard's actions (VirtualKeyboardController), the on-screen keyboard (OSK) with one key per PC key,
// the 3D keyboard with one key per key of the machine's emulator keymap and the CBM/SHIFT graphics of its keys,
// the footer's keyboard indicator and the input settings panel.
// Start order: a KeyboardKeyController's Start reads the keymap that VirtualKeyboardController.Start loads, and an
// OSKKeyController's Start reads the links that OSKController.Start loads; the objects are made in that order here.
public static partial class Scenes
{
    static partial void AddKeyboard(Machine m)
    {
        SceneBuilder s = m.s;
        bool pet = m.name == "PET";

        var virtualKeyboard = m.Shared<VirtualKeyboardController>("VirtualKeyboard");
        virtualKeyboard.gameController = m.gameController;

        // The 3D keyboard's body, then its keys, each named after its key in the emulator keymap ("Key_A").
        var keyboard = m.Shared<C64KeyboardController>("Keyboard");
        keyboard.keyboardAnim = keyboard.gameObject.AddComponent<Animator>();
        keyboard.gameObject.AddComponent<BoxCollider>();
        if (!pet)
        {
            // Only the C64 and VIC-20 get the power LED; on the PET powerLed1 stays unset.
            keyboard.powerLed1 = s.Add<Light>("PowerLed", keyboard.gameObject);
        }
        SetSerialized(keyboard, "meshHighlighterTop", Highlighter(s, "KeyboardTop", keyboard.gameObject));

        var keys = new Dictionary<string, KeyboardKeyController>();
        foreach (string keyName in KeyMapFinder.FindEmulatorKeyMap(m.name, "").Keys)
        {
            // Each key is a child of the keyboard, named exactly as its keymap key, e.g. "Key_A".
            var key = s.Add<KeyboardKeyController>(keyName, keyboard.gameObject);
            SetSerialized(key, "meshHighlighter", Highlighter(s, keyName + "_Mesh", key.gameObject));
            // Kept by name so the graphs below can find the key they belong to.
            keys[keyName] = key;
        }

        // The graphics on the key fronts: the C64's and VIC-20's letters and five symbol keys have a CBM and a SHIFT
        // graphic, the PET's letters a SHIFT graphic. They are shown when the camera zooms in on the keyboard.
        var graphKeys = keys.Keys.Where(k => k.Length == 5 && char.IsLetter(k[4])).ToList();
        // The filter keeps single-letter keys: "Key_A" has five characters with the letter at
        // index 4. The added symbol keys must be in the keymap, or keys[keyName] below throws a
        // KeyNotFoundException.
        if (!pet)
        {
            graphKeys.AddRange(new[] { "Key_PLUS", "Key_MINUS", "Key_POUND", "Key_AT", "Key_ASTERISK" });
        }
        foreach (string keyName in graphKeys)
        {
            // The PET's keys get only a SHIFT graphic; the others get CBM, then SHIFT.
            foreach (string alt in pet ? new[] { "SHIFT" } : new[] { "CBM", "SHIFT" })
            {
                // Substring(4) drops "Key_": "Key_A" with CBM gives "A_CBM", the object
                // "KeyGraph_A_CBM" and its graph "Graph_A_CBM".
                string name = keyName.Substring(4) + "_" + alt;
                var keyGraph = s.Add<KeyGraphController>("KeyGraph_" + name, keys[keyName].gameObject);
                keyGraph.gameObject.tag = "KeyGraph";
                keyGraph.keyController = keys[keyName];
                keyGraph.altKeyName = ""; // empty in the inspector (Unity keeps "" there): taken from the graph's name
                // Made hidden, so Activate leaves the graph off until it is shown.
                keyGraph.graph = s.Obj("Graph_" + name, keyGraph.gameObject, false);
                keyGraph.graph.AddComponent<MeshRenderer>();
            }
        }

        // The on-screen keyboard: one key per PC key that VirtualKeyboardController follows ("vkey_A"; every OS keymap
        // has these same keys), with its button and label.
        var osk = m.Shared<OSKController>("OSK");
        // Every model reads its key set from the US keymap.
        foreach (string vkey in OS_C64_keymap_US.keymap.Keys)
        {
            var oskKey = s.Add<OSKKeyController>(vkey, osk.gameObject);
            oskKey.gameObject.AddComponent<MeshRenderer>();
            oskKey.gameObject.AddComponent<OSKKeyButtonController>();
            var label = s.Add<TextMeshPro>(vkey + "_Label", oskKey.gameObject).gameObject.AddComponent<OSKCharController>();
            // Substring(5) drops "vkey_": "vkey_A" is labelled "A", shifted or not.
            label.txtLabel = vkey.Substring(5);
            label.txtShiftLabel = vkey.Substring(5);
        }

        var footer = m.Shared<FooterKeyboardController>("FooterKeyboard");
        // Made hidden, so Activate leaves it off.
        footer.FooterKeyboardActive = s.Obj("FooterKeyboardActive", footer.gameObject, false);

        m.Shared<InputSettings>("InputSettings");
        s.Panel("Input_Settings_Panel");
    }

    // A highlighter with its highlighted mesh (MeshHighlighter needs a MeshRenderer on its object).
    static MeshHighlighter Highlighter(SceneBuilder s, string name, GameObject parent)
    {
        // Unlike CameraParts.Highlighter, the MeshRenderer sits on the highlighter's own object,
        // and the highlighted mesh's name ends in "_Highlighted".
        var highlighter = s.Obj(name, parent);
        highlighter.AddComponent<MeshRenderer>();
        var component = highlighter.AddComponent<MeshHighlighter>();
        SetSerialized(component, "highlightedMesh", s.Add<MeshRenderer>(name + "_Highlighted", highlighter));
        return component;
    }

    // An inspector reference kept in a private [SerializeField] field.
    static void SetSerialized(Component component, string field, object value)
    {
        // Only non-public fields are looked up. A public field of that name, or a missing one,
        // makes GetField return null and SetValue throw a NullReferenceException.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }
}
