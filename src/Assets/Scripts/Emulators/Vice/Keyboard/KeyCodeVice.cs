// The key codes ExactInputSender writes to the VICE IOI build's input queue: the X keysyms of VICE's GTK keymaps.
// A printable key is its character (XK_a = 'a'); X_, F and NUMPAD keys are the keysyms of the same name.
public class KeyCodeVice
{
    public enum ViceKeyCode
    {
        // End of transmission: the key event ExactKeyPress also sends to the emulator window.
        EOT = 4,

        KEY_0 = '0', KEY_1 = '1', KEY_2 = '2', KEY_3 = '3', KEY_4 = '4',
        KEY_5 = '5', KEY_6 = '6', KEY_7 = '7', KEY_8 = '8', KEY_9 = '9',

        KEY_a = 'a', KEY_b = 'b', KEY_c = 'c', KEY_d = 'd', KEY_e = 'e', KEY_f = 'f', KEY_g = 'g',
        KEY_h = 'h', KEY_i = 'i', KEY_j = 'j', KEY_k = 'k', KEY_l = 'l', KEY_m = 'm', KEY_n = 'n',
        KEY_o = 'o', KEY_p = 'p', KEY_q = 'q', KEY_r = 'r', KEY_s = 's', KEY_t = 't', KEY_u = 'u',
        KEY_v = 'v', KEY_w = 'w', KEY_x = 'x', KEY_y = 'y', KEY_z = 'z',

        KEY_A = 'A', KEY_B = 'B', KEY_C = 'C', KEY_D = 'D', KEY_E = 'E', KEY_F = 'F', KEY_G = 'G',
        KEY_H = 'H', KEY_I = 'I', KEY_J = 'J', KEY_K = 'K', KEY_L = 'L', KEY_M = 'M', KEY_N = 'N',
        KEY_O = 'O', KEY_P = 'P', KEY_Q = 'Q', KEY_R = 'R', KEY_S = 'S', KEY_T = 'T', KEY_U = 'U',
        KEY_V = 'V', KEY_W = 'W', KEY_X = 'X', KEY_Y = 'Y', KEY_Z = 'Z',

        SPACE_BAR = ' ',
        EXCLAMATION = '!',
        HASHTAG = '#',
        DOLLAR = '$',
        PERCENT = '%',
        AMPERSAND = '&',
        X_APOSTROPHE = '\'',
        LEFT_PAREN = '(',
        RIGHT_PAREN = ')',
        ASTERISK = '*',
        PLUS = '+',
        COMMA = ',',
        MINUS = '-',
        PERIOD = '.',
        SLASH = '/',
        COLON = ':',
        SEMICOLON = ';',
        LESS = '<',
        EQUAL = '=',
        GREATER = '>',
        QUESTION = '?',
        AT = '@',
        BRACKET_LEFT = '[',
        BACKSLASH = '\\',
        BRACKET_RIGHT = ']',
        CARET = '^',
        UNDERSCORE = '_',
        GRAVE_ACCENT = '`',
        CURLY_BRACKET_LEFT = '{',
        PIPE = '|',
        CURLY_BRACKET_RIGHT = '}',
        TILDE = '~',

        X_BACKSPACE = 0xff08,   // XK_BackSpace
        X_TAB = 0xff09,         // XK_Tab
        X_RETURN = 0xff0d,      // XK_Return
        X_ESC = 0xff1b,         // XK_Escape
        X_HOME = 0xff50,        // XK_Home
        X_LEFT = 0xff51,        // XK_Left
        X_UP = 0xff52,          // XK_Up
        X_RIGHT = 0xff53,       // XK_Right
        X_DOWN = 0xff54,        // XK_Down
        X_PAGE_UP = 0xff55,     // XK_Page_Up
        X_PAGE_DOWN = 0xff56,   // XK_Page_Down
        X_END = 0xff57,         // XK_End
        X_INS = 0xff63,         // XK_Insert
        X_LSHIFT = 0xffe1,      // XK_Shift_L
        X_RSHIFT = 0xffe2,      // XK_Shift_R
        X_LCONTROL = 0xffe3,    // XK_Control_L
        X_CAPS_LOCK = 0xffe5,   // XK_Caps_Lock
        X_DEL = 0xffff,         // XK_Delete

        F1 = 0xffbe, F2 = 0xffbf, F3 = 0xffc0, F4 = 0xffc1,
        F5 = 0xffc2, F6 = 0xffc3, F7 = 0xffc4, F8 = 0xffc5,

        // XK_KP_0 .. XK_KP_9
        NUMPAD_0 = 0xffb0, NUMPAD_1 = 0xffb1, NUMPAD_2 = 0xffb2, NUMPAD_3 = 0xffb3, NUMPAD_4 = 0xffb4,
        NUMPAD_5 = 0xffb5, NUMPAD_6 = 0xffb6, NUMPAD_7 = 0xffb7, NUMPAD_8 = 0xffb8, NUMPAD_9 = 0xffb9,

        // The PET's digit keys with shift (KeyOutMap_PET_2001_8 *_SHIFT, sent without a shift key):
        // the keysym a PC keypad digit gives with shift, XK_KP_Insert, XK_KP_End .. XK_KP_Prior.
        NUMPAD_PET_0_SHIFT = 0xff9e, NUMPAD_PET_1_SHIFT = 0xff9c, NUMPAD_PET_2_SHIFT = 0xff99,
        NUMPAD_PET_3_SHIFT = 0xff9b, NUMPAD_PET_4_SHIFT = 0xff96, NUMPAD_PET_5_SHIFT = 0xff9d,
        NUMPAD_PET_6_SHIFT = 0xff98, NUMPAD_PET_7_SHIFT = 0xff95, NUMPAD_PET_8_SHIFT = 0xff97,
        NUMPAD_PET_9_SHIFT = 0xff9a,

        // The PET's keypad symbols (/ * + . - beside its digits): the PC keypad keys.
        PET_ASTERISK = 0xffaa,  // XK_KP_Multiply
        PET_PLUS = 0xffab,      // XK_KP_Add
        PET_MINUS = 0xffad,     // XK_KP_Subtract
        PET_PERIOD = 0xffae,    // XK_KP_Decimal
        PET_SLASH = 0xffaf      // XK_KP_Divide
    }
}
