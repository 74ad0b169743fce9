/*
 * Maps names of host keyboard keys, such as "vkey_A" or "vkey_F1", to the Commodore 64 keys they
 * stand for, in one static dictionary built when the class is first used. Each entry holds a
 * KeyLinkMap whose OSKKeyLink array names a C64 key by the string form of a
 * C64Constants.KeyName_C64 member, paired with a small integer. Some links also have Shift()
 * called on them. Most host keys get either one link or two, where the second is the shifted one.
 * Some host keys, such as F9 to F12, END, PAGE_DOWN and ALT_GR, point at Key_NULL.
 */
using System.Collections.Generic;
using UnityEngine;
using static KeyboardStructs;

/// <summary>
/// Holds only the static table and no instance state, so creating an instance adds nothing; all
/// callers share the single dictionary through the type itself.
/// </summary>
public class OS_C64_keymap_US {

    /// <summary>
    /// The table is public, static and not readonly, so any code can replace it or add and remove
    /// entries, and every reader sees the change. The collection initializer calls Add for each
    /// pair, so a repeated key would throw during type initialization and leave the class unusable.
    /// Keys use the default ordinal, case-sensitive comparer, so "vkey_a" finds nothing. The
    /// indexer throws for a missing key, while TryGetValue returns false. keyName does not always
    /// equal its dictionary key: "vkey_ENTER" stores "ENTER". Under Shift the C64 key can change,
    /// as with "vkey_2", which gives Key_2 and then Key_AT. C64 key names come from enum
    /// ToString(), so renaming an enum member changes the stored string.
    /// </summary>
    public static Dictionary<string, KeyLinkMap> keymap = new Dictionary<string, KeyLinkMap> {

        { "vkey_ESC" ,new KeyLinkMap {
                keyName = "vkey_ESC",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_RUN_STOP.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_RUN_STOP.ToString(),2).Shift()}
                            }
        },
        { "vkey_F1" ,new KeyLinkMap {
                keyName = "vkey_F1",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F1_F2.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F1_F2.ToString(),2).Shift()}
                            }
        },
        { "vkey_F2" ,new KeyLinkMap {
                keyName = "vkey_F2",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F1_F2.ToString(),2)}
                            }
        },
        { "vkey_F3" ,new KeyLinkMap {
                keyName = "vkey_F3",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F3_F4.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F3_F4.ToString(),2).Shift()}
                            }
        },
        { "vkey_F4" ,new KeyLinkMap {
                keyName = "vkey_F4",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F3_F4.ToString(),2)}
                            }
        },
         { "vkey_F5" ,new KeyLinkMap {
                keyName = "vkey_F5",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F5_F6.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F5_F6.ToString(),2).Shift()}
                            }
        },
        { "vkey_F6" ,new KeyLinkMap {
                keyName = "vkey_F6",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F5_F6.ToString(),2)}
                            }
        },
         { "vkey_F7" ,new KeyLinkMap {
                keyName = "vkey_F7",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F7_F8.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F7_F8.ToString(),2).Shift()}
                            }
        },
        { "vkey_F8" ,new KeyLinkMap {
                keyName = "vkey_F8",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F7_F8.ToString(),2)}
                            }
        },

        { "vkey_F9" ,new KeyLinkMap {
                keyName = "vkey_F9",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_NULL.ToString(),1)}
                            }
        },
        { "vkey_F10" ,new KeyLinkMap {
                keyName = "vkey_F10",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_NULL.ToString(),1)}
                            }
        },
         { "vkey_F11" ,new KeyLinkMap {
                keyName = "vkey_F11",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_NULL.ToString(),1)}
                            }
        },
        { "vkey_F12" ,new KeyLinkMap {
                keyName = "vkey_F12",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_NULL.ToString(),1)}
                            }
        },
        { "vkey_BACKQUOTE" ,new KeyLinkMap {
                keyName = "BACKQUOTE",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_ARROW_LEFT.ToString(),1)}
                            }
        },


        { "vkey_1" ,new KeyLinkMap {
                keyName = "vkey_1",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_1.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_1.ToString(),2).Shift()}
                            }
        },

        { "vkey_2" ,new KeyLinkMap {
                keyName = "vkey_2",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_2.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_AT.ToString(),4).Shift()}
                            }
        },

        { "vkey_3" ,new KeyLinkMap {
                keyName = "vkey_3",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_3.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_3.ToString(),2).Shift()}
                            }
        },


        { "vkey_4" ,new KeyLinkMap {
                keyName = "vkey_4",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_4.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_4.ToString(),2).Shift()}
                            }
        },

        { "vkey_5" ,new KeyLinkMap {
                keyName = "vkey_5",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_5.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_5.ToString(),2).Shift()}
                            }
        },

        { "vkey_6" ,new KeyLinkMap {
                keyName = "vkey_6",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_6.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_ARROW_UP.ToString(),3).Shift()}
                            }
        },

        { "vkey_7" ,new KeyLinkMap {
                keyName = "vkey_7",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_7.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_6.ToString(),2).Shift()}
                            }
        },

        { "vkey_8" ,new KeyLinkMap {
                keyName = "vkey_8",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_8.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_ASTERISK.ToString(),4).Shift()}
                            }
        },

        { "vkey_9" ,new KeyLinkMap {
                keyName = "vkey_9",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_9.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_8.ToString(),2).Shift()}
                            }
        },

        { "vkey_0" ,new KeyLinkMap {
                keyName = "vkey_0",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_0.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_9.ToString(),2).Shift()}
                            }
        },

        { "vkey_MINUS" ,new KeyLinkMap {
                keyName = "vkey_MINUS",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_MINUS.ToString(),1)}
                            }
        },
        { "vkey_EQUALS" ,new KeyLinkMap {
                keyName = "EQUALS",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_EQUAL.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_PLUS.ToString(),4).Shift()}
                            }
        },

        { "vkey_BACKSPACE" ,new KeyLinkMap {
                keyName = "BACKSPACE",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_INST_DEL.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_INST_DEL.ToString(),2).Shift()}
                            }
        },

        { "vkey_INSERT" ,new KeyLinkMap {
                keyName = "INSERT",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_INST_DEL.ToString(),2)}
                            }
        },

        { "vkey_HOME" ,new KeyLinkMap {
                keyName = "HOME",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_CLR_HOME.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_CLR_HOME.ToString(),2).Shift()}
                            }
        },

        { "vkey_PAGE_UP" ,new KeyLinkMap {
                keyName = "vkey_PAGE_UP",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_RESTORE.ToString(),1)}
                            }
        },

        { "vkey_NUM_DIVIDE" ,new KeyLinkMap {
                keyName = "vkey_NUM_DIVIDE",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_SLASH.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_SLASH.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_MULTIPLY" ,new KeyLinkMap {
                keyName = "vkey_NUM_MULTIPLY",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_ASTERISK.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_ASTERISK.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_MINUS" ,new KeyLinkMap {
                keyName = "vkey_NUM_MINUS",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_MINUS.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_MINUS.ToString(),2).Shift()}
                            }
        },

        { "vkey_TAB" ,new KeyLinkMap {
                keyName = "vkey_TAB",

                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_CTRL.ToString(),1)}
                            }
        },

        { "vkey_Q" ,new KeyLinkMap {
                keyName = "vkey_Q",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_Q.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_Q.ToString(),2).Shift()}
                            }
        },

        { "vkey_W" ,new KeyLinkMap {
                keyName = "vkey_W",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_W.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_W.ToString(),2).Shift()}
                            }
        },

        { "vkey_E" ,new KeyLinkMap {
                keyName = "vkey_E",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_E.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_E.ToString(),2).Shift()}
                            }
        },

        { "vkey_R" ,new KeyLinkMap {
                keyName = "vkey_R",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_R.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_R.ToString(),2).Shift()}
                            }
        },

        { "vkey_T" ,new KeyLinkMap {
                keyName = "vkey_T",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_T.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_T.ToString(),2).Shift()}
                            }
        },

        { "vkey_Y" ,new KeyLinkMap {
                keyName = "vkey_Y",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_Y.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_Y.ToString(),2).Shift()}
                            }
        },

        { "vkey_U" ,new KeyLinkMap {
                keyName = "vkey_U",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_U.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_U.ToString(),2).Shift()}
                            }
        },

        { "vkey_I" ,new KeyLinkMap {
                keyName = "vkey_I",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_I.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_I.ToString(),2).Shift()}
                            }
        },

        { "vkey_O" ,new KeyLinkMap {
                keyName = "vkey_O",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_O.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_O.ToString(),2).Shift()}
                            }
        },

        { "vkey_P" ,new KeyLinkMap {
                keyName = "vkey_P",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_P.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_P.ToString(),2).Shift()}
                            }
        },

        { "vkey_LEFT_BRACKET" ,new KeyLinkMap {
                keyName = "vkey_LEFT_BRACKET",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_COLON.ToString(),2)}
                            }
        },

        { "vkey_RIGHT_BRACKET" ,new KeyLinkMap {
                keyName = "vkey_RIGHT_BRACKET",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_SEMICOLON.ToString(),2)}
                            }
        },

        { "vkey_BACKSLASH" ,new KeyLinkMap {
                keyName = "BACKSLASH",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_POUND.ToString(),1)}
                            }
        },

        { "vkey_DELETE" ,new KeyLinkMap {
                keyName = "DELETE",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_INST_DEL.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_INST_DEL.ToString(),2).Shift()}
                            }
        },

        { "vkey_END" ,new KeyLinkMap {
                keyName = "vkey_END",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_NULL.ToString(),1)}
                            }
        },
        { "vkey_PAGE_DOWN" ,new KeyLinkMap {
                keyName = "vkey_PAGE_DOWN",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_NULL.ToString(),1)}
                            }
        },

        { "vkey_NUM_7" ,new KeyLinkMap {
                keyName = "vkey_NUM_7",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_7.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_7.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_8" ,new KeyLinkMap {
                keyName = "vkey_NUM_8",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_8.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_8.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_9" ,new KeyLinkMap {
                keyName = "vkey_NUM_9",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_9.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_9.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_PLUS" ,new KeyLinkMap {
                keyName = "vkey_NUM_PLUS",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_PLUS.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_PLUS.ToString(),2).Shift()}
                            }
        },

        { "vkey_CAPS" ,new KeyLinkMap {
                keyName = "vkey_CAPS",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_SHIFT_LOCK.ToString(),1)}
                            }
        },

        { "vkey_A" ,new KeyLinkMap {
                keyName = "vkey_A",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_A.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_A.ToString(),2).Shift()}
                            }
        },

        { "vkey_S" ,new KeyLinkMap {
                keyName = "vkey_S",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_S.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_S.ToString(),2).Shift()}
                            }
        },

        { "vkey_D" ,new KeyLinkMap {
                keyName = "vkey_D",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_D.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_D.ToString(),2).Shift()}
                            }
        },

        { "vkey_F" ,new KeyLinkMap {
                keyName = "vkey_F",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_F.ToString(),2).Shift()}
                            }
        },

        { "vkey_G" ,new KeyLinkMap {
                keyName = "vkey_G",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_G.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_G.ToString(),2).Shift()}
                            }
        },

        { "vkey_H" ,new KeyLinkMap {
                keyName = "vkey_H",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_H.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_H.ToString(),2).Shift()}
                            }
        },

        { "vkey_J" ,new KeyLinkMap {
                keyName = "vkey_J",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_J.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_J.ToString(),2).Shift()}
                            }
        },

        { "vkey_K" ,new KeyLinkMap {
                keyName = "vkey_K",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_K.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_K.ToString(),2).Shift()}
                            }
        },

        { "vkey_L" ,new KeyLinkMap {
                keyName = "vkey_L",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_L.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_L.ToString(),2).Shift()}
                            }
        },

        { "vkey_SEMICOLON" ,new KeyLinkMap {
                keyName = "SEMICOLON",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_SEMICOLON.ToString(),1),
                                                            new OSKKeyLink(C64Constants.KeyName_C64.Key_COLON.ToString(),3).Shift()}
                            }
        },

        { "vkey_QUOTE" ,new KeyLinkMap {
                keyName = "QUOTE",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_7.ToString(),2),
                                                            new OSKKeyLink(C64Constants.KeyName_C64.Key_2.ToString(),2).Shift()}
                            }
        },

        { "vkey_ENTER" ,new KeyLinkMap {
                keyName = "ENTER",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_RETURN.ToString(),1),
                                                            new OSKKeyLink(C64Constants.KeyName_C64.Key_RETURN.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_4" ,new KeyLinkMap {
                keyName = "vkey_NUM_4",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_4.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_4.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_5" ,new KeyLinkMap {
                keyName = "vkey_NUM_5",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_5.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_5.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_6" ,new KeyLinkMap {
                keyName = "vkey_NUM_6",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_6.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_6.ToString(),2).Shift()}
                            }
        },

        { "vkey_LEFT_SHIFT" ,new KeyLinkMap {
                keyName = "vkey_LEFT_SHIFT",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_LEFT_SHIFT.ToString(),1)}
                            }
        },


        { "vkey_OEM1" ,new KeyLinkMap {
                keyName = "OEM1",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_COMMA.ToString(),3),
                                                        new OSKKeyLink(C64Constants.KeyName_C64.Key_PERIOD.ToString(),2).Shift()}
                            }
        },


        { "vkey_Z" ,new KeyLinkMap {
                keyName = "vkey_Z",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_Z.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_Z.ToString(),2).Shift()}
                            }
        },

        { "vkey_X" ,new KeyLinkMap {
                keyName = "vkey_X",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_X.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_X.ToString(),2).Shift()}
                            }
        },

        { "vkey_C" ,new KeyLinkMap {
                keyName = "vkey_C",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_C.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_C.ToString(),2).Shift()}
                            }
        },

        { "vkey_V" ,new KeyLinkMap {
                keyName = "vkey_V",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_V.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_V.ToString(),2).Shift()}
                            }
        },

        { "vkey_B" ,new KeyLinkMap {
                keyName = "vkey_B",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_B.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_B.ToString(),2).Shift()}
                            }
        },

        { "vkey_N" ,new KeyLinkMap {
                keyName = "vkey_N",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_N.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_N.ToString(),2).Shift()}
                            }
        },

        { "vkey_M" ,new KeyLinkMap {
                keyName = "vkey_M",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_M.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_M.ToString(),2).Shift()}
                            }
        },

            { "vkey_COMMA" ,new KeyLinkMap {
                keyName = "COMMA",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_COMMA.ToString(),1),
                                                        new OSKKeyLink(C64Constants.KeyName_C64.Key_COMMA.ToString(),3).Shift()}
                            }
        },

        { "vkey_PERIOD" ,new KeyLinkMap {
                keyName = "PERIOD",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_PERIOD.ToString(),1),
                                                            new OSKKeyLink(C64Constants.KeyName_C64.Key_PERIOD.ToString(),2).Shift()}
                            }
        },

        { "vkey_SLASH" ,new KeyLinkMap {
                keyName = "vkey_SLASH",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_SLASH.ToString(),1),
                                                        new OSKKeyLink(C64Constants.KeyName_C64.Key_SLASH.ToString(),2).Shift()}
                            }
        },

        { "vkey_RIGHT_SHIFT" ,new KeyLinkMap {
                keyName = "vkey_RIGHT_SHIFT",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_RIGHT_SHIFT.ToString(),1)}
                            }
        },

        { "vkey_CRSR_UP" ,new KeyLinkMap {
                keyName = "vkey_CRSR_UP",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_CRSR_UP_DOWN.ToString(),2)}
                            }
        },

        { "vkey_NUM_1" ,new KeyLinkMap {
                keyName = "vkey_NUM_1",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_1.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_1.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_2" ,new KeyLinkMap {
                keyName = "vkey_NUM_2",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_2.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_2.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_3" ,new KeyLinkMap {
                keyName = "vkey_NUM_3",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_3.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_3.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_ENTER" ,new KeyLinkMap {
                keyName = "vkey_NUM_ENTER",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_RETURN.ToString(),1),
                                                        new OSKKeyLink(C64Constants.KeyName_C64.Key_RETURN.ToString(),2).Shift()}
                            }
        },

        { "vkey_LEFT_CTRL" ,new KeyLinkMap {
                keyName = "vkey_LEFT_CTRL",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_COMMODORE.ToString(),1)}
                            }
        },

        { "vkey_SPACE" ,new KeyLinkMap {
                keyName = "vkey_SPACE",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_SPACE.ToString(),1)}
                            }
        },

        { "vkey_ALT_GR" ,new KeyLinkMap {
                keyName = "vkey_ALT_GR",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_NULL.ToString(),1)}
                            }
        },

        { "vkey_RIGHT_CTRL" ,new KeyLinkMap {
                keyName = "vkey_RIGHT_CTRL",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_CTRL.ToString(),1)}
                            }
        },

        { "vkey_CRSR_LEFT" ,new KeyLinkMap {
                keyName = "CRSR_LEFT",
                oskKeyLinks = new OSKKeyLink[]{new OSKKeyLink(C64Constants.KeyName_C64.Key_CRSR_LEFT_RIGHT.ToString(),2)}
                            }
        },

        { "vkey_CRSR_DOWN" ,new KeyLinkMap {
                keyName = "vkey_CRSR_DOWN",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_CRSR_UP_DOWN.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_CRSR_UP_DOWN.ToString(),2).Shift()}
                            }
        },

        { "vkey_CRSR_RIGHT" ,new KeyLinkMap {
                keyName = "CRSR_RIGHT",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_CRSR_LEFT_RIGHT.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_CRSR_LEFT_RIGHT.ToString(),2).Shift()}
                            }
        },

        { "vkey_NUM_0" ,new KeyLinkMap {
                keyName = "vkey_NUM_0",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_0.ToString(),1)}
                            }
        },

        { "vkey_NUM_PERIOD" ,new KeyLinkMap {
                keyName = "vkey_NUM_PERIOD",
                oskKeyLinks = new OSKKeyLink[]{
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_PERIOD.ToString(),1),
                                  new OSKKeyLink(C64Constants.KeyName_C64.Key_COMMA.ToString(),4).Shift()}
                            }
        },

    };

}
