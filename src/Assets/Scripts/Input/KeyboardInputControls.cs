// Input actions of Breadbox, in the shape of the class Unity's Input System generates from the project's input actions asset
// (the asset is not in the repository): map "Mouse" with the wheel, map "KeyboardMap_FI" with one action per PC key the
// virtual keyboard follows. "OEM1" is the extra key of ISO keyboards, beside the left shift ("<" and ">" on a Nordic layout).
using UnityEngine.InputSystem;

public class KeyboardInputControls
{
    /// <summary>
    /// Builds both maps at once. A new InputActionMap starts disabled, so neither map reports any
    /// input until a caller runs Enable on the wrapper it needs.
    /// </summary>
    public KeyboardInputControls()
    {
        // The Mouse map is built first, but neither constructor reads the other map, so the order
        // of these two lines does not matter.
        Mouse = new MouseActions();
        KeyboardMap_FI = new KeyboardMap_FIActions();
    }

    /// <summary>
    /// These are read-only auto-properties set once in the constructor. Every caller of one
    /// KeyboardInputControls instance shares the same two wrappers and their enabled state.
    /// </summary>
    public MouseActions @Mouse { get; }
    public KeyboardMap_FIActions @KeyboardMap_FI { get; }

    /// <summary>
    /// Wraps the "Mouse" map. Its map is separate from the keyboard map, so enabling or disabling
    /// it leaves the keys alone.
    /// </summary>
    public class MouseActions
    {
        /// <summary>
        /// The field initialiser creates the map before the constructor body adds actions to it.
        /// Actions can only be added while the map is disabled, which a new map is.
        /// </summary>
        private readonly InputActionMap m_Map = new InputActionMap("Mouse");

        public MouseActions()
        {
            // AddAction without a type makes a Value action. Bound to the mouse scroll control,
            // its value is that control's Vector2, read with ReadValue<Vector2>().
            m_Map.AddAction("Scroll", binding: "<Mouse>/scroll");
        }

        /// <summary>
        /// Looks the action up by name on each access instead of caching it. The lookup returns the
        /// same InputAction every time, and returns null if this name and the one in the
        /// constructor ever differ.
        /// </summary>
        public InputAction @Scroll => m_Map.FindAction("Scroll");

        /// <summary>
        /// Enables the map's actions, after which the scroll action raises its started, performed
        /// and canceled callbacks.
        /// </summary>
        public void Enable()
        {
            m_Map.Enable();
        }

        /// <summary>
        /// Disabling stops the callbacks and cancels any action that is in progress at that moment.
        /// </summary>
        public void Disable()
        {
            m_Map.Disable();
        }
    }

    /// <summary>
    /// Wraps the map with one action per PC key. Each binding names its key by its position on the
    /// keyboard, so the key at the US "a" position triggers A whatever letter the active layout
    /// prints on it.
    /// </summary>
    public class KeyboardMap_FIActions
    {
        /// <summary>
        /// Like the Mouse map, this map is created disabled, filled only in the constructor, and
        /// belongs to this wrapper alone.
        /// </summary>
        private readonly InputActionMap m_Map = new InputActionMap("KeyboardMap_FI");

        /// <summary>
        /// Each action gets exactly one binding and the name its property below passes to
        /// FindAction. A key added here needs a matching property, and renaming only one side makes
        /// that property return null.
        /// </summary>
        public KeyboardMap_FIActions()
        {
            // The digit actions are named by the bare digit. A C# name cannot start with a digit,
            // so their properties below are _1 to _0.
            m_Map.AddAction("1", binding: "<Keyboard>/1");
            m_Map.AddAction("2", binding: "<Keyboard>/2");
            m_Map.AddAction("3", binding: "<Keyboard>/3");
            m_Map.AddAction("4", binding: "<Keyboard>/4");
            m_Map.AddAction("5", binding: "<Keyboard>/5");
            m_Map.AddAction("6", binding: "<Keyboard>/6");
            m_Map.AddAction("7", binding: "<Keyboard>/7");
            m_Map.AddAction("8", binding: "<Keyboard>/8");
            m_Map.AddAction("9", binding: "<Keyboard>/9");
            m_Map.AddAction("0", binding: "<Keyboard>/0");
            m_Map.AddAction("A", binding: "<Keyboard>/a");
            m_Map.AddAction("B", binding: "<Keyboard>/b");
            m_Map.AddAction("C", binding: "<Keyboard>/c");
            m_Map.AddAction("D", binding: "<Keyboard>/d");
            m_Map.AddAction("E", binding: "<Keyboard>/e");
            m_Map.AddAction("F", binding: "<Keyboard>/f");
            m_Map.AddAction("G", binding: "<Keyboard>/g");
            m_Map.AddAction("H", binding: "<Keyboard>/h");
            m_Map.AddAction("I", binding: "<Keyboard>/i");
            m_Map.AddAction("J", binding: "<Keyboard>/j");
            m_Map.AddAction("K", binding: "<Keyboard>/k");
            m_Map.AddAction("L", binding: "<Keyboard>/l");
            m_Map.AddAction("M", binding: "<Keyboard>/m");
            m_Map.AddAction("N", binding: "<Keyboard>/n");
            m_Map.AddAction("O", binding: "<Keyboard>/o");
            m_Map.AddAction("P", binding: "<Keyboard>/p");
            m_Map.AddAction("Q", binding: "<Keyboard>/q");
            m_Map.AddAction("R", binding: "<Keyboard>/r");
            m_Map.AddAction("S", binding: "<Keyboard>/s");
            m_Map.AddAction("T", binding: "<Keyboard>/t");
            m_Map.AddAction("U", binding: "<Keyboard>/u");
            m_Map.AddAction("V", binding: "<Keyboard>/v");
            m_Map.AddAction("W", binding: "<Keyboard>/w");
            m_Map.AddAction("X", binding: "<Keyboard>/x");
            m_Map.AddAction("Y", binding: "<Keyboard>/y");
            m_Map.AddAction("Z", binding: "<Keyboard>/z");
            // From here the punctuation keys are named by their US-layout positions. On a Finnish
            // layout "semicolon" is the Ö key, "quote" is Ä and "leftBracket" is Å, so each action
            // name says where the key sits, not what it types.
            m_Map.AddAction("Backquote", binding: "<Keyboard>/backquote");
            m_Map.AddAction("Backslash", binding: "<Keyboard>/backslash");
            m_Map.AddAction("Backspace", binding: "<Keyboard>/backspace");
            m_Map.AddAction("CursorUp", binding: "<Keyboard>/upArrow");
            m_Map.AddAction("CursorDown", binding: "<Keyboard>/downArrow");
            m_Map.AddAction("CursorLeft", binding: "<Keyboard>/leftArrow");
            m_Map.AddAction("CursorRight", binding: "<Keyboard>/rightArrow");
            m_Map.AddAction("Comma", binding: "<Keyboard>/comma");
            m_Map.AddAction("Delete", binding: "<Keyboard>/delete");
            m_Map.AddAction("End", binding: "<Keyboard>/end");
            // "enter" is the main Enter key only. The keypad's Enter is the separate NumpadEnter
            // action, so the two can be told apart.
            m_Map.AddAction("Enter", binding: "<Keyboard>/enter");
            m_Map.AddAction("Equals", binding: "<Keyboard>/equals");
            m_Map.AddAction("Escape", binding: "<Keyboard>/escape");
            m_Map.AddAction("Home", binding: "<Keyboard>/home");
            m_Map.AddAction("Insert", binding: "<Keyboard>/insert");
            m_Map.AddAction("LeftBracket", binding: "<Keyboard>/leftBracket");
            m_Map.AddAction("OEM1", binding: "<Keyboard>/OEM1");
            m_Map.AddAction("PageDown", binding: "<Keyboard>/pageDown");
            m_Map.AddAction("PageUp", binding: "<Keyboard>/pageUp");
            m_Map.AddAction("Period", binding: "<Keyboard>/period");
            m_Map.AddAction("Quote", binding: "<Keyboard>/quote");
            // "minus" is the key to the right of 0, which prints + on a Finnish layout; "equals"
            // beside it prints the acute accent there.
            m_Map.AddAction("Minus", binding: "<Keyboard>/minus");
            m_Map.AddAction("RightBracket", binding: "<Keyboard>/rightBracket");
            m_Map.AddAction("Semicolon", binding: "<Keyboard>/semicolon");
            m_Map.AddAction("Slash", binding: "<Keyboard>/slash");
            m_Map.AddAction("Space", binding: "<Keyboard>/space");
            m_Map.AddAction("Tab", binding: "<Keyboard>/tab");
            // The keypad keys are actions of their own, apart from the row digits above: pressing
            // keypad 1 triggers Numpad1 and not _1.
            m_Map.AddAction("Numpad0", binding: "<Keyboard>/numpad0");
            m_Map.AddAction("Numpad1", binding: "<Keyboard>/numpad1");
            m_Map.AddAction("Numpad2", binding: "<Keyboard>/numpad2");
            m_Map.AddAction("Numpad3", binding: "<Keyboard>/numpad3");
            m_Map.AddAction("Numpad4", binding: "<Keyboard>/numpad4");
            m_Map.AddAction("Numpad5", binding: "<Keyboard>/numpad5");
            m_Map.AddAction("Numpad6", binding: "<Keyboard>/numpad6");
            m_Map.AddAction("Numpad7", binding: "<Keyboard>/numpad7");
            m_Map.AddAction("Numpad8", binding: "<Keyboard>/numpad8");
            m_Map.AddAction("Numpad9", binding: "<Keyboard>/numpad9");
            m_Map.AddAction("NumpadDivide", binding: "<Keyboard>/numpadDivide");
            m_Map.AddAction("NumpadEnter", binding: "<Keyboard>/numpadEnter");
            m_Map.AddAction("NumpadMinus", binding: "<Keyboard>/numpadMinus");
            m_Map.AddAction("NumpadMultiply", binding: "<Keyboard>/numpadMultiply");
            m_Map.AddAction("NumpadPeriod", binding: "<Keyboard>/numpadPeriod");
            m_Map.AddAction("NumpadPlus", binding: "<Keyboard>/numpadPlus");
            m_Map.AddAction("F1", binding: "<Keyboard>/f1");
            m_Map.AddAction("F2", binding: "<Keyboard>/f2");
            m_Map.AddAction("F3", binding: "<Keyboard>/f3");
            m_Map.AddAction("F4", binding: "<Keyboard>/f4");
            m_Map.AddAction("F5", binding: "<Keyboard>/f5");
            m_Map.AddAction("F6", binding: "<Keyboard>/f6");
            m_Map.AddAction("F7", binding: "<Keyboard>/f7");
            m_Map.AddAction("F8", binding: "<Keyboard>/f8");
            m_Map.AddAction("F9", binding: "<Keyboard>/f9");
            m_Map.AddAction("F10", binding: "<Keyboard>/f10");
            m_Map.AddAction("F11", binding: "<Keyboard>/f11");
            m_Map.AddAction("F12", binding: "<Keyboard>/f12");
            // The modifiers are split into left and right actions. Holding left shift triggers
            // LeftShift only, so a caller that wants either shift must check both.
            m_Map.AddAction("LeftAlt", binding: "<Keyboard>/leftAlt");
            m_Map.AddAction("RightAlt", binding: "<Keyboard>/rightAlt");
            m_Map.AddAction("LeftCtrl", binding: "<Keyboard>/leftCtrl");
            m_Map.AddAction("RightCtrl", binding: "<Keyboard>/rightCtrl");
            m_Map.AddAction("LeftShift", binding: "<Keyboard>/leftShift");
            m_Map.AddAction("RightShift", binding: "<Keyboard>/rightShift");
            // CapsLock is bound like any other key: its action follows the key being held down,
            // not the lock state the keyboard shows.
            m_Map.AddAction("CapsLock", binding: "<Keyboard>/capsLock");
        }

        /// <summary>
        /// Each property below repeats a FindAction name lookup on every read. Code that reads one
        /// every frame does that lookup each time, and keeping the returned InputAction avoids it.
        /// </summary>
        public InputAction @_1 => m_Map.FindAction("1");
        public InputAction @_2 => m_Map.FindAction("2");
        public InputAction @_3 => m_Map.FindAction("3");
        public InputAction @_4 => m_Map.FindAction("4");
        public InputAction @_5 => m_Map.FindAction("5");
        public InputAction @_6 => m_Map.FindAction("6");
        public InputAction @_7 => m_Map.FindAction("7");
        public InputAction @_8 => m_Map.FindAction("8");
        public InputAction @_9 => m_Map.FindAction("9");
        public InputAction @_0 => m_Map.FindAction("0");
        public InputAction @A => m_Map.FindAction("A");
        public InputAction @B => m_Map.FindAction("B");
        public InputAction @C => m_Map.FindAction("C");
        public InputAction @D => m_Map.FindAction("D");
        public InputAction @E => m_Map.FindAction("E");
        public InputAction @F => m_Map.FindAction("F");
        public InputAction @G => m_Map.FindAction("G");
        public InputAction @H => m_Map.FindAction("H");
        public InputAction @I => m_Map.FindAction("I");
        public InputAction @J => m_Map.FindAction("J");
        public InputAction @K => m_Map.FindAction("K");
        public InputAction @L => m_Map.FindAction("L");
        public InputAction @M => m_Map.FindAction("M");
        public InputAction @N => m_Map.FindAction("N");
        public InputAction @O => m_Map.FindAction("O");
        public InputAction @P => m_Map.FindAction("P");
        public InputAction @Q => m_Map.FindAction("Q");
        public InputAction @R => m_Map.FindAction("R");
        public InputAction @S => m_Map.FindAction("S");
        public InputAction @T => m_Map.FindAction("T");
        public InputAction @U => m_Map.FindAction("U");
        public InputAction @V => m_Map.FindAction("V");
        public InputAction @W => m_Map.FindAction("W");
        public InputAction @X => m_Map.FindAction("X");
        public InputAction @Y => m_Map.FindAction("Y");
        public InputAction @Z => m_Map.FindAction("Z");
        public InputAction @Backquote => m_Map.FindAction("Backquote");
        public InputAction @Backslash => m_Map.FindAction("Backslash");
        public InputAction @Backspace => m_Map.FindAction("Backspace");
        public InputAction @CursorUp => m_Map.FindAction("CursorUp");
        public InputAction @CursorDown => m_Map.FindAction("CursorDown");
        public InputAction @CursorLeft => m_Map.FindAction("CursorLeft");
        public InputAction @CursorRight => m_Map.FindAction("CursorRight");
        public InputAction @Comma => m_Map.FindAction("Comma");
        public InputAction @Delete => m_Map.FindAction("Delete");
        public InputAction @End => m_Map.FindAction("End");
        public InputAction @Enter => m_Map.FindAction("Enter");
        public InputAction @Equals => m_Map.FindAction("Equals");
        public InputAction @Escape => m_Map.FindAction("Escape");
        public InputAction @Home => m_Map.FindAction("Home");
        public InputAction @Insert => m_Map.FindAction("Insert");
        public InputAction @LeftBracket => m_Map.FindAction("LeftBracket");
        /// <summary>
        /// Binds the extra ISO key. On a keyboard without that key the action still exists but
        /// never triggers.
        /// </summary>
        public InputAction @OEM1 => m_Map.FindAction("OEM1");
        public InputAction @PageDown => m_Map.FindAction("PageDown");
        public InputAction @PageUp => m_Map.FindAction("PageUp");
        public InputAction @Period => m_Map.FindAction("Period");
        public InputAction @Quote => m_Map.FindAction("Quote");
        public InputAction @Minus => m_Map.FindAction("Minus");
        public InputAction @RightBracket => m_Map.FindAction("RightBracket");
        public InputAction @Semicolon => m_Map.FindAction("Semicolon");
        public InputAction @Slash => m_Map.FindAction("Slash");
        public InputAction @Space => m_Map.FindAction("Space");
        public InputAction @Tab => m_Map.FindAction("Tab");
        public InputAction @Numpad0 => m_Map.FindAction("Numpad0");
        public InputAction @Numpad1 => m_Map.FindAction("Numpad1");
        public InputAction @Numpad2 => m_Map.FindAction("Numpad2");
        public InputAction @Numpad3 => m_Map.FindAction("Numpad3");
        public InputAction @Numpad4 => m_Map.FindAction("Numpad4");
        public InputAction @Numpad5 => m_Map.FindAction("Numpad5");
        public InputAction @Numpad6 => m_Map.FindAction("Numpad6");
        public InputAction @Numpad7 => m_Map.FindAction("Numpad7");
        public InputAction @Numpad8 => m_Map.FindAction("Numpad8");
        public InputAction @Numpad9 => m_Map.FindAction("Numpad9");
        public InputAction @NumpadDivide => m_Map.FindAction("NumpadDivide");
        public InputAction @NumpadEnter => m_Map.FindAction("NumpadEnter");
        public InputAction @NumpadMinus => m_Map.FindAction("NumpadMinus");
        public InputAction @NumpadMultiply => m_Map.FindAction("NumpadMultiply");
        public InputAction @NumpadPeriod => m_Map.FindAction("NumpadPeriod");
        public InputAction @NumpadPlus => m_Map.FindAction("NumpadPlus");
        /// <summary>
        /// All twelve function keys are bound as separate actions, each with its own property.
        /// </summary>
        public InputAction @F1 => m_Map.FindAction("F1");
        public InputAction @F2 => m_Map.FindAction("F2");
        public InputAction @F3 => m_Map.FindAction("F3");
        public InputAction @F4 => m_Map.FindAction("F4");
        public InputAction @F5 => m_Map.FindAction("F5");
        public InputAction @F6 => m_Map.FindAction("F6");
        public InputAction @F7 => m_Map.FindAction("F7");
        public InputAction @F8 => m_Map.FindAction("F8");
        public InputAction @F9 => m_Map.FindAction("F9");
        public InputAction @F10 => m_Map.FindAction("F10");
        public InputAction @F11 => m_Map.FindAction("F11");
        public InputAction @F12 => m_Map.FindAction("F12");
        public InputAction @LeftAlt => m_Map.FindAction("LeftAlt");
        public InputAction @RightAlt => m_Map.FindAction("RightAlt");
        public InputAction @LeftCtrl => m_Map.FindAction("LeftCtrl");
        public InputAction @RightCtrl => m_Map.FindAction("RightCtrl");
        public InputAction @LeftShift => m_Map.FindAction("LeftShift");
        public InputAction @RightShift => m_Map.FindAction("RightShift");
        public InputAction @CapsLock => m_Map.FindAction("CapsLock");

        /// <summary>
        /// Enables all of this map's key actions together; nothing in this class enables a single
        /// key.
        /// </summary>
        public void Enable()
        {
            m_Map.Enable();
        }

        /// <summary>
        /// Disables the whole map. An InputAction a caller already got from a property stays a
        /// valid object but reports nothing until Enable is called again.
        /// </summary>
        public void Disable()
        {
            m_Map.Disable();
        }
    }
}
