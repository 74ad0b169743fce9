/*
 * Holds a fixed table of key definitions for the layout named PET 2001-8, each a KeyOutCBM that
 * pairs a keyName string with the ViceKeyCode stored in vK_Code. Nothing here reads or changes the
 * entries. They are public static fields set up when the class is first used, and other code picks
 * one by naming the field. Most symbol keys come as a plain entry and a shifted one, while letters
 * come as separate uppercase and lowercase entries. Among entries that set a vK_Code, no two share
 * one, so a code leads back to a single entry.
 */
using static KeyboardStructs;
using ViceKeyCode = KeyCodeVice.ViceKeyCode;

/// <summary>
/// The class has no instance members, so creating one gives nothing; every entry is reached through
/// the type name. The fields are not readonly, so any caller can replace an entry at run time, and
/// every later reader of that field then sees the replacement.
/// </summary>
public class KeyOutMap_PET_2001_8
{
    /// <summary>
    /// Plain and shifted entries pair up by name. The plain entry sends the digit code of the key
    /// (KEY_1 here) and the _SHIFTED entry sends the symbol code (EXCLAMATION). Keypad entries
    /// further down use the suffix _SHIFT instead, so a search for shifted variants has to match
    /// both spellings.
    /// </summary>
    public static KeyOutCBM EXCLAMATION = new()
    {
        keyName = "EXCLAMATION",
        vK_Code = ViceKeyCode.KEY_1
    };

    public static KeyOutCBM EXCLAMATION_SHIFTED = new()
    {
        keyName = "EXCLAMATION_SHIFTED",
        vK_Code = ViceKeyCode.EXCLAMATION
    };

    public static KeyOutCBM DOUBLE_QUOTE = new()
    {
        keyName = "DOUBLE_QUOTE",
        vK_Code = ViceKeyCode.KEY_2
    };

    /// <summary>
    /// The shifted code does not always match the symbol in the name. DOUBLE_QUOTE_SHIFTED sends
    /// AT, QUOTE_SHIFTED sends CARET and BACKSLASH_SHIFTED sends ASTERISK, so each vK_Code must be
    /// read from its entry rather than inferred from keyName.
    /// </summary>
    public static KeyOutCBM DOUBLE_QUOTE_SHIFTED = new()
    {
        keyName = "DOUBLE_QUOTE_SHIFTED",
        vK_Code = ViceKeyCode.AT
    };

    public static KeyOutCBM HASHTAG = new()
    {
        keyName = "HASHTAG",
        vK_Code = ViceKeyCode.KEY_3
    };

    public static KeyOutCBM HASHTAG_SHIFTED = new()
    {
        keyName = "HASHTAG_SHIFTED",
        vK_Code = ViceKeyCode.HASHTAG
    };

    public static KeyOutCBM DOLLAR = new()
    {
        keyName = "DOLLAR",
        vK_Code = ViceKeyCode.KEY_4
    };

    public static KeyOutCBM DOLLAR_SHIFTED = new()
    {
        keyName = "DOLLAR_SHIFTED",
        vK_Code = ViceKeyCode.DOLLAR
    };

    public static KeyOutCBM PERCENT = new()
    {
        keyName = "PERCENT",
        vK_Code = ViceKeyCode.KEY_5
    };

    public static KeyOutCBM PERCENT_SHIFTED = new()
    {
        keyName = "PERCENT_SHIFTED",
        vK_Code = ViceKeyCode.PERCENT
    };

    public static KeyOutCBM QUOTE = new()
    {
        keyName = "QUOTE",
        vK_Code = ViceKeyCode.KEY_6
    };

    public static KeyOutCBM QUOTE_SHIFTED = new()
    {
        keyName = "QUOTE_SHIFTED",
        vK_Code = ViceKeyCode.CARET
    };

    public static KeyOutCBM AMPERSAND = new()
    {
        keyName = "AMPERSAND",
        vK_Code = ViceKeyCode.KEY_7
    };

    public static KeyOutCBM AMPERSAND_SHIFTED = new()
    {
        keyName = "AMPERSAND_SHIFTED",
        vK_Code = ViceKeyCode.AMPERSAND
    };

    public static KeyOutCBM BACKSLASH = new()
    {
        keyName = "BACKSLASH",
        vK_Code = ViceKeyCode.KEY_8
    };

    public static KeyOutCBM BACKSLASH_SHIFTED = new()
    {
        keyName = "BACKSLASH_SHIFTED",
        vK_Code = ViceKeyCode.ASTERISK
    };

    public static KeyOutCBM LEFT_PAREN = new()
    {
        keyName = "LEFT_PAREN",
        vK_Code = ViceKeyCode.KEY_9
    };

    public static KeyOutCBM LEFT_PAREN_SHIFTED = new()
    {
        keyName = "LEFT_PAREN_SHIFTED",
        vK_Code = ViceKeyCode.LEFT_PAREN
    };

    public static KeyOutCBM RIGHT_PAREN = new()
    {
        keyName = "RIGHT_PAREN",
        vK_Code = ViceKeyCode.KEY_0
    };

    public static KeyOutCBM RIGHT_PAREN_SHIFTED = new()
    {
        keyName = "RIGHT_PAREN_SHIFTED",
        vK_Code = ViceKeyCode.RIGHT_PAREN
    };

    /// <summary>
    /// ARROW_LEFT and its shifted form use the MINUS and UNDERSCORE codes. The entry named MINUS
    /// further down sends PET_MINUS, a different code, so the two do not overlap.
    /// </summary>
    public static KeyOutCBM ARROW_LEFT = new()
    {
        keyName = "ARROW_LEFT",
        vK_Code = ViceKeyCode.MINUS
    };

    public static KeyOutCBM ARROW_LEFT_SHIFTED = new()
    {
        keyName = "ARROW_LEFT_SHIFTED",
        vK_Code = ViceKeyCode.UNDERSCORE
    };

    /// <summary>
    /// The home and cursor entries from here to CRSR_LEFT send X_-prefixed codes, and none of them
    /// has a shifted partner in this table.
    /// </summary>
    public static KeyOutCBM CLR_HOME = new()
    {
        keyName = "CLR_HOME",
        vK_Code = ViceKeyCode.X_HOME
    };

    public static KeyOutCBM CRSR_DOWN = new()
    {
        keyName = "CRSR_DOWN",
        vK_Code = ViceKeyCode.X_DOWN
    };

    public static KeyOutCBM CRSR_UP = new()
    {
        keyName = "CRSR_UP",
        vK_Code = ViceKeyCode.X_UP
    };

    public static KeyOutCBM CRSR_RIGHT = new()
    {
        keyName = "CRSR_RIGHT",
        vK_Code = ViceKeyCode.X_RIGHT
    };

    public static KeyOutCBM CRSR_LEFT = new()
    {
        keyName = "CRSR_LEFT",
        vK_Code = ViceKeyCode.X_LEFT
    };

    /// <summary>
    /// INST_DEL and INSERT are separate entries with separate codes, X_BACKSPACE and X_INS, so a
    /// change to one does not affect the other.
    /// </summary>
    public static KeyOutCBM INST_DEL = new()
    {
        keyName = "INST_DEL",
        vK_Code = ViceKeyCode.X_BACKSPACE
    };

    public static KeyOutCBM INSERT = new()
    {
        keyName = "INSERT",
        vK_Code = ViceKeyCode.X_INS
    };

    /// <summary>
    /// Each letter is listed twice, once as uppercase and once as lowercase, each with its own
    /// code. Unlike the symbol entries, keyName holds only the bare letter ("Q") rather than the
    /// field name (KEY_Q), so a lookup by keyName has to use the letter itself.
    /// </summary>
    public static KeyOutCBM KEY_Q = new()
    {
        keyName = "Q",
        vK_Code = ViceKeyCode.KEY_Q
    };

    public static KeyOutCBM KEY_q = new()
    {
        keyName = "q",
        vK_Code = ViceKeyCode.KEY_q
    };

    public static KeyOutCBM KEY_W = new()
    {
        keyName = "W",
        vK_Code = ViceKeyCode.KEY_W
    };

    public static KeyOutCBM KEY_w = new()
    {
        keyName = "w",
        vK_Code = ViceKeyCode.KEY_w
    };

    public static KeyOutCBM KEY_E = new()
    {
        keyName = "E",
        vK_Code = ViceKeyCode.KEY_E
    };

    public static KeyOutCBM KEY_e = new()
    {
        keyName = "e",
        vK_Code = ViceKeyCode.KEY_e
    };

    public static KeyOutCBM KEY_R = new()
    {
        keyName = "R",
        vK_Code = ViceKeyCode.KEY_R
    };

    public static KeyOutCBM KEY_r = new()
    {
        keyName = "r",
        vK_Code = ViceKeyCode.KEY_r
    };

    public static KeyOutCBM KEY_T = new()
    {
        keyName = "T",
        vK_Code = ViceKeyCode.KEY_T
    };

    public static KeyOutCBM KEY_t = new()
    {
        keyName = "t",
        vK_Code = ViceKeyCode.KEY_t
    };

    public static KeyOutCBM KEY_Y = new()
    {
        keyName = "Y",
        vK_Code = ViceKeyCode.KEY_Y
    };

    public static KeyOutCBM KEY_y = new()
    {
        keyName = "y",
        vK_Code = ViceKeyCode.KEY_y
    };

    public static KeyOutCBM KEY_U = new()
    {
        keyName = "U",
        vK_Code = ViceKeyCode.KEY_U
    };

    public static KeyOutCBM KEY_u = new()
    {
        keyName = "u",
        vK_Code = ViceKeyCode.KEY_u
    };

    public static KeyOutCBM KEY_I = new()
    {
        keyName = "I",
        vK_Code = ViceKeyCode.KEY_I
    };

    public static KeyOutCBM KEY_i = new()
    {
        keyName = "i",
        vK_Code = ViceKeyCode.KEY_i
    };

    public static KeyOutCBM KEY_O = new()
    {
        keyName = "O",
        vK_Code = ViceKeyCode.KEY_O
    };

    public static KeyOutCBM KEY_o = new()
    {
        keyName = "o",
        vK_Code = ViceKeyCode.KEY_o
    };

    public static KeyOutCBM KEY_P = new()
    {
        keyName = "P",
        vK_Code = ViceKeyCode.KEY_P
    };

    public static KeyOutCBM KEY_p = new()
    {
        keyName = "p",
        vK_Code = ViceKeyCode.KEY_p
    };

    /// <summary>
    /// ARROW_UP sends the BACKSLASH code and its shifted form sends PIPE, while the field named
    /// BACKSLASH sends KEY_8. The name of an entry and the name of the code it sends often differ.
    /// </summary>
    public static KeyOutCBM ARROW_UP = new()
    {
        keyName = "ARROW_UP",
        vK_Code = ViceKeyCode.BACKSLASH
    };

    public static KeyOutCBM ARROW_UP_SHIFTED = new()
    {
        keyName = "ARROW_UP_SHIFTED",
        vK_Code = ViceKeyCode.PIPE
    };

    /// <summary>
    /// Each keypad digit has a plain code (NUMPAD_7 here) and its own shifted code
    /// (NUMPAD_PET_7_SHIFT) rather than a reused symbol code, and its field suffix is _SHIFT, not
    /// _SHIFTED.
    /// </summary>
    public static KeyOutCBM NUMPAD_7 = new()
    {
        keyName = "NUMPAD_7",
        vK_Code = ViceKeyCode.NUMPAD_7
    };

    public static KeyOutCBM NUMPAD_7_SHIFT = new()
    {
        keyName = "NUMPAD_7_SHIFT",
        vK_Code = ViceKeyCode.NUMPAD_PET_7_SHIFT
    };

    public static KeyOutCBM NUMPAD_8 = new()
    {
        keyName = "NUMPAD_8",
        vK_Code = ViceKeyCode.NUMPAD_8
    };

    public static KeyOutCBM NUMPAD_8_SHIFT = new()
    {
        keyName = "NUMPAD_8_SHIFT",
        vK_Code = ViceKeyCode.NUMPAD_PET_8_SHIFT
    };

    public static KeyOutCBM NUMPAD_9 = new()
    {
        keyName = "NUMPAD_9",
        vK_Code = ViceKeyCode.NUMPAD_9
    };

    public static KeyOutCBM NUMPAD_9_SHIFT = new()
    {
        keyName = "NUMPAD_9_SHIFT",
        vK_Code = ViceKeyCode.NUMPAD_PET_9_SHIFT
    };

    /// <summary>
    /// SLASH sends PET_SLASH, while ViceKeyCode.SLASH belongs to QUESTION below. ASTERISK, PLUS,
    /// PERIOD and MINUS follow the same split. Each takes a PET_ code, and the plainly named code
    /// goes to another entry (BACKSLASH_SHIFTED, EQUAL_SHIFTED, SEMICOLON and ARROW_LEFT).
    /// </summary>
    public static KeyOutCBM SLASH = new()
    {
        keyName = "SLASH",
        vK_Code = ViceKeyCode.PET_SLASH
    };

    public static KeyOutCBM KEY_A = new()
    {
        keyName = "A",
        vK_Code = ViceKeyCode.KEY_A
    };

    public static KeyOutCBM KEY_a = new()
    {
        keyName = "a",
        vK_Code = ViceKeyCode.KEY_a
    };

    public static KeyOutCBM KEY_S = new()
    {
        keyName = "S",
        vK_Code = ViceKeyCode.KEY_S
    };

    public static KeyOutCBM KEY_s = new()
    {
        keyName = "s",
        vK_Code = ViceKeyCode.KEY_s
    };

    public static KeyOutCBM KEY_D = new()
    {
        keyName = "D",
        vK_Code = ViceKeyCode.KEY_D
    };

    public static KeyOutCBM KEY_d = new()
    {
        keyName = "d",
        vK_Code = ViceKeyCode.KEY_d
    };

    public static KeyOutCBM KEY_F = new()
    {
        keyName = "F",
        vK_Code = ViceKeyCode.KEY_F
    };

    public static KeyOutCBM KEY_f = new()
    {
        keyName = "f",
        vK_Code = ViceKeyCode.KEY_f
    };

    public static KeyOutCBM KEY_G = new()
    {
        keyName = "G",
        vK_Code = ViceKeyCode.KEY_G
    };

    public static KeyOutCBM KEY_g = new()
    {
        keyName = "g",
        vK_Code = ViceKeyCode.KEY_g
    };

    public static KeyOutCBM KEY_H = new()
    {
        keyName = "H",
        vK_Code = ViceKeyCode.KEY_H
    };

    public static KeyOutCBM KEY_h = new()
    {
        keyName = "h",
        vK_Code = ViceKeyCode.KEY_h
    };

    public static KeyOutCBM KEY_J = new()
    {
        keyName = "J",
        vK_Code = ViceKeyCode.KEY_J
    };

    public static KeyOutCBM KEY_j = new()
    {
        keyName = "j",
        vK_Code = ViceKeyCode.KEY_j
    };

    public static KeyOutCBM KEY_K = new()
    {
        keyName = "K",
        vK_Code = ViceKeyCode.KEY_K
    };

    public static KeyOutCBM KEY_k = new()
    {
        keyName = "k",
        vK_Code = ViceKeyCode.KEY_k
    };

    public static KeyOutCBM KEY_L = new()
    {
        keyName = "L",
        vK_Code = ViceKeyCode.KEY_L
    };

    public static KeyOutCBM KEY_l = new()
    {
        keyName = "l",
        vK_Code = ViceKeyCode.KEY_l
    };
    /// <summary>
    /// COLON, the plain entry, sends the SEMICOLON code, and only COLON_SHIFTED sends
    /// ViceKeyCode.COLON.
    /// </summary>
    public static KeyOutCBM COLON = new()
    {
        keyName = "COLON",
        vK_Code = ViceKeyCode.SEMICOLON
    };

    public static KeyOutCBM COLON_SHIFTED = new()
    {
        keyName = "COLON_SHIFTED",
        vK_Code = ViceKeyCode.COLON
    };

    public static KeyOutCBM RETURN = new()
    {
        keyName = "RETURN",
        vK_Code = ViceKeyCode.X_RETURN
    };

    public static KeyOutCBM NUMPAD_4 = new()
    {
        keyName = "NUMPAD_4",
        vK_Code = ViceKeyCode.NUMPAD_4
    };

    /// <summary>
    /// The shifted keypad entries in this row follow the same pattern as the 7–9 row, each with its
    /// own NUMPAD_PET_n_SHIFT code.
    /// </summary>
    public static KeyOutCBM NUMPAD_4_SHIFT = new()
    {
        keyName = "NUMPAD_4_SHIFT",
        vK_Code = ViceKeyCode.NUMPAD_PET_4_SHIFT
    };

    public static KeyOutCBM NUMPAD_5 = new()
    {
        keyName = "NUMPAD_5",
        vK_Code = ViceKeyCode.NUMPAD_5
    };

    public static KeyOutCBM NUMPAD_5_SHIFT = new()
    {
        keyName = "NUMPAD_5_SHIFT",
        vK_Code = ViceKeyCode.NUMPAD_PET_5_SHIFT
    };

    public static KeyOutCBM NUMPAD_6 = new()
    {
        keyName = "NUMPAD_6",
        vK_Code = ViceKeyCode.NUMPAD_6
    };

    public static KeyOutCBM NUMPAD_6_SHIFT = new()
    {
        keyName = "NUMPAD_6_SHIFT",
        vK_Code = ViceKeyCode.NUMPAD_PET_6_SHIFT
    };

    public static KeyOutCBM ASTERISK = new()
    {
        keyName = "ASTERISK",
        vK_Code = ViceKeyCode.PET_ASTERISK
    };

    public static KeyOutCBM KEY_Z = new()
    {
        keyName = "Z",
        vK_Code = ViceKeyCode.KEY_Z
    };

    public static KeyOutCBM KEY_z = new()
    {
        keyName = "z",
        vK_Code = ViceKeyCode.KEY_z
    };

    public static KeyOutCBM KEY_X = new()
    {
        keyName = "X",
        vK_Code = ViceKeyCode.KEY_X
    };

    public static KeyOutCBM KEY_x = new()
    {
        keyName = "x",
        vK_Code = ViceKeyCode.KEY_x
    };

    public static KeyOutCBM KEY_C = new()
    {
        keyName = "C",
        vK_Code = ViceKeyCode.KEY_C
    };

    public static KeyOutCBM KEY_c = new()
    {
        keyName = "c",
        vK_Code = ViceKeyCode.KEY_c
    };

    public static KeyOutCBM KEY_V = new()
    {
        keyName = "V",
        vK_Code = ViceKeyCode.KEY_V
    };

    public static KeyOutCBM KEY_v = new()
    {
        keyName = "v",
        vK_Code = ViceKeyCode.KEY_v
    };

    public static KeyOutCBM KEY_B = new()
    {
        keyName = "B",
        vK_Code = ViceKeyCode.KEY_B
    };

    public static KeyOutCBM KEY_b = new()
    {
        keyName = "b",
        vK_Code = ViceKeyCode.KEY_b
    };

    public static KeyOutCBM KEY_N = new()
    {
        keyName = "N",
        vK_Code = ViceKeyCode.KEY_N
    };

    public static KeyOutCBM KEY_n = new()
    {
        keyName = "n",
        vK_Code = ViceKeyCode.KEY_n
    };

    public static KeyOutCBM KEY_M = new()
    {
        keyName = "M",
        vK_Code = ViceKeyCode.KEY_M
    };

    public static KeyOutCBM KEY_m = new()
    {
        keyName = "m",
        vK_Code = ViceKeyCode.KEY_m
    };
    /// <summary>
    /// COMMA keeps the COMMA code, and its shifted form takes ViceKeyCode.LESS. The entry named
    /// LESS below uses a different code.
    /// </summary>
    public static KeyOutCBM COMMA = new()
    {
        keyName = "COMMA",
        vK_Code = ViceKeyCode.COMMA
    };

    public static KeyOutCBM COMMA_SHIFTED = new()
    {
        keyName = "COMMA_SHIFTED",
        vK_Code = ViceKeyCode.LESS
    };

    /// <summary>
    /// The entry named SEMICOLON sends PERIOD, and its shifted form sends GREATER. The entries
    /// named PERIOD and GREATER further down use X_ and PET_ codes instead.
    /// </summary>
    public static KeyOutCBM SEMICOLON = new()
    {
        keyName = "SEMICOLON",
        vK_Code = ViceKeyCode.PERIOD
    };

    public static KeyOutCBM SEMICOLON_SHIFTED = new()
    {
        keyName = "SEMICOLON_SHIFTED",
        vK_Code = ViceKeyCode.GREATER
    };

    /// <summary>
    /// QUESTION sends the SLASH code plain and the QUESTION code when shifted, so
    /// ViceKeyCode.QUESTION appears only on the shifted entry.
    /// </summary>
    public static KeyOutCBM QUESTION = new()
    {
        keyName = "QUESTION",
        vK_Code = ViceKeyCode.SLASH
    };

    public static KeyOutCBM QUESTION_SHIFTED = new()
    {
        keyName = "QUESTION_SHIFTED",
        vK_Code = ViceKeyCode.QUESTION
    };

    public static KeyOutCBM NUMPAD_1 = new()
    {
        keyName = "NUMPAD_1",
        vK_Code = ViceKeyCode.NUMPAD_1
    };

    public static KeyOutCBM NUMPAD_1_SHIFT = new()
    {
        keyName = "NUMPAD_1_SHIFT",
        vK_Code = ViceKeyCode.NUMPAD_PET_1_SHIFT
    };

    public static KeyOutCBM NUMPAD_2 = new()
    {
        keyName = "NUMPAD_2",
        vK_Code = ViceKeyCode.NUMPAD_2
    };

    public static KeyOutCBM NUMPAD_2_SHIFT = new()
    {
        keyName = "NUMPAD_2_SHIFT",
        vK_Code = ViceKeyCode.NUMPAD_PET_2_SHIFT
    };

    public static KeyOutCBM NUMPAD_3 = new()
    {
        keyName = "NUMPAD_3",
        vK_Code = ViceKeyCode.NUMPAD_3
    };

    public static KeyOutCBM NUMPAD_3_SHIFT = new()
    {
        keyName = "NUMPAD_3_SHIFT",
        vK_Code = ViceKeyCode.NUMPAD_PET_3_SHIFT
    };

    public static KeyOutCBM PLUS = new()
    {
        keyName = "PLUS",
        vK_Code = ViceKeyCode.PET_PLUS
    };

    /// <summary>
    /// LEFT_SHIFT and RIGHT_SHIFT below are separate entries with distinct codes, X_LSHIFT and
    /// X_RSHIFT, so code that handles shift has to look for both.
    /// </summary>
    public static KeyOutCBM LEFT_SHIFT = new()
    {
        keyName = "LEFT_SHIFT",
        vK_Code = ViceKeyCode.X_LSHIFT
    };

    /// <summary>
    /// OFF_RVS is carried on the X_TAB code. LESS, GREATER and RUN_STOP below are likewise carried
    /// on X_END, X_PAGE_DOWN and X_ESC rather than on codes of the same name.
    /// </summary>
    public static KeyOutCBM OFF_RVS = new()
    {
        keyName = "OFF_RVS",
        vK_Code = ViceKeyCode.X_TAB
    };

    /// <summary>
    /// AT sends GRAVE_ACCENT, and AT_SHIFTED sends TILDE. ViceKeyCode.AT itself is used by
    /// DOUBLE_QUOTE_SHIFTED, so the field AT and the code AT name different keys.
    /// </summary>
    public static KeyOutCBM AT = new()
    {
        keyName = "AT",
        vK_Code = ViceKeyCode.GRAVE_ACCENT
    };

    public static KeyOutCBM AT_SHIFTED = new()
    {
        keyName = "AT_SHIFTED",
        vK_Code = ViceKeyCode.TILDE
    };

    /// <summary>
    /// The two bracket pairs send the square-bracket codes when plain and the curly-bracket codes
    /// when shifted.
    /// </summary>
    public static KeyOutCBM BRACKET_LEFT = new()
    {
        keyName = "BRACKET_LEFT",
        vK_Code = ViceKeyCode.BRACKET_LEFT
    };

    public static KeyOutCBM BRACKET_LEFT_SHIFTED = new()
    {
        keyName = "BRACKET_LEFT_SHIFTED",
        vK_Code = ViceKeyCode.CURLY_BRACKET_LEFT
    };

    public static KeyOutCBM BRACKET_RIGHT = new()
    {
        keyName = "BRACKET_RIGHT",
        vK_Code = ViceKeyCode.BRACKET_RIGHT
    };

    public static KeyOutCBM BRACKET_RIGHT_SHIFTED = new()
    {
        keyName = "BRACKET_RIGHT_SHIFTED",
        vK_Code = ViceKeyCode.CURLY_BRACKET_RIGHT
    };

    public static KeyOutCBM SPACE = new()
    {
        keyName = "SPACE",
        vK_Code = ViceKeyCode.SPACE_BAR
    };

    /// <summary>
    /// LESS and GREATER do not use ViceKeyCode.LESS or ViceKeyCode.GREATER, which belong to
    /// COMMA_SHIFTED and SEMICOLON_SHIFTED. Pointing these entries at those codes would give two
    /// entries the same code.
    /// </summary>
    public static KeyOutCBM LESS = new()
    {
        keyName = "LESS",
        vK_Code = ViceKeyCode.X_END
    };

    public static KeyOutCBM GREATER = new()
    {
        keyName = "GREATER",
        vK_Code = ViceKeyCode.X_PAGE_DOWN
    };

    public static KeyOutCBM RUN_STOP = new()
    {
        keyName = "RUN_STOP",
        vK_Code = ViceKeyCode.X_ESC
    };

    public static KeyOutCBM RIGHT_SHIFT = new()
    {
        keyName = "RIGHT_SHIFT",
        vK_Code = ViceKeyCode.X_RSHIFT
    };

    /// <summary>
    /// NUMPAD_0 follows the other keypad digits, with a plain code and its own PET shifted code.
    /// </summary>
    public static KeyOutCBM NUMPAD_0 = new()
    {
        keyName = "NUMPAD_0",
        vK_Code = ViceKeyCode.NUMPAD_0
    };

    public static KeyOutCBM NUMPAD_0_SHIFT = new()
    {
        keyName = "NUMPAD_0_SHIFT",
        vK_Code = ViceKeyCode.NUMPAD_PET_0_SHIFT
    };

    /// <summary>
    /// PERIOD and MINUS take PET_ codes, which keeps them apart from SEMICOLON and ARROW_LEFT, the
    /// entries that send ViceKeyCode.PERIOD and ViceKeyCode.MINUS.
    /// </summary>
    public static KeyOutCBM PERIOD = new()
    {
        keyName = "PERIOD",
        vK_Code = ViceKeyCode.PET_PERIOD
    };

    public static KeyOutCBM MINUS = new()
    {
        keyName = "MINUS",
        vK_Code = ViceKeyCode.PET_MINUS
    };

    /// <summary>
    /// EQUAL_SHIFTED sends ViceKeyCode.PLUS, which is a different code from the PET_PLUS sent by
    /// the PLUS entry above.
    /// </summary>
    public static KeyOutCBM EQUAL = new()
    {
        keyName = "EQUAL",
        vK_Code = ViceKeyCode.EQUAL
    };

    public static KeyOutCBM EQUAL_SHIFTED = new()
    {
        keyName = "EQUAL_SHIFTED",
        vK_Code = ViceKeyCode.PLUS
    };

    /// <summary>
    /// NULL sets only keyName, so vK_Code keeps whatever default KeyOutCBM gives it. It is the one
    /// entry with no explicit code, so the rule that no two entries share a code does not cover it.
    /// </summary>
    public static KeyOutCBM NULL = new()
    {
        keyName = "NULL",
    };
}
