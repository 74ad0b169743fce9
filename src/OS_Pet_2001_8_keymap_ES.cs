/*
 * Holds a static lookup table that links host keyboard keys, named by "vkey_" strings, to keys of
 * the emulated PET 2001 keyboard. Each entry pairs a host key with one or more OSKKeyLink objects,
 * and each link names its PET key through the enum value's ToString(). Links can be marked Shift()
 * or AltGr(), so one host key can reach different PET keys depending on the modifier held. Some
 * links take a second argument of 2 or 3. The class has no methods; readers only look entries up
 * in the dictionary.
 */
using System.Collections.Generic;
using UnityEngine;
using static Pet2001Constants;
using static Pet2001Constants.KeyName_PET2001;
using static KeyboardStructs;

/// <summary>
/// Holds only the static keymap field. The table is built once, when the type is first accessed,
/// and every caller shares that single instance, so any change made through the public field is
/// seen by all readers. Host keys with no PET counterpart, such as F1 to F12, Caps, Ctrl, AltGr,
/// End and Page Up/Down, are still present as entries that link to Key_NULL. A lookup for them
/// therefore finds an entry instead of missing.
/// </summary>
public class OS_Pet_2001_8_keymap_ES
{
    /// <summary>
    /// Maps a host key name to its KeyLinkMap. Each links array lists the plain link first,
    /// followed by any Shift and AltGr links. For example, vkey_7 links to Key_7 alone, to
    /// Key_SLASH with Shift, and vkey_2 with AltGr links to Key_AT. The initializer adds entries
    /// one by one, so a repeated key throws while the type is initialized. Code should find entries
    /// by the dictionary key and not assume keyName repeats it: vkey_BACKQUOTE, vkey_ENTER and
    /// several others store the name without the prefix.
    /// </summary>
    public static Dictionary<string, KeyLinkMap> keymap = new Dictionary<string, KeyLinkMap>() {

    { "vkey_ESC", new KeyLinkMap {
        keyName = "vkey_ESC",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_RUN_STOP.ToString())}
    } },
    { "vkey_F1", new KeyLinkMap {
        keyName = "vkey_F1",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F2", new KeyLinkMap {
        keyName = "vkey_F2",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F3", new KeyLinkMap {
        keyName = "vkey_F3",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F4", new KeyLinkMap {
        keyName = "vkey_F4",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F5", new KeyLinkMap {
        keyName = "vkey_F5",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F6", new KeyLinkMap {
        keyName = "vkey_F6",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F7", new KeyLinkMap {
        keyName = "vkey_F7",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F8", new KeyLinkMap {
        keyName = "vkey_F8",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F9", new KeyLinkMap {
        keyName = "vkey_F9",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F10", new KeyLinkMap {
        keyName = "vkey_F10",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F11", new KeyLinkMap {
        keyName = "vkey_F11",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_F12", new KeyLinkMap {
        keyName = "vkey_F12",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },

    { "vkey_BACKQUOTE", new KeyLinkMap {
        keyName = "BACKQUOTE",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_BACKSLASH.ToString()),
        new OSKKeyLink( Key_BACKSLASH.ToString(), 2).Shift()}

    } },
    { "vkey_1", new KeyLinkMap {
        keyName = "vkey_1",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_1.ToString()),
        new OSKKeyLink(Key_EXCLAIM.ToString(), 3).Shift()
        }
    } },
    { "vkey_2", new KeyLinkMap {
        keyName = "vkey_2",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_2.ToString()),
        new OSKKeyLink( Key_DOUBLE_QUOTE.ToString(), 3).Shift(),
        new OSKKeyLink( Key_AT.ToString()).AltGr()
        }
    } },
    { "vkey_3", new KeyLinkMap {
        keyName = "vkey_3",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_3.ToString()),
        new OSKKeyLink( Key_HASH.ToString(), 3).Shift(),
        new OSKKeyLink( Key_HASH.ToString(), 3).AltGr()
        }
    } },
    { "vkey_4", new KeyLinkMap {
        keyName = "vkey_4",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_4.ToString()),
        new OSKKeyLink(Key_DOLLAR.ToString(), 3).Shift(),
        new OSKKeyLink( Key_DOLLAR.ToString()).AltGr()}
    } },
    { "vkey_5", new KeyLinkMap {
        keyName = "vkey_5",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_5.ToString()),
        new OSKKeyLink( Key_PERCENT.ToString(), 3).Shift()}
    } },
    { "vkey_6", new KeyLinkMap {
        keyName = "vkey_6",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_6.ToString()),
        new OSKKeyLink( Key_AMPERSAND.ToString(), 3).Shift()}
    } },
    { "vkey_7", new KeyLinkMap {
        keyName = "vkey_7",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_7.ToString()),
        new OSKKeyLink( Key_SLASH.ToString(), 3).Shift()}
    } },
    { "vkey_8", new KeyLinkMap {
        keyName = "vkey_8",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_8.ToString()),
        new OSKKeyLink( Key_LEFT_PAREN.ToString(), 3).Shift(),
        new OSKKeyLink( Key_LEFT_BRACKET.ToString()).AltGr()}
    } },
    { "vkey_9", new KeyLinkMap {
        keyName = "vkey_9",        
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_9.ToString()),
        new OSKKeyLink( Key_RIGHT_PAREN.ToString(), 3).Shift(),
        new OSKKeyLink( Key_RIGHT_BRACKET.ToString()).AltGr()}
    } },
    { "vkey_0", new KeyLinkMap {
        keyName = "vkey_0",
        oskKeyLinks =new OSKKeyLink[] {
        new OSKKeyLink( Key_0.ToString()),
        new OSKKeyLink( Key_EQUAL.ToString(), 3).Shift()}
    } },
    { "vkey_MINUS", new KeyLinkMap {
        keyName = "vkey_MINUS",
        oskKeyLinks =new OSKKeyLink[] {
        new OSKKeyLink( Key_QUOTE.ToString()),
        new OSKKeyLink( Key_QUESTION.ToString(), 3).Shift()}
    } },

    { "vkey_EQUALS", new KeyLinkMap {
        keyName = "EQUALS",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_ARROW_UP.ToString()),
        new OSKKeyLink( Key_ARROW_UP.ToString()).Shift(),
        new OSKKeyLink( Key_ARROW_UP.ToString(), 2).AltGr()}
    } },
    { "vkey_BACKSPACE", new KeyLinkMap {
        keyName = "BACKSPACE",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_INST_DEL.ToString())}
    } },
    { "vkey_INSERT", new KeyLinkMap {
        keyName = "INSERT",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_INST_DEL.ToString(), 2)}
    } },
    { "vkey_HOME", new KeyLinkMap {
        keyName = "HOME",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_CLR_HOME.ToString())}
    } },
    { "vkey_PAGE_UP", new KeyLinkMap {
        keyName = "vkey_PAGE_UP",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },

    {"vkey_NUM_DIVIDE", new KeyLinkMap {
        keyName = "vkey_NUM_DIVIDE",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_SLASH.ToString())}
    } },
    {"vkey_NUM_MULTIPLY", new KeyLinkMap {
        keyName = "vkey_NUM_MULTIPLY",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_ASTERISK.ToString())}
    } },
    { "vkey_NUM_MINUS", new KeyLinkMap {
        keyName = "vkey_NUM_MINUS",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_MINUS.ToString())}
    } },
    { "vkey_TAB", new KeyLinkMap {
        keyName = "vkey_TAB",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_OFF_RVS.ToString())}
    } },
    { "vkey_Q", new KeyLinkMap {
        keyName = "vkey_Q",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_Q.ToString()),
        new OSKKeyLink( Key_Q.ToString(), 2).Shift()}
    } },
    { "vkey_W", new KeyLinkMap {
        keyName = "vkey_W",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_W.ToString()),
        new OSKKeyLink( Key_W.ToString(), 2).Shift()}
    } },
    { "vkey_E", new KeyLinkMap {
        keyName = "vkey_E",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_E.ToString()),
        new OSKKeyLink( Key_E.ToString(), 2).Shift()}
    } },
    { "vkey_R", new KeyLinkMap {
        keyName = "vkey_R",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_R.ToString()),
        new OSKKeyLink( Key_R.ToString(), 2).Shift()}
    } },
    { "vkey_T", new KeyLinkMap {
        keyName = "vkey_T",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_T.ToString()),
        new OSKKeyLink( Key_T.ToString(), 2).Shift()}
    } },
    { "vkey_Y", new KeyLinkMap {
        keyName = "vkey_Y",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_Y.ToString()),
        new OSKKeyLink( Key_Y.ToString(), 2).Shift()}
    } },
    { "vkey_U", new KeyLinkMap {
        keyName = "vkey_U",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_U.ToString()),
        new OSKKeyLink( Key_U.ToString(), 2).Shift()}
    } },
    { "vkey_I", new KeyLinkMap {
        keyName = "vkey_I",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_I.ToString()),
        new OSKKeyLink( Key_I.ToString(), 2).Shift()}
    } },
    { "vkey_O", new KeyLinkMap {
        keyName = "vkey_O",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_O.ToString()),
        new OSKKeyLink( Key_O.ToString(), 2).Shift()}
    } },
    { "vkey_P", new KeyLinkMap {
        keyName = "vkey_P",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_P.ToString()),
        new OSKKeyLink( Key_P.ToString(), 2).Shift()}
    } },
    { "vkey_LEFT_BRACKET", new KeyLinkMap {
        keyName = "vkey_LEFT_BRACKET",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_QUOTE.ToString()),
        new OSKKeyLink( Key_ARROW_UP.ToString(), 3).Shift(),
        new OSKKeyLink( Key_LEFT_BRACKET.ToString()).AltGr()}
    } },
    { "vkey_RIGHT_BRACKET", new KeyLinkMap {
        keyName = "vkey_RIGHT_BRACKET",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_PLUS.ToString()),
        new OSKKeyLink( Key_ASTERISK.ToString(), 3).Shift(),
        new OSKKeyLink( Key_RIGHT_BRACKET.ToString() ).AltGr()}
    } },
    { "vkey_DELETE", new KeyLinkMap {
        keyName = "DELETE",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_INST_DEL.ToString())}
    } },
    { "vkey_END", new KeyLinkMap {
        keyName = "vkey_END",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_PAGE_DOWN", new KeyLinkMap {
        keyName = "vkey_PAGE_DOWN",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_NUM_7", new KeyLinkMap {
        keyName = "vkey_NUM_7",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_7.ToString()),
        new OSKKeyLink( Key_7.ToString(), 2).Shift()}
    } },
    { "vkey_NUM_8", new KeyLinkMap {
        keyName = "vkey_NUM_8",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_8.ToString()),
        new OSKKeyLink( Key_8.ToString(), 2).Shift()}
    } },
    { "vkey_NUM_9", new KeyLinkMap {
        keyName = "vkey_NUM_9",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_9.ToString()),
        new OSKKeyLink( Key_9.ToString(), 2).Shift()}
    } },
    { "vkey_NUM_PLUS", new KeyLinkMap {
        keyName = "vkey_NUM_PLUS",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_PLUS.ToString())}
    } },
    { "vkey_CAPS", new KeyLinkMap {
        keyName = "vkey_CAPS",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_A", new KeyLinkMap {
        keyName = "vkey_A",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_A.ToString()),
        new OSKKeyLink( Key_A.ToString(), 2).Shift()}
    } },
    { "vkey_S", new KeyLinkMap {
        keyName = "vkey_S",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_S.ToString()),
        new OSKKeyLink( Key_S.ToString(), 2).Shift()}
    } },
    { "vkey_D", new KeyLinkMap {
        keyName = "vkey_D",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_D.ToString()),
        new OSKKeyLink( Key_D.ToString(), 2).Shift()}
    } },
    { "vkey_F", new KeyLinkMap {
        keyName = "vkey_F",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_F.ToString()),
        new OSKKeyLink( Key_F.ToString(), 2).Shift()}
    } },
    { "vkey_G", new KeyLinkMap {
        keyName = "vkey_G",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_G.ToString()),
        new OSKKeyLink( Key_G.ToString(), 2).Shift()}
    } },
    { "vkey_H", new KeyLinkMap {
        keyName = "vkey_H",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_H.ToString()),
        new OSKKeyLink( Key_H.ToString(), 2).Shift()}
    } },
    { "vkey_J", new KeyLinkMap {
        keyName = "vkey_J",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_J.ToString()),
        new OSKKeyLink( Key_J.ToString(), 2).Shift()}
    } },
    { "vkey_K", new KeyLinkMap {
        keyName = "vkey_K",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_K.ToString()),
        new OSKKeyLink( Key_K.ToString(), 2).Shift()}
    } },
    { "vkey_L", new KeyLinkMap {
        keyName = "vkey_L",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_L.ToString()),
        new OSKKeyLink( Key_L.ToString(), 2).Shift()}
    } },
    { "vkey_SEMICOLON", new KeyLinkMap {
        keyName = "SEMICOLON",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_AT.ToString()),
     new OSKKeyLink( Key_AT.ToString(), 2).Shift(),
     new OSKKeyLink( Key_AT.ToString()).AltGr()}
    } },
    { "vkey_QUOTE", new KeyLinkMap {
        keyName = "QUOTE",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_QUOTE.ToString()),
        new OSKKeyLink( Key_HASH.ToString(), 2).Shift(),
        new OSKKeyLink( Key_HASH.ToString()).AltGr()}
    } },
    { "vkey_BACKSLASH", new KeyLinkMap {
        keyName = "BACKSLASH",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink(Key_ARROW_LEFT.ToString()),
        new OSKKeyLink( Key_ARROW_LEFT.ToString(), 2).Shift()}
    } },
    { "vkey_ENTER", new KeyLinkMap {
        keyName = "ENTER",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_RETURN.ToString())}
    } },
    { "vkey_NUM_4", new KeyLinkMap {
        keyName = "vkey_NUM_4",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_4.ToString()),
        new OSKKeyLink( Key_4.ToString(), 2).Shift()}
    } },
    { "vkey_NUM_5", new KeyLinkMap {
        keyName = "vkey_NUM_5",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_5.ToString()),
        new OSKKeyLink( Key_5.ToString(), 2).Shift()}
    } },
    { "vkey_NUM_6", new KeyLinkMap {
        keyName = "vkey_NUM_6",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_6.ToString()),
        new OSKKeyLink( Key_6.ToString(), 2).Shift()}
    } },
    { "vkey_LEFT_SHIFT", new KeyLinkMap {
        keyName = "vkey_LEFT_SHIFT",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_LEFT_SHIFT.ToString())}
    } },
    { "vkey_OEM1", new KeyLinkMap {
        keyName = "OEM1",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_LESS.ToString()),
        new OSKKeyLink( Key_GREATER.ToString(), 3).Shift()}
    } },

    { "vkey_Z", new KeyLinkMap {
        keyName = "vkey_Z",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_Z.ToString()),
        new OSKKeyLink( Key_Z.ToString(), 2).Shift()}
    } },
    { "vkey_X", new KeyLinkMap {
        keyName = "vkey_X",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_X.ToString()),
        new OSKKeyLink( Key_X.ToString(), 2).Shift()}
    } },
    { "vkey_C", new KeyLinkMap {
        keyName = "vkey_C",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_C.ToString()),
        new OSKKeyLink( Key_C.ToString(), 2).Shift()}
    } },
    { "vkey_V", new KeyLinkMap {
        keyName = "vkey_V",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_V.ToString()),
        new OSKKeyLink( Key_V.ToString(), 2).Shift()}
    } },
    { "vkey_B", new KeyLinkMap {
        keyName = "vkey_B",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_B.ToString()),
        new OSKKeyLink( Key_B.ToString(), 2).Shift()}
    } },
    { "vkey_N", new KeyLinkMap {
        keyName = "vkey_N",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_N.ToString()),
        new OSKKeyLink( Key_N.ToString(), 2).Shift()}
    } },
    { "vkey_M", new KeyLinkMap {
        keyName = "vkey_M",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_M.ToString()),
        new OSKKeyLink( Key_M.ToString(), 2).Shift()}
    } },
    { "vkey_COMMA", new KeyLinkMap {
        keyName = "COMMA",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_COMMA.ToString()),
        new OSKKeyLink( Key_SEMICOLON.ToString(), 3).Shift()}
    } },
    { "vkey_PERIOD", new KeyLinkMap {
        keyName = "PERIOD",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_PERIOD.ToString()),
        new OSKKeyLink( Key_COLON.ToString(), 3).Shift()}
        } },
    { "vkey_SLASH", new KeyLinkMap {
        keyName = "vkey_SLASH",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_MINUS.ToString())}
    } },
    { "vkey_RIGHT_SHIFT", new KeyLinkMap {
        keyName = "vkey_RIGHT_SHIFT",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_RIGHT_SHIFT.ToString())}
    } },
    { "vkey_CRSR_UP", new KeyLinkMap {
        keyName = "vkey_CRSR_UP",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_CRSR_UP_DOWN.ToString(), 2)}
    } },
    { "vkey_NUM_1", new KeyLinkMap {
        keyName = "vkey_NUM_1",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_1.ToString()),
        new OSKKeyLink( Key_1.ToString(), 2).Shift()}
    } },
    { "vkey_NUM_2", new KeyLinkMap {
        keyName = "vkey_NUM_2",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_2.ToString()),
        new OSKKeyLink( Key_2.ToString(), 2).Shift()}
    } },
    { "vkey_NUM_3", new KeyLinkMap {
        keyName = "vkey_NUM_3",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_3.ToString()),
        new OSKKeyLink( Key_3.ToString(), 2).Shift()}
    } },
    { "vkey_NUM_ENTER", new KeyLinkMap {
        keyName = "vkey_NUM_ENTER",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_RETURN.ToString())}
    } },



    { "vkey_LEFT_CTRL", new KeyLinkMap {
        keyName = "vkey_LEFT_CTRL",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_SPACE", new KeyLinkMap {
        keyName = "vkey_SPACE",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_SPACE.ToString())}
    } },
    { "vkey_ALT_GR", new KeyLinkMap {
        keyName = "vkey_ALT_GR",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_RIGHT_CTRL", new KeyLinkMap {
        keyName = "vkey_RIGHT_CTRL",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_NULL.ToString())}
    } },
    { "vkey_CRSR_LEFT", new KeyLinkMap {
        keyName = "CRSR_LEFT",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_CRSR_LEFT_RIGHT.ToString(),2)}
    } },
    { "vkey_CRSR_DOWN", new KeyLinkMap {
        keyName = "vkey_CRSR_DOWN",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_CRSR_UP_DOWN.ToString())}
    } },
    { "vkey_CRSR_RIGHT", new KeyLinkMap {
        keyName = "CRSR_RIGHT",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_CRSR_LEFT_RIGHT.ToString())}
    } },
    { "vkey_NUM_0", new KeyLinkMap {
        keyName = "vkey_NUM_0",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_0.ToString()),
        new OSKKeyLink( Key_0.ToString(), 2).Shift()}
    } },
    { "vkey_NUM_PERIOD", new KeyLinkMap {
        keyName = "vkey_NUM_PERIOD",
        oskKeyLinks = new OSKKeyLink[] {
        new OSKKeyLink( Key_PERIOD.ToString()),
        new OSKKeyLink(Key_PERIOD.ToString(), 2).Shift()}
    } },
};}
