/*
 * Turns presses on one on-screen key into presses on target keyboard keys. Start asks the parent
 * OSKController for the link list stored under this object's name. InitKeyOutLinks then picks one
 * link and one target KeyboardKeyController, found by object name, for each of plain, shift, left
 * Ctrl, right Ctrl and AltGr. ButtonPress chooses among these by the virtual keyboard's modifier
 * state and updates the key's colour; both press methods do nothing while a side menu is open.
 */
using UnityEngine;

public class OSKKeyController : MonoBehaviour {
    public GameController gameController;
    public KeyboardKeyController keyOut;
    public KeyboardKeyController keyOutShift;
    public KeyboardKeyController keyOutLeftCtrl;
    public KeyboardKeyController keyOutRightCtrl;
    public KeyboardKeyController keyOutAltGr;
    private KeyboardStructs.OSKKeyLink keyLink;
    private KeyboardStructs.OSKKeyLink keyLinkShift;
    private KeyboardStructs.OSKKeyLink keyLinkLeftCtrl;
    private KeyboardStructs.OSKKeyLink keyLinkRightCtrl;
    private KeyboardStructs.OSKKeyLink keyLinkAltGr;
    private OSKController OSK;
    private VirtualKeyboardController virtualKeyboard;
    private OSKKeyButtonController oskKeyButton;
    private KeyboardStructs.OSKKeyLink[] oskKeyLinks;


    void Start() {
        // GetComponentInParent also checks this object itself before its parents.
        OSK = GetComponentInParent<OSKController>();
        virtualKeyboard = FindObjectOfType<VirtualKeyboardController>();
        gameController = FindObjectOfType<GameController>();
        oskKeyButton = GetComponentInChildren<OSKKeyButtonController>();
        oskKeyLinks = OSK.FindOSKKeyLinkMapByKey(name);        
        InitKeyOutLinks();
    }

    public void ButtonPress(bool down) {
        if (gameController.sideMenuMainController.IsSomeMenuActive()) {
            return;
        }
        // Modifier priority is AltGr, then left Ctrl, then right Ctrl, then any shift, then plain;
        // with AltGr and shift both down, the AltGr target is pressed.
        if (virtualKeyboard.modifKeyState.ALT_GR) {
            keyOutAltGr.KeyPressByLinkNumber(keyLinkAltGr.outKeyNumber, down);
        } else if (virtualKeyboard.modifKeyState.L_CTRL) {
            keyOutLeftCtrl.KeyPressByLinkNumber(keyLinkLeftCtrl.outKeyNumber, down);
        } else if (virtualKeyboard.modifKeyState.R_CTRL) {
            keyOutRightCtrl.KeyPressByLinkNumber(keyLinkRightCtrl.outKeyNumber, down);
        } else if (virtualKeyboard.modifKeyState.L_SHIFT || virtualKeyboard.modifKeyState.R_SHIFT || virtualKeyboard.modifKeyState.SHIFT) {
            keyOutShift.KeyPressByLinkNumber(keyLinkShift.outKeyNumber, down);
        } else {
            keyOut.KeyPressByLinkNumber(keyLink.outKeyNumber, down);
        }
        oskKeyButton.SetButtonState(down);
    }
    
    /// <summary>
    /// Locking uses only the plain link, whatever modifiers are held.
    /// </summary>
    public void LockButtonPress(bool lockOn) {
        if (gameController.sideMenuMainController.IsSomeMenuActive()) {
            return;
        }
        keyOut.LockKeyPressByLinkNumber(keyLink.outKeyNumber, lockOn);
        oskKeyButton.SetButtonState(lockOn);
    }

    private void InitKeyOutLinks() {
        if (oskKeyLinks != null) {
            bool firstInitWithoutShifts = true;
            // Each link fills the first still-empty slot whose modifier flag it carries, or else
            // the plain slot if that is empty; a link that matches only filled slots is dropped.
            // Example: links [plain X, SHIFT Y, SHIFT Z] give plain X and shift Y, and Z is
            // ignored.
            foreach (var oskKeyLink in oskKeyLinks) {
                // A target already assigned in the inspector counts as filled, so the map's link
                // for that slot is never stored.
                if (!keyOutShift && oskKeyLink.modifKeyState.SHIFT) {
                    keyLinkShift = oskKeyLink;
                    // If the target object is not found, the slot stays null, so a later link with
                    // the same flag can still claim it and overwrite keyLinkShift.
                    keyOutShift = FindKeyLinkGameObject(oskKeyLink.outKeyName)?.GetComponent<KeyboardKeyController>();
                } else if (!keyOutLeftCtrl && oskKeyLink.modifKeyState.L_CTRL) {
                    keyLinkLeftCtrl = oskKeyLink;
                    keyOutLeftCtrl = FindKeyLinkGameObject(oskKeyLink.outKeyName)?.GetComponent<KeyboardKeyController>();
                } else if (!keyOutRightCtrl && oskKeyLink.modifKeyState.R_CTRL) {
                    keyLinkRightCtrl = oskKeyLink;
                    keyOutRightCtrl = FindKeyLinkGameObject(oskKeyLink.outKeyName)?.GetComponent<KeyboardKeyController>();
                } else if (!keyOutAltGr && oskKeyLink.modifKeyState.ALT_GR) {
                    keyLinkAltGr = oskKeyLink;
                    keyOutAltGr = FindKeyLinkGameObject(oskKeyLink.outKeyName)?.GetComponent<KeyboardKeyController>();
                } else if (!keyOut) {
                    keyLink = oskKeyLink;
                    keyOut = FindKeyLinkGameObject(oskKeyLink.outKeyName)?.GetComponent<KeyboardKeyController>();
                }
            }
            // Modifier slots left empty fall back to the plain link and target, so a key without a
            // shifted mapping presses its plain output under shift as well.
            if (firstInitWithoutShifts) {
                if (!keyOutShift) {
                    keyLinkShift = keyLink;
                    keyOutShift = keyOut;
                }
                if (!keyOutLeftCtrl) {
                    keyLinkLeftCtrl = keyLink;
                    keyOutLeftCtrl = keyOut;
                }
                if (!keyOutRightCtrl) {
                    keyLinkRightCtrl = keyLink;
                    keyOutRightCtrl = keyOut;
                }
                if (!keyOutAltGr) {
                    keyLinkAltGr = keyLink;
                    keyOutAltGr = keyOut;
                }
            }
        }
    }

    /// <summary>
    /// Logs and returns null when no active object has this name; GameObject.Find does not see
    /// inactive objects.
    /// </summary>
    private GameObject FindKeyLinkGameObject(string outKeyName) {
        GameObject go = GameObject.Find(outKeyName);
        if (!go) {
            Debug.Log("KeyLink GameObject not found by name: " + outKeyName);
        }
        return go;
    }
}
