// The keys of the C64 (and VIC-20) keyboard: the names of the 3D keys and of the entries of Vice_C64_keymap.
public class C64Constants
{
    public enum KeyName_C64
    {
        Key_RUN_STOP, Key_CLR_HOME, Key_COMMODORE, Key_CTRL, Key_CRSR_UP_DOWN, Key_CRSR_LEFT_RIGHT,
        Key_F1_F2, Key_F3_F4, Key_F5_F6, Key_F7_F8,
        Key_INST_DEL, Key_LEFT_SHIFT, Key_RESTORE, Key_RETURN, Key_RIGHT_SHIFT, Key_SHIFT_LOCK,
        Key_ARROW_LEFT, Key_ARROW_UP, Key_ASTERISK, Key_AT, Key_COLON, Key_COMMA, Key_PERIOD, Key_EQUAL,
        Key_MINUS, Key_PLUS, Key_POUND, Key_SEMICOLON, Key_SLASH, Key_SPACE,
        Key_0, Key_1, Key_2, Key_3, Key_4, Key_5, Key_6, Key_7, Key_8, Key_9,
        Key_A, Key_B, Key_C, Key_D, Key_E, Key_F, Key_G, Key_H, Key_I, Key_J, Key_K, Key_L, Key_M,
        Key_N, Key_O, Key_P, Key_Q, Key_R, Key_S, Key_T, Key_U, Key_V, Key_W, Key_X, Key_Y, Key_Z,
        Key_NULL
    }
}
