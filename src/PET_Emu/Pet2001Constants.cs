// The keys of the PET 2001-8 keyboard: the names of the 3D keys and of the entries of Vice_Pet_2001_8_keymap.
public class Pet2001Constants
{
    /// <summary>
    /// Members take implicit values 0 to 73 in declaration order: 37 symbol and control keys at
    /// 0–36, digits 0–9 at 37–46, letters A–Z at 47–72, and Key_NULL last at 73. Inserting or
    /// reordering names shifts every later value and changes anything that stores or casts these as
    /// int.
    /// </summary>
    public enum KeyName_PET2001
    {
        Key_AMPERSAND, Key_ARROW_LEFT, Key_ARROW_UP, Key_ASTERISK, Key_AT, Key_BACKSLASH, Key_CLR_HOME,
        Key_CRSR_UP_DOWN, Key_CRSR_LEFT_RIGHT, Key_COLON, Key_COMMA, Key_DOLLAR, Key_DOUBLE_QUOTE, Key_EQUAL,
        Key_EXCLAIM, Key_GREATER, Key_HASH, Key_INST_DEL, Key_LEFT_BRACKET, Key_LEFT_PAREN, Key_LEFT_SHIFT,
        Key_LESS, Key_MINUS, Key_OFF_RVS, Key_PERCENT, Key_PERIOD, Key_PLUS, Key_QUESTION, Key_QUOTE,
        Key_RETURN, Key_RIGHT_BRACKET, Key_RIGHT_PAREN, Key_RIGHT_SHIFT, Key_RUN_STOP, Key_SEMICOLON,
        Key_SLASH, Key_SPACE,
        Key_0, Key_1, Key_2, Key_3, Key_4, Key_5, Key_6, Key_7, Key_8, Key_9,
        Key_A, Key_B, Key_C, Key_D, Key_E, Key_F, Key_G, Key_H, Key_I, Key_J, Key_K, Key_L, Key_M,
        Key_N, Key_O, Key_P, Key_Q, Key_R, Key_S, Key_T, Key_U, Key_V, Key_W, Key_X, Key_Y, Key_Z,
        Key_NULL
    }
}
