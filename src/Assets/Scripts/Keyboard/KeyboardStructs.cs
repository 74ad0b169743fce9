// The data of the keymaps: a Vice map links each key of the 3D keyboard to the emulator keys it sends (KeyOutLink),
// an OS map links each PC key to a 3D key and one of its link numbers (OSKKeyLink).
public class KeyboardStructs
{
    public class KeyLinkMap
    {
        public string keyName;
        public KeyOutLink[] keyLinks;
        public OSKKeyLink[] oskKeyLinks;
        public KeyOutLink[] keyPressKeyLinks;
    }

    // One way of sending a key; modifKeyState says with which PC modifier (none, shift, left/right ctrl, AltGr) it is chosen.
    public class KeyOutLink
    {
        public KeyOutCBM keyOut;
        public int number;
        public bool isNotPressable;
        public RealModifKeyState modifKeyState;

        public static KeyOutLink Basic(int number, KeyOutCBM keyOut)
        {
            return new KeyOutLink { number = number, keyOut = keyOut };
        }

        public static KeyOutLink Shift(int number, KeyOutCBM keyOut)
        {
            KeyOutLink link = Basic(number, keyOut);
            link.modifKeyState.SHIFT = true;
            return link;
        }

        public static KeyOutLink LeftCtrl(int number, KeyOutCBM keyOut)
        {
            KeyOutLink link = Basic(number, keyOut);
            link.modifKeyState.L_CTRL = true;
            return link;
        }

        public static KeyOutLink RightCtrl(int number, KeyOutCBM keyOut)
        {
            KeyOutLink link = Basic(number, keyOut);
            link.modifKeyState.R_CTRL = true;
            return link;
        }

        public static KeyOutLink AltGr(int number, KeyOutCBM keyOut)
        {
            KeyOutLink link = Basic(number, keyOut);
            link.modifKeyState.ALT_GR = true;
            return link;
        }

        public KeyOutLink Pressable(bool pressable)
        {
            isNotPressable = !pressable;
            return this;
        }
    }

    // A PC key's link to the 3D key named outKeyName, link number outKeyNumber, used while the modifier in modifKeyState is down.
    public class OSKKeyLink
    {
        public string outKeyName;
        public int outKeyNumber;
        public RealModifKeyState modifKeyState;

        public OSKKeyLink(string outKeyName, int outKeyNumber)
        {
            this.outKeyName = outKeyName;
            this.outKeyNumber = outKeyNumber;
        }

        public OSKKeyLink(string outKeyName) : this(outKeyName, 1)
        {
        }

        public OSKKeyLink Shift()
        {
            modifKeyState.SHIFT = true;
            return this;
        }

        public OSKKeyLink AltGr()
        {
            modifKeyState.ALT_GR = true;
            return this;
        }

        public OSKKeyLink LeftCtrl()
        {
            modifKeyState.L_CTRL = true;
            return this;
        }

        public OSKKeyLink RightCtrl()
        {
            modifKeyState.R_CTRL = true;
            return this;
        }
    }

    // What ExactInputSender sends around the key: SHIFT the left shift key, LEFT_CTRL the CBM key
    // (the C64's Key_COMMODORE, PC left ctrl), RIGHT_SHIFT the right shift key, ANTI_SHIFT releases the shift keys held.
    // ALT_GR: the key is typed with AltGr (VirtualKeyboardController keeps AltGr for it).
    public struct ModifKey
    {
        public bool SHIFT, LEFT_CTRL, RIGHT_SHIFT, ANTI_SHIFT, ALT_GR;
    }

    // An emulator key: the code written to VICE's input queue; key is its character, filled in from vK_Code when empty.
    public struct KeyOutCBM
    {
        public string keyName;
        public KeyCodeVice.ViceKeyCode vK_Code;
        public char key;
        public ModifKey modifKey;

        public KeyOutCBM WithShift()
        {
            KeyOutCBM copy = this;
            copy.modifKey.SHIFT = true;
            return copy;
        }

        public KeyOutCBM WithAntiShift()
        {
            KeyOutCBM copy = this;
            copy.modifKey.ANTI_SHIFT = true;
            return copy;
        }

        public KeyOutCBM WithCbm()
        {
            KeyOutCBM copy = this;
            copy.modifKey.LEFT_CTRL = true;
            return copy;
        }

        // The C64's CTRL is held by its own key (PC right ctrl or tab link to Key_CTRL), so nothing more is sent.
        public KeyOutCBM WithCtrl()
        {
            return this;
        }

        public KeyOutCBM WithAltGr()
        {
            KeyOutCBM copy = this;
            copy.modifKey.ALT_GR = true;
            return copy;
        }
    }

    public struct RealModifKeyState
    {
        public bool SHIFT, L_SHIFT, R_SHIFT, L_CTRL, R_CTRL, ALT_GR, L_ALT, R_ALT;
    }
}
