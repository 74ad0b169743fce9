using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

using System.Runtime.CompilerServices;


/// <summary>
/// Unity component whose Start dereferences a GameController in the scene and needs an active
/// GameObject named vkey_ plus the key name, carrying an OSKKeyController, for every key field
/// below.
/// </summary>
public class VirtualKeyboardController : MonoBehaviour
{
    /// <summary>
    /// Public, but Start overwrites it with the first GameController found in the scene, so a value
    /// assigned in the Inspector does not survive past Start.
    /// </summary>
    public GameController gameController;
    private OSKController OSK;

    /// <summary>
    /// Created in Awake; its KeyboardMap_FI map owns every callback wired below. OnEnable and
    /// OnDisable use it without a null check, which works because Unity calls Awake before OnEnable
    /// on the same component.
    /// </summary>
    private KeyboardInputControls inputActions;

    /// <summary>
    /// Emulator key map for the current machine, keyed by key name. It is filled once in Start and
    /// read by FindEmulatorKeymapByKey, which treats a null map the same as an unknown key.
    /// </summary>
    private Dictionary<string,KeyboardStructs.KeyLinkMap> keyMaps;

    /// <summary>
    /// On-screen key components, one per physical key action. Each is found by its vkey_ name in
    /// Start, and the Awake callbacks call ButtonPress on them, so they have to be assigned before
    /// the first key event arrives.
    /// </summary>
    private OSKKeyController key_1, key_2, key_3, key_4, key_5, key_6, key_7, key_8, key_9, key_0;
    private OSKKeyController key_A, key_B, key_C, key_D, key_E, key_F, key_G, key_H, key_I, key_J, key_K,key_L;
    private OSKKeyController key_M, key_N, key_O, key_P, key_Q, key_R, key_S, key_T, key_U, key_V, key_W, key_X,key_Y;
    private OSKKeyController key_Z;
    /// <summary>
    /// Editing, cursor and punctuation keys; key_CAPS is driven only through CapsLock and
    /// LockButtonPress, never through ButtonPress.
    /// </summary>
    private OSKKeyController key_BACKQUOTE, key_BACKSLASH, key_BACKSPACE, key_CAPS, key_COMMA,key_CRSR_UP, key_CRSR_DOWN,key_CRSR_LEFT,key_CRSR_RIGHT, key_DELETE, key_END, key_ENTER, key_EQUALS, key_ESC; 
    private OSKKeyController key_HOME, key_INSERT, key_LEFT_BRACKET, key_MINUS, key_OEM1, key_PAGE_DOWN, key_PAGE_UP, key_PERIOD;
    private OSKKeyController key_QUOTE, key_RIGHT_BRACKET, key_SEMICOLON, key_SLASH, key_SPACE, key_TAB; 
    /// <summary>
    /// On-screen modifier keys pressed by the helper methods; there is no on-screen key for left
    /// Alt, so LeftAlt only changes flags.
    /// </summary>
    private OSKKeyController key_LEFT_CTRL, key_LEFT_SHIFT, key_ALT_GR, key_RIGHT_CTRL, key_RIGHT_SHIFT;
    /// <summary>
    /// Keypad keys are separate objects from the number row, so keypad and main-row digits light
    /// different on-screen keys.
    /// </summary>
    private OSKKeyController key_NUM_1, key_NUM_2, key_NUM_3, key_NUM_4, key_NUM_5, key_NUM_6, key_NUM_7, key_NUM_8, key_NUM_9;
    private OSKKeyController key_NUM_0, key_NUM_DIVIDE, key_NUM_ENTER, key_NUM_MINUS, key_NUM_MULTIPLY, key_NUM_PERIOD, key_NUM_PLUS;
    private OSKKeyController key_F1, key_F2, key_F3, key_F4, key_F5, key_F6, key_F7, key_F8, key_F9, key_F10, key_F11, key_F12;
    /// <summary>
    /// Public modifier flags kept alongside modifKeyState, each written only by its helper below.
    /// ALT_GR always changes together with R_ALT because RightAlt sets both. CAPS_LOCK is a latch
    /// that flips on each Caps Lock press instead of following the held key.
    /// </summary>
    public bool L_SHIFT,R_SHIFT,L_ALT,R_ALT,ALT_GR,L_CTRL,R_CTRL,CAPS_LOCK;
    public byte[] keyboardState = new byte[256];

    /// <summary>
    /// Set in Start to true when props reports a C64 or VIC-20 machine; while true, the physical
    /// Tab key is handled as right Ctrl by Tab().
    /// </summary>
    private bool tabIsCtrl;

    /// <summary>
    /// Modifier state handed to the emulator with every key sent through SendKeyboardInput, and
    /// checked there to pick a reverse modifier. Its L_SHIFT and R_SHIFT members follow the
    /// physical Shift keys, while its SHIFT member is driven by Caps Lock.
    /// </summary>
    public KeyboardStructs.RealModifKeyState modifKeyState;

    /// <summary>
    /// Turns the action map on so the callbacks from Awake start firing; each re-enable of the
    /// component turns them back on.
    /// </summary>
    void OnEnable()
    {
        inputActions.KeyboardMap_FI.Enable();
    }
    /// <summary>
    /// Stops every callback wired in Awake while the component is disabled.
    /// </summary>
    void OnDisable()
    {
        inputActions.KeyboardMap_FI.Disable();
    }
    /// <summary>
    /// Creates the actions object and subscribes two callbacks per key: started fires on the press
    /// and sets the matching on-screen key down, and canceled fires on the release and lets it up.
    /// The lambdas read the key fields only when they run, so those fields can still be null here
    /// as long as Start fills them before any input arrives.
    /// </summary>
    void Awake()
    {
        inputActions = new KeyboardInputControls();

        // Number row: each digit action maps one-to-one onto the on-screen key of the same digit.
        inputActions.KeyboardMap_FI._1.started += ctx =>
        {
            key_1.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI._1.canceled += ctx =>
        {
            key_1.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI._2.started += ctx =>
        {
            key_2.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI._2.canceled += ctx =>
        {
            key_2.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI._3.started += ctx =>
        {
            key_3.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI._3.canceled += ctx =>
        {
            key_3.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI._4.started += ctx =>
        {
            key_4.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI._4.canceled += ctx =>
        {
            key_4.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI._5.started += ctx =>
        {
            key_5.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI._5.canceled += ctx =>
        {
            key_5.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI._6.started += ctx =>
        {
            key_6.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI._6.canceled += ctx =>
        {
            key_6.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI._7.started += ctx =>
        {
            key_7.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI._7.canceled += ctx =>
        {
            key_7.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI._8.started += ctx =>
        {
            key_8.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI._8.canceled += ctx =>
        {
            key_8.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI._9.started += ctx =>
        {
            key_9.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI._9.canceled += ctx =>
        {
            key_9.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI._0.started += ctx =>
        {
            key_0.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI._0.canceled += ctx =>
        {
            key_0.ButtonPress(false);
        };
        //alphabetical
        inputActions.KeyboardMap_FI.A.started += ctx =>
        {
            key_A.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.A.canceled += ctx =>
        {
            key_A.ButtonPress(false);
        };
        // Letter actions follow the same pattern. Which physical key each action binds to is
        // defined by the generated KeyboardInputControls bindings, not in this method.
        inputActions.KeyboardMap_FI.B.started += ctx =>
        {
            key_B.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.B.canceled += ctx =>
        {
            key_B.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.C.started += ctx =>
        {
            key_C.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.C.canceled += ctx =>
        {
            key_C.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.D.started += ctx =>
        {
            key_D.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.D.canceled += ctx =>
        {
            key_D.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.E.started += ctx =>
        {
            key_E.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.E.canceled += ctx =>
        {
            key_E.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F.started += ctx =>
        {
            key_F.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F.canceled += ctx =>
        {
            key_F.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.G.started += ctx =>
        {
            key_G.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.G.canceled += ctx =>
        {
            key_G.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.H.started += ctx =>
        {
            key_H.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.H.canceled += ctx =>
        {
            key_H.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.I.started += ctx =>
        {
            key_I.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.I.canceled += ctx =>
        {
            key_I.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.J.started += ctx =>
        {
            key_J.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.J.canceled += ctx =>
        {
            key_J.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.K.started += ctx =>
        {
            key_K.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.K.canceled += ctx =>
        {
            key_K.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.L.started += ctx =>
        {
            key_L.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.L.canceled += ctx =>
        {
            key_L.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.M.started += ctx =>
        {
            key_M.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.M.canceled += ctx =>
        {
            key_M.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.N.started += ctx =>
        {
            key_N.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.N.canceled += ctx =>
        {
            key_N.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.O.started += ctx =>
        {
            key_O.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.O.canceled += ctx =>
        {
            key_O.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.P.started += ctx =>
        {
            key_P.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.P.canceled += ctx =>
        {
            key_P.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Q.started += ctx =>
        {
            key_Q.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Q.canceled += ctx =>
        {
            key_Q.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.R.started += ctx =>
        {
            key_R.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.R.canceled += ctx =>
        {
            key_R.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.S.started += ctx =>
        {
            key_S.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.S.canceled += ctx =>
        {
            key_S.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.T.started += ctx =>
        {
            key_T.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.T.canceled += ctx =>
        {
            key_T.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.U.started += ctx =>
        {
            key_U.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.U.canceled += ctx =>
        {
            key_U.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.V.started += ctx =>
        {
            key_V.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.V.canceled += ctx =>
        {
            key_V.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.W.started += ctx =>
        {
            key_W.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.W.canceled += ctx =>
        {
            key_W.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.X.started += ctx =>
        {
            key_X.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.X.canceled += ctx =>
        {
            key_X.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Y.started += ctx =>
        {
            key_Y.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Y.canceled += ctx =>
        {
            key_Y.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Z.started += ctx =>
        {
            key_Z.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Z.canceled += ctx =>
        {
            key_Z.ButtonPress(false);
        };

        // Punctuation and editing keys pair press and release the same way as letters; only Tab
        // differs further down.
        inputActions.KeyboardMap_FI.Backquote.started += ctx =>
        {
            key_BACKQUOTE.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Backquote.canceled += ctx =>
        {
            key_BACKQUOTE.ButtonPress(false);
        };

        inputActions.KeyboardMap_FI.Backslash.started += ctx =>
        {
            key_BACKSLASH.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Backslash.canceled += ctx =>
        {
            key_BACKSLASH.ButtonPress(false);
        };

        inputActions.KeyboardMap_FI.Backspace.started += ctx =>
        {
            key_BACKSPACE.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Backspace.canceled += ctx =>
        {
            key_BACKSPACE.ButtonPress(false);
        };

        // Each of the four cursor directions has its own action and its own on-screen key.
        inputActions.KeyboardMap_FI.CursorUp.started += ctx =>
        {
            key_CRSR_UP.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.CursorUp.canceled += ctx =>
        {
            key_CRSR_UP.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.CursorDown.started += ctx =>
        {
            key_CRSR_DOWN.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.CursorDown.canceled += ctx =>
        {
            key_CRSR_DOWN.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.CursorLeft.started += ctx =>
        {
            key_CRSR_LEFT.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.CursorLeft.canceled += ctx =>
        {
            key_CRSR_LEFT.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.CursorRight.started += ctx =>
        {
            key_CRSR_RIGHT.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.CursorRight.canceled += ctx =>
        {
            key_CRSR_RIGHT.ButtonPress(false);
        };

        inputActions.KeyboardMap_FI.Comma.started += ctx =>
        {
            key_COMMA.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Comma.canceled += ctx =>
        {
            key_COMMA.ButtonPress(false);
        };

        inputActions.KeyboardMap_FI.Delete.started += ctx =>
        {
            key_DELETE.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Delete.canceled += ctx =>
        {
            key_DELETE.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.End.started += ctx =>
        {
            key_END.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.End.canceled += ctx =>
        {
            key_END.ButtonPress(false);
        };

        inputActions.KeyboardMap_FI.Enter.started += ctx =>
        {
            key_ENTER.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Enter.canceled += ctx =>
        {
            key_ENTER.ButtonPress(false);
        };

        inputActions.KeyboardMap_FI.Equals.started += ctx =>
        {
            key_EQUALS.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Equals.canceled += ctx =>
        {
            key_EQUALS.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Escape.started += ctx =>
        {
            key_ESC.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Escape.canceled += ctx =>
        {
            key_ESC.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Home.started += ctx =>
        {
            key_HOME.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Home.canceled += ctx =>
        {
            key_HOME.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Insert.started += ctx =>
        {
            key_INSERT.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Insert.canceled += ctx =>
        {
            key_INSERT.ButtonPress(false);
        };

        inputActions.KeyboardMap_FI.LeftBracket.started += ctx =>
        {
            key_LEFT_BRACKET.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.LeftBracket.canceled += ctx =>
        {
            key_LEFT_BRACKET.ButtonPress(false);
        };
        // OEM1 is wired like any other key; it reaches key_OEM1 with no special handling.
        inputActions.KeyboardMap_FI.OEM1.started += ctx =>
        {
            key_OEM1.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.OEM1.canceled += ctx =>
        {
            key_OEM1.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.PageDown.started += ctx =>
        {
            key_PAGE_DOWN.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.PageDown.canceled += ctx =>
        {
            key_PAGE_DOWN.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.PageUp.started += ctx =>
        {
            key_PAGE_UP.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.PageUp.canceled += ctx =>
        {
            key_PAGE_UP.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Period.started += ctx =>
        {
            key_PERIOD.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Period.canceled += ctx =>
        {
            key_PERIOD.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Quote.started += ctx =>
        {
            key_QUOTE.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Quote.canceled += ctx =>
        {
            key_QUOTE.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Minus.started += ctx =>
        {
            key_MINUS.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Minus.canceled += ctx =>
        {
            key_MINUS.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.RightBracket.started += ctx =>
        {
            key_RIGHT_BRACKET.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.RightBracket.canceled += ctx =>
        {
            key_RIGHT_BRACKET.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Semicolon.started += ctx =>
        {
            key_SEMICOLON.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Semicolon.canceled += ctx =>
        {
            key_SEMICOLON.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Slash.started += ctx =>
        {
            key_SLASH.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Slash.canceled += ctx =>
        {
            key_SLASH.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Space.started += ctx =>
        {
            key_SPACE.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Space.canceled += ctx =>
        {
            key_SPACE.ButtonPress(false);
        };
        // Tab does not go straight to key_TAB. Tab() decides on each event whether it acts as
        // right Ctrl, because tabIsCtrl is only known once Start has run.
        inputActions.KeyboardMap_FI.Tab.started += ctx =>
        {
            Tab(true);
        };
        inputActions.KeyboardMap_FI.Tab.canceled += ctx =>
        {
            Tab(false);
        };
        
        // Keypad digits light key_NUM_ keys, so keypad 1 moves key_NUM_1 and leaves key_1 alone.
        inputActions.KeyboardMap_FI.Numpad1.started += ctx =>
        {
            key_NUM_1.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Numpad1.canceled += ctx =>
        {
            key_NUM_1.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Numpad2.started += ctx =>
        {
            key_NUM_2.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Numpad2.canceled += ctx =>
        {
            key_NUM_2.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Numpad3.started += ctx =>
        {
            key_NUM_3.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Numpad3.canceled += ctx =>
        {
            key_NUM_3.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Numpad4.started += ctx =>
        {
            key_NUM_4.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Numpad4.canceled += ctx =>
        {
            key_NUM_4.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Numpad5.started += ctx =>
        {
            key_NUM_5.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Numpad5.canceled += ctx =>
        {
            key_NUM_5.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Numpad6.started += ctx =>
        {
            key_NUM_6.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Numpad6.canceled += ctx =>
        {
            key_NUM_6.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Numpad7.started += ctx =>
        {
            key_NUM_7.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Numpad7.canceled += ctx =>
        {
            key_NUM_7.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Numpad8.started += ctx =>
        {
            key_NUM_8.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Numpad8.canceled += ctx =>
        {
            key_NUM_8.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Numpad9.started += ctx =>
        {
            key_NUM_9.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Numpad9.canceled += ctx =>
        {
            key_NUM_9.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.Numpad0.started += ctx =>
        {
            key_NUM_0.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.Numpad0.canceled += ctx =>
        {
            key_NUM_0.ButtonPress(false);
        };

        // Keypad operators and keypad Enter each have their own on-screen key, distinct from the
        // main Enter, Minus and Period keys.
        inputActions.KeyboardMap_FI.NumpadDivide.started += ctx =>
        {
            key_NUM_DIVIDE.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.NumpadDivide.canceled += ctx =>
        {
            key_NUM_DIVIDE.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.NumpadEnter.started += ctx =>
        {
            key_NUM_ENTER.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.NumpadEnter.canceled += ctx =>
        {
            key_NUM_ENTER.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.NumpadMinus.started += ctx =>
        {
            key_NUM_MINUS.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.NumpadMinus.canceled += ctx =>
        {
            key_NUM_MINUS.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.NumpadMultiply.started += ctx =>
        {
            key_NUM_MULTIPLY.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.NumpadMultiply.canceled += ctx =>
        {
            key_NUM_MULTIPLY.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.NumpadPeriod.started += ctx =>
        {
            key_NUM_PERIOD.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.NumpadPeriod.canceled += ctx =>
        {
            key_NUM_PERIOD.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.NumpadPlus.started += ctx =>
        {
            key_NUM_PLUS.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.NumpadPlus.canceled += ctx =>
        {
            key_NUM_PLUS.ButtonPress(false);
        };

        // Function keys F1 to F12 map one-to-one onto their on-screen keys; only F11 does more.
        inputActions.KeyboardMap_FI.F1.started += ctx =>
        {
            key_F1.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F1.canceled += ctx =>
        {
            key_F1.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F2.started += ctx =>
        {
            key_F2.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F2.canceled += ctx =>
        {
            key_F2.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F3.started += ctx =>
        {
            key_F3.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F3.canceled += ctx =>
        {
            key_F3.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F4.started += ctx =>
        {
            key_F4.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F4.canceled += ctx =>
        {
            key_F4.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F5.started += ctx =>
        {
            key_F5.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F5.canceled += ctx =>
        {
            key_F5.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F6.started += ctx =>
        {
            key_F6.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F6.canceled += ctx =>
        {
            key_F6.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F7.started += ctx =>
        {
            key_F7.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F7.canceled += ctx =>
        {
            key_F7.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F8.started += ctx =>
        {
            key_F8.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F8.canceled += ctx =>
        {
            key_F8.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F9.started += ctx =>
        {
            key_F9.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F9.canceled += ctx =>
        {
            key_F9.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F10.started += ctx =>
        {
            key_F10.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F10.canceled += ctx =>
        {
            key_F10.ButtonPress(false);
        };
        // An F11 press lights its key and also toggles full screen, so every press flips the
        // window mode once.
        inputActions.KeyboardMap_FI.F11.started += ctx =>
        {
            key_F11.ButtonPress(true);
            //Full Screen Toggle
            FullScreenToggle();
        };
        // Releasing F11 only lets the on-screen key up; the screen mode is left as the press set
        // it.
        inputActions.KeyboardMap_FI.F11.canceled += ctx =>
        {
            key_F11.ButtonPress(false);
        };
        inputActions.KeyboardMap_FI.F12.started += ctx =>
        {
            key_F12.ButtonPress(true);
        };
        inputActions.KeyboardMap_FI.F12.canceled += ctx =>
        {
            key_F12.ButtonPress(false);
        };

        // Modifier actions go through helper methods that also update the public flags and
        // modifKeyState, instead of only pressing an on-screen key.
        inputActions.KeyboardMap_FI.LeftAlt.started += ctx =>
        {
            LeftAlt(true);
        };
        inputActions.KeyboardMap_FI.LeftAlt.canceled += ctx =>
        {
            LeftAlt(false);
        };
        inputActions.KeyboardMap_FI.RightAlt.started += ctx =>
        {
            RightAlt(true);
        };
        inputActions.KeyboardMap_FI.RightAlt.canceled += ctx =>
        {
            RightAlt(false);
        };
        inputActions.KeyboardMap_FI.LeftCtrl.started += ctx =>
        {
            LeftCtrl(true);
        };
        inputActions.KeyboardMap_FI.LeftCtrl.canceled += ctx =>
        {
            LeftCtrl(false);
        };
        inputActions.KeyboardMap_FI.RightCtrl.started += ctx =>
        {
            RightCtrl(true);
        };
        inputActions.KeyboardMap_FI.RightCtrl.canceled += ctx =>
        {
            RightCtrl(false);
        };
        inputActions.KeyboardMap_FI.LeftShift.started += ctx =>
        {
            LeftShift(true);
        };
        inputActions.KeyboardMap_FI.LeftShift.canceled += ctx =>
        {
            LeftShift(false);
        };
        inputActions.KeyboardMap_FI.RightShift.started += ctx =>
        {
            RightShift(true);
        };
        inputActions.KeyboardMap_FI.RightShift.canceled += ctx =>
        {
            RightShift(false);
        };

        // Both edges are passed on, but CapsLock only acts on the press, so one full press and
        // release toggles the latch once.
        inputActions.KeyboardMap_FI.CapsLock.started += ctx =>
        {
            CapsLock(true);
        };
        inputActions.KeyboardMap_FI.CapsLock.canceled += ctx =>
        {
            CapsLock(false);
        };
    }

    /// <summary>
    /// Records left Alt in the flag and in modifKeyState only. Unlike the other modifier helpers,
    /// it moves no on-screen key and sends nothing to the emulator on release.
    /// </summary>
    void LeftAlt(bool down)
    {
        L_ALT = down;
        modifKeyState.L_ALT = down;
    }

    /// <summary>
    /// Treats right Alt as AltGr: R_ALT and ALT_GR change together in both the flags and
    /// modifKeyState, and the on-screen AltGr key follows. A press is only recorded here; the
    /// emulator learns of it through modifKeyState passed with later keys.
    /// </summary>
    void RightAlt(bool down)
    {
        R_ALT = down;
        ALT_GR = down;
        modifKeyState.R_ALT = down;
        modifKeyState.ALT_GR = down;
        key_ALT_GR.ButtonPress(down);
        // Only a release is forwarded, and only when the machine is powered on and
        // IsEmulatorPresent returns true; otherwise the change stays local to this component.
        if (!down && gameController.machineState.machinePowerOn)
        {
            if (gameController.vice.IsEmulatorPresent())
            {
                SendInputUtil.UpdateAltGrState(gameController.vice.emuWindowHandle, SendInputUtil.KeyEvent.UP);
            }
        }
    }

    /// <summary>
    /// Same pattern as RightAlt for left Ctrl: the flag, modifKeyState and on-screen key follow the
    /// physical key, and a release sends a left-Ctrl key-up to the emulator window handle.
    /// </summary>
    void LeftCtrl(bool down)
    {
        L_CTRL = down;
        modifKeyState.L_CTRL = down;
        key_LEFT_CTRL.ButtonPress(down); 
        if (!down && gameController.machineState.machinePowerOn)
        {
            if (gameController.vice.IsEmulatorPresent())
            {
                SendInputUtil.UpdateLeftCtrlState(gameController.vice.emuWindowHandle, SendInputUtil.KeyEvent.UP);
            }
        }
    }

    /// <summary>
    /// Also reached from Tab when tabIsCtrl is set, so on those machines a Tab press shows on the
    /// right Ctrl key and a Tab release sends a right-Ctrl key-up.
    /// </summary>
    void RightCtrl(bool down)
    {
        R_CTRL = down;
        modifKeyState.R_CTRL = down;
        key_RIGHT_CTRL.ButtonPress(down);
        if (!down && gameController.machineState.machinePowerOn)
        {
            if (gameController.vice.IsEmulatorPresent())
            {
                SendInputUtil.UpdateRightCtrlState(gameController.vice.emuWindowHandle, SendInputUtil.KeyEvent.UP);
            }
        }
    }

    /// <summary>
    /// Tracks left Shift apart from Caps Lock: L_SHIFT and modifKeyState.L_SHIFT change here, while
    /// modifKeyState.SHIFT belongs to CapsLock.
    /// </summary>
    void LeftShift(bool down)
    {
        L_SHIFT = down;
        modifKeyState.L_SHIFT = down;
        key_LEFT_SHIFT.ButtonPress(down);
        if (!down && gameController.machineState.machinePowerOn)
        {
            if (gameController.vice.IsEmulatorPresent())
            {
                SendInputUtil.UpdateLeftShiftState(gameController.vice.emuWindowHandle, SendInputUtil.KeyEvent.UP);
            }
        }
    }

    /// <summary>
    /// Mirror of LeftShift for the right key; SendKeyboardInput treats either Shift being held in
    /// the same way.
    /// </summary>
    void RightShift(bool down)
    {
        R_SHIFT = down;
        modifKeyState.R_SHIFT = down;
        key_RIGHT_SHIFT.ButtonPress(down);
        if (!down && gameController.machineState.machinePowerOn)
        {
            if (gameController.vice.IsEmulatorPresent())
            {
                SendInputUtil.UpdateRightShiftState(gameController.vice.emuWindowHandle, SendInputUtil.KeyEvent.UP);
            }
        }
    }

    /// <summary>
    /// Decides per event. When tabIsCtrl is set, both press and release go to RightCtrl, so R_CTRL
    /// and its release message stay paired. Otherwise only the on-screen Tab key moves, and no
    /// modifier state changes.
    /// </summary>
    void Tab (bool down)
    {
        if (tabIsCtrl)
        {
            RightCtrl(down);
        }
        else
        {
            key_TAB.ButtonPress(down);
        }
    }

    /// <summary>
    /// Public latch driven from the Caps Lock action. A press flips CAPS_LOCK, copies the new value
    /// into modifKeyState.SHIFT and latches the on-screen key with LockButtonPress, while a release
    /// does nothing. For example, starting from false, the first press gives true and the next
    /// gives false, however long each is held.
    /// </summary>
    public void CapsLock(bool down)
    {
        if (down)
        {
            CAPS_LOCK = !CAPS_LOCK;
            modifKeyState.SHIFT = CAPS_LOCK;
            key_CAPS.LockButtonPress(CAPS_LOCK);
        }
    }

    /// <summary>
    /// Switches mode based on Screen.fullScreen. Going to full screen also requests a 1920x1080
    /// full-screen resolution, while leaving it only clears the flag and sets no resolution.
    /// </summary>
    void FullScreenToggle()
    {
        if (Screen.fullScreen)
        {
            Screen.fullScreen = false;
        }
        else
        {
            Screen.fullScreen = true;
            Screen.SetResolution(1920, 1080, true);
        }
    }

    /// <summary>
    /// Resolves scene references and per-machine settings. GameController is found first because
    /// the key map lookup and tabIsCtrl both read gameController.props.
    /// </summary>
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        // Stored in OSK; nothing else in this class reads it.
        OSK = FindObjectOfType<OSKController>();
        // Loads the emulator key map for this machine under the "FI" layout name;
        // FindEmulatorKeymapByKey handles a null result.
        keyMaps = KeyMapFinder.FindEmulatorKeyMap(gameController.props.GetMachineName(), "FI");

        // GameObject.Find only returns active objects, so every vkey_ object has to be active when
        // Start runs. If one is missing, Find returns null, the GetComponent call throws, and the
        // fields after it stay unassigned.
        key_0 = GameObject.Find("vkey_0").GetComponent<OSKKeyController>();
        key_1 = GameObject.Find("vkey_1").GetComponent<OSKKeyController>();
        key_2 = GameObject.Find("vkey_2").GetComponent<OSKKeyController>();
        key_3 = GameObject.Find("vkey_3").GetComponent<OSKKeyController>();
        key_4 = GameObject.Find("vkey_4").GetComponent<OSKKeyController>();
        key_5 = GameObject.Find("vkey_5").GetComponent<OSKKeyController>();
        key_6 = GameObject.Find("vkey_6").GetComponent<OSKKeyController>();
        key_7 = GameObject.Find("vkey_7").GetComponent<OSKKeyController>();
        key_8 = GameObject.Find("vkey_8").GetComponent<OSKKeyController>();
        key_9 = GameObject.Find("vkey_9").GetComponent<OSKKeyController>();
        key_A = GameObject.Find("vkey_A").GetComponent<OSKKeyController>();
        key_B = GameObject.Find("vkey_B").GetComponent<OSKKeyController>();
        key_C = GameObject.Find("vkey_C").GetComponent<OSKKeyController>();
        key_D = GameObject.Find("vkey_D").GetComponent<OSKKeyController>();
        key_E = GameObject.Find("vkey_E").GetComponent<OSKKeyController>();
        key_F = GameObject.Find("vkey_F").GetComponent<OSKKeyController>();
        key_G = GameObject.Find("vkey_G").GetComponent<OSKKeyController>();
        key_H = GameObject.Find("vkey_H").GetComponent<OSKKeyController>();
        key_I = GameObject.Find("vkey_I").GetComponent<OSKKeyController>();
        key_J = GameObject.Find("vkey_J").GetComponent<OSKKeyController>();
        key_K = GameObject.Find("vkey_K").GetComponent<OSKKeyController>();
        key_L = GameObject.Find("vkey_L").GetComponent<OSKKeyController>();
        key_M = GameObject.Find("vkey_M").GetComponent<OSKKeyController>();
        key_N = GameObject.Find("vkey_N").GetComponent<OSKKeyController>();
        key_O = GameObject.Find("vkey_O").GetComponent<OSKKeyController>();
        key_P = GameObject.Find("vkey_P").GetComponent<OSKKeyController>();
        key_Q = GameObject.Find("vkey_Q").GetComponent<OSKKeyController>();
        key_R = GameObject.Find("vkey_R").GetComponent<OSKKeyController>();
        key_S = GameObject.Find("vkey_S").GetComponent<OSKKeyController>();
        key_T = GameObject.Find("vkey_T").GetComponent<OSKKeyController>();
        key_U = GameObject.Find("vkey_U").GetComponent<OSKKeyController>();
        key_V = GameObject.Find("vkey_V").GetComponent<OSKKeyController>();
        key_W = GameObject.Find("vkey_W").GetComponent<OSKKeyController>();
        key_X = GameObject.Find("vkey_X").GetComponent<OSKKeyController>();
        key_Y = GameObject.Find("vkey_Y").GetComponent<OSKKeyController>();
        key_Z = GameObject.Find("vkey_Z").GetComponent<OSKKeyController>();
        key_BACKQUOTE = GameObject.Find("vkey_BACKQUOTE").GetComponent<OSKKeyController>();
        key_BACKSLASH = GameObject.Find("vkey_BACKSLASH").GetComponent<OSKKeyController>();
        key_BACKSPACE = GameObject.Find("vkey_BACKSPACE").GetComponent<OSKKeyController>();
        key_CAPS = GameObject.Find("vkey_CAPS").GetComponent<OSKKeyController>();
        key_COMMA = GameObject.Find("vkey_COMMA").GetComponent<OSKKeyController>();
        key_CRSR_UP = GameObject.Find("vkey_CRSR_UP").GetComponent<OSKKeyController>();
        key_CRSR_DOWN = GameObject.Find("vkey_CRSR_DOWN").GetComponent<OSKKeyController>();
        key_CRSR_LEFT = GameObject.Find("vkey_CRSR_LEFT").GetComponent<OSKKeyController>();
        key_CRSR_RIGHT = GameObject.Find("vkey_CRSR_RIGHT").GetComponent<OSKKeyController>();
        key_DELETE = GameObject.Find("vkey_DELETE").GetComponent<OSKKeyController>();
        key_END = GameObject.Find("vkey_END").GetComponent<OSKKeyController>();
        key_ENTER = GameObject.Find("vkey_ENTER").GetComponent<OSKKeyController>();
        key_EQUALS = GameObject.Find("vkey_EQUALS").GetComponent<OSKKeyController>();
        key_ESC = GameObject.Find("vkey_ESC").GetComponent<OSKKeyController>();
        key_HOME = GameObject.Find("vkey_HOME").GetComponent<OSKKeyController>();
        key_INSERT = GameObject.Find("vkey_INSERT").GetComponent<OSKKeyController>();
        key_LEFT_BRACKET = GameObject.Find("vkey_LEFT_BRACKET").GetComponent<OSKKeyController>();
        key_MINUS = GameObject.Find("vkey_MINUS").GetComponent<OSKKeyController>();
        key_OEM1 = GameObject.Find("vkey_OEM1").GetComponent<OSKKeyController>();
        key_PAGE_DOWN = GameObject.Find("vkey_PAGE_DOWN").GetComponent<OSKKeyController>();
        key_PAGE_UP = GameObject.Find("vkey_PAGE_UP").GetComponent<OSKKeyController>();
        key_PERIOD = GameObject.Find("vkey_PERIOD").GetComponent<OSKKeyController>();
        key_QUOTE = GameObject.Find("vkey_QUOTE").GetComponent<OSKKeyController>();
        key_RIGHT_BRACKET = GameObject.Find("vkey_RIGHT_BRACKET").GetComponent<OSKKeyController>();
        key_SEMICOLON = GameObject.Find("vkey_SEMICOLON").GetComponent<OSKKeyController>();
        key_SLASH = GameObject.Find("vkey_SLASH").GetComponent<OSKKeyController>();
        key_SPACE = GameObject.Find("vkey_SPACE").GetComponent<OSKKeyController>();
        key_TAB = GameObject.Find("vkey_TAB").GetComponent<OSKKeyController>();
        // The on-screen modifier keys are found here too; RightAlt, LeftCtrl, RightCtrl, LeftShift
        // and RightShift press them directly.
        key_ALT_GR = GameObject.Find("vkey_ALT_GR").GetComponent<OSKKeyController>();
        key_LEFT_CTRL = GameObject.Find("vkey_LEFT_CTRL").GetComponent<OSKKeyController>();
        key_LEFT_SHIFT = GameObject.Find("vkey_LEFT_SHIFT").GetComponent<OSKKeyController>();
        key_RIGHT_CTRL = GameObject.Find("vkey_RIGHT_CTRL").GetComponent<OSKKeyController>();
        key_RIGHT_SHIFT = GameObject.Find("vkey_RIGHT_SHIFT").GetComponent<OSKKeyController>();
        key_NUM_1 = GameObject.Find("vkey_NUM_1").GetComponent<OSKKeyController>();
        key_NUM_2 = GameObject.Find("vkey_NUM_2").GetComponent<OSKKeyController>();
        key_NUM_3 = GameObject.Find("vkey_NUM_3").GetComponent<OSKKeyController>();
        key_NUM_4 = GameObject.Find("vkey_NUM_4").GetComponent<OSKKeyController>();
        key_NUM_5 = GameObject.Find("vkey_NUM_5").GetComponent<OSKKeyController>();
        key_NUM_6 = GameObject.Find("vkey_NUM_6").GetComponent<OSKKeyController>();
        key_NUM_7 = GameObject.Find("vkey_NUM_7").GetComponent<OSKKeyController>();
        key_NUM_8 = GameObject.Find("vkey_NUM_8").GetComponent<OSKKeyController>();
        key_NUM_9 = GameObject.Find("vkey_NUM_9").GetComponent<OSKKeyController>();
        key_NUM_0 = GameObject.Find("vkey_NUM_0").GetComponent<OSKKeyController>();
        key_NUM_DIVIDE = GameObject.Find("vkey_NUM_DIVIDE").GetComponent<OSKKeyController>();
        key_NUM_ENTER = GameObject.Find("vkey_NUM_ENTER").GetComponent<OSKKeyController>();
        key_NUM_MINUS = GameObject.Find("vkey_NUM_MINUS").GetComponent<OSKKeyController>();
        key_NUM_MULTIPLY = GameObject.Find("vkey_NUM_MULTIPLY").GetComponent<OSKKeyController>();
        key_NUM_PERIOD = GameObject.Find("vkey_NUM_PERIOD").GetComponent<OSKKeyController>();
        key_NUM_PLUS = GameObject.Find("vkey_NUM_PLUS").GetComponent<OSKKeyController>();
        key_F1 = GameObject.Find("vkey_F1").GetComponent<OSKKeyController>();
        key_F2 = GameObject.Find("vkey_F2").GetComponent<OSKKeyController>();
        key_F3 = GameObject.Find("vkey_F3").GetComponent<OSKKeyController>();
        key_F4 = GameObject.Find("vkey_F4").GetComponent<OSKKeyController>();
        key_F5 = GameObject.Find("vkey_F5").GetComponent<OSKKeyController>();
        key_F6 = GameObject.Find("vkey_F6").GetComponent<OSKKeyController>();
        key_F7 = GameObject.Find("vkey_F7").GetComponent<OSKKeyController>();
        key_F8 = GameObject.Find("vkey_F8").GetComponent<OSKKeyController>();
        key_F9 = GameObject.Find("vkey_F9").GetComponent<OSKKeyController>();
        key_F10 = GameObject.Find("vkey_F10").GetComponent<OSKKeyController>();
        key_F11 = GameObject.Find("vkey_F11").GetComponent<OSKKeyController>();
        key_F12 = GameObject.Find("vkey_F12").GetComponent<OSKKeyController>();

        // Decided once, after the key lookups; Tab reads it on every event.
        tabIsCtrl = gameController.props.IsMachineC64() || gameController.props.IsMachineVIC20();
    }

    /// <summary>
    /// Forwards one key link to the emulator with the current modifier state and a reverse-modifier
    /// hint. The hint names a held modifier that the link's output does not ask for: SHIFT if
    /// either physical Shift is down but the output lacks SHIFT, otherwise ALT_GR if AltGr is down
    /// but the output lacks ALT_GR, otherwise NONE.
    /// </summary>
    public void SendKeyboardInput(KeyboardStructs.KeyOutLink keyOutLink, bool down)
    {
        SendInputUtil.ReverseModif rModif = SendInputUtil.ReverseModif.NONE;
        // Shift is tested first, so when Shift and AltGr are both held and neither is wanted, only
        // SHIFT is reported. Caps Lock's modifKeyState.SHIFT plays no part in this test. For
        // example, if the output has SHIFT while Shift and AltGr are held, the first test fails
        // and the result is ALT_GR.
        if (!keyOutLink.keyOut.modifKey.SHIFT && (modifKeyState.L_SHIFT || modifKeyState.R_SHIFT))
        {
            rModif = SendInputUtil.ReverseModif.SHIFT;
        } else
        if (!keyOutLink.keyOut.modifKey.ALT_GR && modifKeyState.ALT_GR)
        {
            rModif = SendInputUtil.ReverseModif.ALT_GR;    
        }
        // vice receives the link, the press or release edge, the whole modifier state and the hint
        // in one call.
        gameController.vice.SendKeyboardInput(keyOutLink, down, modifKeyState, rModif);
    }

    /// <summary>
    /// Looks up the key map entry for a key name and returns it with every output character filled
    /// in. A link whose keyOut.key is '\0' gets its vK_Code cast to char; for example, vK_Code 65
    /// becomes 'A'. The arrays belong to the dictionary entry, so the filled values stay there and
    /// later lookups find nothing left to change.
    /// </summary>
    public KeyboardStructs.KeyLinkMap FindEmulatorKeymapByKey (string key)
    {
        // A null keyMaps, an unknown key, or an entry whose keyLinks is null all fall through to
        // the "NONE" result below.
        if (keyMaps != null && keyMaps.TryGetValue(key, out KeyboardStructs.KeyLinkMap value))
        {
            if (value.keyLinks != null)
            {
                // Only blanks are filled: a link that already holds a character keeps it, even if
                // its vK_Code would give a different one.
                for (int i = 0; i < value.keyLinks.Length; i++)
                {
                    if (value.keyLinks[i].keyOut.key == '\0')
                    {
                        value.keyLinks[i].keyOut.key = (char)value.keyLinks[i].keyOut.vK_Code;
                    }
                }
                // keyPressKeyLinks is optional and filled only when present. Because it sits
                // inside the keyLinks check, it is never filled for an entry whose keyLinks is
                // null.
                if (value.keyPressKeyLinks != null)
                {
                    for (int i = 0; i < value.keyPressKeyLinks.Length; i++)
                    {
                        if (value.keyPressKeyLinks[i].keyOut.key == '\0')
                        {
                            value.keyPressKeyLinks[i].keyOut.key = (char)value.keyPressKeyLinks[i].keyOut.vK_Code;
                        }
                    }
                }

                return value;
            }
        }

        // A failed lookup is logged and answered with a new map whose keyName is "NONE" and whose
        // other members keep their defaults, so a caller can detect the miss by keyName.
        Debug.Log("keymap not found for key: " + key);
        KeyboardStructs.KeyLinkMap emptyLinkMap = new KeyboardStructs.KeyLinkMap();
        emptyLinkMap.keyName = "NONE";
        return emptyLinkMap;
    }

    void OnGUI()
    {
    }

    /// <summary>
    /// Logs the key code and character of the current IMGUI event when it is a key event.
    /// Event.current is only set while Unity is processing IMGUI events, as during OnGUI.
    /// </summary>
    void LogKeyEvents()
    {
        Event e = Event.current;

        if (e.isKey)
        {
            Debug.Log("Detected key code: " + e.keyCode.ToString() + " - " + e.character.ToString());
        }
    }
}
