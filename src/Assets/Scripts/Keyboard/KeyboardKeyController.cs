/*
 * Drives one on-screen key of the virtual keyboard. Start looks up the key's keymap entry by its
 * GameObject name, sorts the entry's output links into one slot per modifier plus a table by link
 * number, and registers pointer handlers on the key. A mouse press picks a link from the virtual
 * keyboard's modifier flags and sends it through ExactInputSender and the vice emulator, then
 * animates the key and plays its sound. Other scripts can press a given link number directly.
 * Start must run before any press, because the links, animator and event trigger are all set
 * there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class KeyboardKeyController : MonoBehaviour {
    private Animator buttonAnim;
    private GameController gameController;
    private ExactInputSender exactInputSender;
    public VirtualKeyboardController virtualKeyboard;
    private EventTrigger trigger;
    [SerializeField]
    private MeshHighlighter meshHighlighter;
    private KeyboardStructs.KeyLinkMap keyMap;
    /// <summary>
    /// Indexed by each link's number, so link numbers must lie in 0–6; a larger number throws in
    /// InitKeyOutLinks.
    /// </summary>
    private KeyboardStructs.KeyOutLink[] KeyPressKeyOutLink = new KeyboardStructs.KeyOutLink[7];
    private KeyboardStructs.KeyOutLink KeyOutLink = null;
    private KeyboardStructs.KeyOutLink KeyOutLinkShift = null;
    private KeyboardStructs.KeyOutLink KeyOutLinkLeftCtrl = null;
    private KeyboardStructs.KeyOutLink KeyOutLinkRightCtrl = null;
    private KeyboardStructs.KeyOutLink KeyOutLinkAltGr = null;
    /// <summary>
    /// Keys seen as held by IsSimKeyPressed, kept between calls so it can report only the
    /// up-to-down change.
    /// </summary>
    private HashSet<WinInput.VirtualKeyCode> vkKeyDown = new HashSet<WinInput.VirtualKeyCode>();
    public int keyOutLinksCount;
    public string keyName;
    public int userKeyboardInput;
    private bool isLowKeyDown;
    private bool tabIsCtrl = false;
    public bool lockKeyState;
    public void Start() {
        lockKeyState = false;
        gameController = FindObjectOfType<GameController>();
        exactInputSender = FindObjectOfType<ExactInputSender>();
        // Chooses which animator bool a press drives: "DownLow" for this machine, "Down"
        // otherwise.
        isLowKeyDown = gameController.props.IsMachinePet2001_8();
        virtualKeyboard = FindObjectOfType<VirtualKeyboardController>();
        buttonAnim = gameObject.GetComponent<Animator>();
        // An Animator already on the key is kept as is; only an added one gets a controller, with
        // VIC-20 using its own.
        if (buttonAnim == null) {
            buttonAnim = gameObject.AddComponent<Animator>();
            if (gameController.props.IsMachineVIC20()) {
                buttonAnim.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animations/Keyboard/KeyboardButton_VIC20");
            } else {
                buttonAnim.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Animations/Keyboard/KeyboardButton");
            }
        }
        // The key is matched to its keymap by the GameObject name, so renaming the object changes
        // which keymap entry it uses.
        keyMap = virtualKeyboard.FindEmulatorKeymapByKey(name);
        keyName = keyMap.keyName;
        // InitKeyOutLinks must run before any pointer event can fire, since every press reads the
        // slots it fills.
        InitKeyOutLinks();
        CreateEventTriggers();
    }

    private void CreateEventTriggers() {
        trigger = gameObject.AddComponent<CustomRightClickFilterEventTrigger>();
        EventTrigger.Entry pointerDown = new EventTrigger.Entry {
            eventID = EventTriggerType.PointerDown,
        };
        pointerDown.callback.AddListener((eventData) => { KeyMouseClick(true); });
        // Shift Lock gets its own handler in place of the usual one, so it sends caps-lock events
        // and no key link.
        if (keyName == "SHIFT_LOCK") {
            pointerDown.callback.RemoveAllListeners();
            pointerDown.callback.AddListener((eventData) => { ClickShiftLock(true); });
        }
        trigger.triggers.Add(pointerDown);

        EventTrigger.Entry pointerUp = new EventTrigger.Entry {
            eventID = EventTriggerType.PointerUp,
        };
        pointerUp.callback.AddListener((eventData) => { KeyMouseClick(false); });
        if (keyName == "SHIFT_LOCK") {
            pointerUp.callback.RemoveAllListeners();
            pointerUp.callback.AddListener((eventData) => { ClickShiftLock(false); });
        }
        trigger.triggers.Add(pointerUp);

        EventTrigger.Entry pointerEnter = new EventTrigger.Entry {
            eventID = EventTriggerType.PointerEnter,
        };
        pointerEnter.callback.AddListener((eventData) => { PointerEnter(); });
        trigger.triggers.Add(pointerEnter);

        EventTrigger.Entry pointerExit = new EventTrigger.Entry {
            eventID = EventTriggerType.PointerExit,
        };
        pointerExit.callback.AddListener((eventData) => { PointerExit(); });
        trigger.triggers.Add(pointerExit);

        EventTrigger.Entry scrolling = new EventTrigger.Entry {
            eventID = EventTriggerType.Scroll,
        };
        scrolling.callback.AddListener((eventData) => { Scroll(); });
        trigger.triggers.Add(scrolling);
    }

    public void ClickShiftLock(bool down) {
        if (down) {
            // The CAPITAL event goes out through SendInputUtil, and the virtual keyboard's
            // CapsLock state is set to match the button's up or down state.
            SendInputUtil.SendKeyboardEvent(WindowsInput.Native.VirtualKeyCode.CAPITAL, SendInputUtil.KeyEvent.DOWN);
            virtualKeyboard.CapsLock(true);
        } else {
            SendInputUtil.SendKeyboardEvent(WindowsInput.Native.VirtualKeyCode.CAPITAL, SendInputUtil.KeyEvent.UP);
            virtualKeyboard.CapsLock(false);
        }
    }

    /// <summary>
    /// Priority order is Shift or caps lock, then left Ctrl, then right Ctrl, then AltGr, then
    /// plain. With Shift and left Ctrl both held, the Shift link is sent.
    /// </summary>
    private void KeyMouseClick(bool down) {
        if (virtualKeyboard.L_SHIFT || virtualKeyboard.R_SHIFT || virtualKeyboard.CAPS_LOCK) {
            KeyMouseClick(KeyOutLinkShift, down);

        } else if (virtualKeyboard.L_CTRL) {
            KeyMouseClick(KeyOutLinkLeftCtrl, down);

        } else if (virtualKeyboard.R_CTRL) {
            KeyMouseClick(KeyOutLinkRightCtrl, down);

        } else if (virtualKeyboard.ALT_GR) {
            KeyMouseClick(KeyOutLinkAltGr, down);

        } else {
            KeyMouseClick(KeyOutLink, down);
        }
    }

    public void KeyMouseClickWithShift(bool down) {
        KeyMouseClick(KeyOutLinkShift, down);
    }

    public void KeyMouseWithLeftCtrl(bool down) {
        KeyMouseClick(KeyOutLinkLeftCtrl, down);
    }

    public void ExactKeyPress(KeyboardStructs.KeyOutLink keyOut, bool down, bool mouseClick) {
        // Sends the chosen link first, then an EOT-coded key event to vice with empty modifiers,
        // and only then plays the animation and sound.
        exactInputSender.SendInput(keyOut, down);

        KeyboardStructs.KeyOutCBM keyOutCbmEOT = new KeyboardStructs.KeyOutCBM() {
            vK_Code = KeyCodeVice.ViceKeyCode.EOT,
            keyName = ""
        };
        gameController.vice.SendKeyboardInput(KeyboardStructs.KeyOutLink.Basic(1, keyOutCbmEOT),
            down, new KeyboardStructs.RealModifKeyState(), SendInputUtil.ReverseModif.NONE);

        PlayClickKeyEffects(keyOut, down, mouseClick);
    }

    public void KeyPress(KeyboardStructs.KeyOutLink keyOut, bool down) {
        // A non-pressable link is dropped entirely: nothing is sent, animated or played.
        if (keyOut.isNotPressable) return;
        ExactKeyPress(keyOut, down, false);
    }

    private void KeyMouseClick(KeyboardStructs.KeyOutLink keyOut, bool down) {
        if (keyOut.isNotPressable) return;
        ExactKeyPress(keyOut, down, true);
    }

    public void LockKeyPressByLinkNumber(int number, bool down) {
        // Flips on every call, down and up alike, so a down followed by an up leaves lockKeyState
        // where it started (false → true → false).
        lockKeyState = !lockKeyState;
        KeyPress(KeyPressKeyOutLink[number], down);
    }

    public void KeyPressByLinkNumber(int number, bool down) {
        KeyPress(KeyPressKeyOutLink[number], down);
    }

    private void PlayClickKeyEffects(KeyboardStructs.KeyOutLink keyOutLink, bool down, bool mouseClick) {
        // Sets the bool to the press state, so the key stays shown down until the matching up
        // call.
        buttonAnim.SetBool(isLowKeyDown ? "DownLow" : "Down", down);
        gameController.audioController.PlayKeySound(keyMap.keyName, down, mouseClick);
    }

    /// <summary>
    /// Returns true only on the poll where the key first reads as down. Holding it returns false,
    /// and releasing it clears the entry so the next press counts again.
    /// </summary>
    private bool IsSimKeyPressed(WinInput.VirtualKeyCode virtualKeyCode) {
        bool isKeyDown = WinApi.IsVkKeyDown(virtualKeyCode);
        bool wasDown = vkKeyDown.Contains(virtualKeyCode);
        if (isKeyDown && !wasDown) {
            vkKeyDown.Add(virtualKeyCode);
            return true;
        }
        if (!isKeyDown) vkKeyDown.Remove(virtualKeyCode);
        return false;
    }

    private void InitKeyOutLinks() {
        // If the keymap has no links, every slot stays null and keyOutLinksCount is not set.
        if (keyMap.keyLinks != null) {
            keyOutLinksCount = keyMap.keyLinks.Length;
            foreach (KeyboardStructs.KeyOutLink keyOutLink in keyMap.keyLinks) {
                // The else-if chain lets a link fill only one slot. A modifier link whose slot is
                // already taken falls through and can become the plain link. For example, links
                // [Shift A, Shift B, plain C] give Shift=A and plain=B, and C goes unused.
                if (keyOutLink.modifKeyState.SHIFT && KeyOutLinkShift == null) {
                    KeyOutLinkShift = keyOutLink;
                } else if (keyOutLink.modifKeyState.L_CTRL && KeyOutLinkLeftCtrl == null) {
                    KeyOutLinkLeftCtrl = keyOutLink;
                } else if (keyOutLink.modifKeyState.R_CTRL && KeyOutLinkRightCtrl == null) {
                    KeyOutLinkRightCtrl = keyOutLink;
                } else if (keyOutLink.modifKeyState.ALT_GR && KeyOutLinkAltGr == null) {
                    KeyOutLinkAltGr = keyOutLink;
                } else if (KeyOutLink == null) {
                    KeyOutLink = keyOutLink;
                }
            }
            // Any modifier with no link of its own falls back to the plain link, so that modifier
            // state presses the same output as no modifier.
            if (KeyOutLinkShift == null) {
                KeyOutLinkShift = KeyOutLink;
            }
            if (KeyOutLinkLeftCtrl == null) {
                KeyOutLinkLeftCtrl = KeyOutLink;
            }
            if (KeyOutLinkRightCtrl == null) {
                KeyOutLinkRightCtrl = KeyOutLink;
            }
            if (KeyOutLinkAltGr == null) {
                KeyOutLinkAltGr = KeyOutLink;
            }
        }
        if (keyMap.keyLinks != null) {
            // Second pass by number only. The first link seen for each number wins, and numbers
            // with no link stay null.
            foreach (KeyboardStructs.KeyOutLink keyOutLink in keyMap.keyLinks) {
                if (KeyPressKeyOutLink[keyOutLink.number] == null) {
                    KeyPressKeyOutLink[keyOutLink.number] = keyOutLink;
                }
            }
        }
    }

    public void PointerEnter() {
        // Hover shows the hand cursor, a "Press:" hint and the mesh highlight. The scroll hint
        // depends on the camera view.
        virtualKeyboard.gameController.ActivateHandCursor();

        gameController.SetMouseLeftClickText("Press: " + keyName);

        meshHighlighter.EnableHighlight(true);

        if (gameController.cameraController.IsDefaultView()) gameController.SetMouseScrollText("Zoom in");
        else if (gameController.cameraController.IsKeyboardView()) gameController.SetMouseScrollText("Zoom in/out");
        else gameController.SetMouseScrollText("Zoom out");
    }

    public void PointerExit() {
        virtualKeyboard.gameController.ActivateZoomCursor();

        // The text passed here matches the one set in PointerEnter, so the same hint is erased.
        gameController.EraseMouseLeftClickText("Press: " + keyName);

        meshHighlighter.EnableHighlight(false);

        // Restores the left-click hint for the default and keyboard views. In any other view the
        // hint is left unset.
        if (gameController.cameraController.IsDefaultView())
            gameController.SetMouseLeftClickText("Look at keyboard");
        else if (gameController.cameraController.IsKeyboardView())
            gameController.SetMouseLeftClickText("Look closer at keyboard");
    }

    public void Scroll() {
        // Scrolling over a key is passed on to the C64 keyboard controller rather than handled
        // here.
        gameController.c64KeyboardController.Scroll();
    }
}
