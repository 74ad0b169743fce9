/*
 * Provides a fixed table that maps each named host key, such as "vkey_Q" or "vkey_F1", to one or
 * more Commodore 64 key links. Each table entry is a KeyLinkMap whose oskKeyLinks array holds
 * OSKKeyLink values. Each link is built from the member name of a C64Constants.KeyName_C64 key
 * plus an integer. Where an entry has more than one link, the first has no modifier call, the
 * second ends in .Shift(), and the third, if present, ends in .AltGr(). Several host keys,
 * including F9 to F12, END, PAGE_DOWN and ALT_GR, point only at Key_NULL.
 */
using System.Collections.Generic;

/// <summary>
/// The keymap dictionary is static, so it is built once when the class is first used. It uses the
/// collection initializer, which calls Add for each pair, so a repeated key would make that first
/// use fail. Lookups use the default case-sensitive string comparer and go by the dictionary key;
/// keyName does not always match it, for example "BACKQUOTE" under "vkey_BACKQUOTE". The indexer
/// throws for an unlisted host key, while TryGetValue returns false. Because nameof gives only the
/// bare member name, such as "Key_SLASH", renaming an enum member changes the stored text.
/// </summary>
public class OS_C64_keymap_MX
{
    // Key Map Name: MX
    public static Dictionary<string, KeyboardStructs.KeyLinkMap> keymap = new Dictionary<string, KeyboardStructs.KeyLinkMap>
    {
        { "vkey_ESC", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_ESC",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_RUN_STOP), 1),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_RUN_STOP), 2).Shift()
                }
            } 
        },
        { "vkey_F1", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F1",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F1_F2), 1),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F1_F2), 2).Shift()
                }
            } 
        },
        { "vkey_F2", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F2",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F1_F2), 2)
                }
            } 
        },
        { "vkey_F3", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F3",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F3_F4), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F3_F4), 2).Shift()
                }
            } 
        },
        { "vkey_F4", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F4",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F3_F4), 2)
                }
            } 
        },
        { "vkey_F5", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F5",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F5_F6), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F5_F6), 2).Shift()
                }
            }
        },
        { "vkey_F6", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F6",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F5_F6), 2)
                }
            }
        },
        { "vkey_F7", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F7",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F7_F8), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F7_F8), 2).Shift()
                }
            }
        },
        { "vkey_F8", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F8",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F7_F8), 2)
                }
            }
        },
        { "vkey_F9", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F9",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_NULL), 1)
                }
            } 
        },
        { "vkey_F10", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F10",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_NULL), 1)
                }
            } 
        },
        { "vkey_F11", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F11",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_NULL), 1)
                }
            } 
        },
        { "vkey_F12", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F12",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_NULL), 1)
                }
            } 
        },
        { "vkey_BACKQUOTE", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "BACKQUOTE",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_ARROW_LEFT), 1)
                }
            } 
        },
        { "vkey_1", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_1",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_1), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_1), 2).Shift()
                }
            } 
        },
        { "vkey_2", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_2",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_2), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_2), 2).Shift()
                }
            } 
        },
        { "vkey_3", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_3",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_3), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_3), 2).Shift()
                }
            } 
        },
        { "vkey_4", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_4",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_4), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_4), 2).Shift()
                }
            } 
        },
        { "vkey_5", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_5",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_5), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_5), 2).Shift()
                }
            } 
        },
        { "vkey_6", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_6",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_6), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_6), 2).Shift()
                }
            } 
        },
        { "vkey_7", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_7",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_7), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_SLASH), 3).Shift()
                }
            } 
        },
        { "vkey_8", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_8",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_8), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_8), 2).Shift()
                }
            } 
        },
        { "vkey_9", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_9",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_9), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_9), 2).Shift()
                }
            } 
        },
        { "vkey_0", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_0",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_0), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_EQUAL), 1).Shift()
                }
            } 
        },
        { "vkey_MINUS", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_MINUS",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_7), 2), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_SLASH), 2).Shift()
                }
            } 
        },
        { "vkey_EQUALS", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "EQUALS",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {                     
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_ARROW_UP), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_ARROW_UP), 2).Shift()
                }
            } 
        },
        { "vkey_BACKSPACE", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "BACKSPACE",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_INST_DEL), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_INST_DEL), 2).Shift()
                }
            } 
        },
        { "vkey_INSERT", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "INSERT",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_INST_DEL), 2)
                }
            } 
        },
        { "vkey_HOME", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "HOME",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_CLR_HOME), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_CLR_HOME), 2).Shift()
                }
            } 
        },
        { "vkey_PAGE_UP", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_PAGE_UP",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_RESTORE), 1)
                }
            } 
        },
        { "vkey_NUM_DIVIDE", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_DIVIDE",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_SLASH), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_SLASH), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_MULTIPLY", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_MULTIPLY",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_ASTERISK), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_ASTERISK), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_MINUS", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_MINUS",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_MINUS), 1),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_MINUS), 2).Shift()
                }
            } 
        },
        { "vkey_TAB", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_TAB",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_CTRL), 1)
                }
            } 
        },
        { "vkey_Q", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_Q",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[3] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_Q), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_Q), 2).Shift(), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_AT), 1).AltGr()
                }
            } 
        },
        { "vkey_W", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_W",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_W), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_W), 2).Shift()
                }
            } 
        },
        { "vkey_E", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_E",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[3] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_E), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_E), 2).Shift(), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_POUND), 4).AltGr()
                }
            } 
        },
        { "vkey_R", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_R",
                oskKeyLinks = new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_R), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_R), 2).Shift()
                }
            } 
        },
        { "vkey_T", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_T",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_T), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_T), 2).Shift()
                }
            } 
        },
        { "vkey_Y", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_Y",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_Y), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_Y), 2).Shift()
                }
            } 
        },
        { "vkey_U", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_U",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_U), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_U), 2).Shift()
                }
            } 
        },
        { "vkey_I", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_I",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_I), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_I), 2).Shift()
                }
            } 
        },
        { "vkey_O", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_O",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_O), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_O), 2).Shift()
                }
            } 
        },
        { "vkey_P", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_P",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_P), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_P), 2).Shift()
                }
            } 
        },
        { "vkey_LEFT_BRACKET", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_LEFT_BRACKET",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[3] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_7), 2), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_ARROW_UP), 3).Shift(),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_COLON), 2).AltGr()
                }
            } 
        },
        { "vkey_RIGHT_BRACKET", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_RIGHT_BRACKET",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[3] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_PLUS), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_ASTERISK), 4).Shift(),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_SEMICOLON), 2).AltGr()
                }
            } 
        },
        { "vkey_DELETE", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "DELETE",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_INST_DEL), 1),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_INST_DEL), 2).Shift()
                }
            } 
        },
        { "vkey_END", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_END",
                oskKeyLinks = new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_NULL), 1)
                }
            } 
        },
        { "vkey_PAGE_DOWN", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_PAGE_DOWN",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_NULL), 1)
                }
            } 
        },
        { "vkey_NUM_7", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_7",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_7), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_7), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_8", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_8",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_8), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_8), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_9", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_9",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_9), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_9), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_PLUS", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_PLUS",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_PLUS), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_PLUS), 2).Shift()
                }
            } 
        },
        { "vkey_CAPS", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_CAPS",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_SHIFT_LOCK), 1)
                }
            } 
        },
        { "vkey_A", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_A",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_A), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_A), 2).Shift()
                }
            } 
        },
        { "vkey_S", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_S",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_S), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_S), 2)
                        .Shift()
                }
            } 
        },
        { "vkey_D", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_D",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_D), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_D), 2).Shift()
                }
            } 
        },
        { "vkey_F", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_F",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_F), 2).Shift()
                }
            } 
        },
        { "vkey_G", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_G",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_G), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_G), 2).Shift()
                }
            } 
        },
        { "vkey_H", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_H",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_H), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_H), 2).Shift()
                }
            } 
        },
        { "vkey_J", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_J",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_J), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_J), 2).Shift()
                }
            } 
        },
        { "vkey_K", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_K",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_K), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_K), 2).Shift()
                }
            } 
        },
        { "vkey_L", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_L",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_L), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_L), 2).Shift()
                }
            } 
        },
        { "vkey_SEMICOLON", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "SEMICOLON",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_POUND), 1)
                }
            } 
        },
        { "vkey_QUOTE", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "QUOTE",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_COLON), 2), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_COLON), 2).Shift()
                }
            } 
        },
        { "vkey_BACKSLASH", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "BACKSLASH",
                oskKeyLinks = new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(
                        nameof(C64Constants.KeyName_C64.Key_SEMICOLON), 2), 
                    new KeyboardStructs.OSKKeyLink(
                        nameof(C64Constants.KeyName_C64.Key_SEMICOLON), 2).Shift()
                }
            } 
        },
        { "vkey_ENTER", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "ENTER",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(
                        nameof(C64Constants.KeyName_C64.Key_RETURN), 1), 
                    new KeyboardStructs.OSKKeyLink(
                        nameof(C64Constants.KeyName_C64.Key_RETURN), 2).Shift()
                }
            }
        },
        { "vkey_NUM_4", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_4",
                oskKeyLinks = new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_4), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_4), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_5", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_5",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_5), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_5), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_6", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_6",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_6), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_6), 2).Shift()
                }
            } 
        },
        { "vkey_LEFT_SHIFT", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_LEFT_SHIFT",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_LEFT_SHIFT), 1)
                }
            } 
        },
        { "vkey_OEM1", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "OEM1",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_COMMA), 3), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_PERIOD), 2).Shift()
                }
            } 
        },
        { "vkey_Z", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_Z",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_Z), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_Z), 2).Shift()
                }
            } 
        },
        { "vkey_X", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_X",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_X), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_X), 2).Shift()
                }
            }
        },
        { "vkey_C", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_C",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_C), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_C), 2).Shift()
                }
            } 
        },
        { "vkey_V", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_V",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_V), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_V), 2).Shift()
                }
            } 
        },
        { "vkey_B", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_B",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_B), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_B), 2).Shift()
                }
            } 
        },
        { "vkey_N", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_N",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_N), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_N), 2).Shift()
                }
            } 
        },
        { "vkey_M", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_M",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_M), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_M), 2).Shift()
                }
            } 
        },
        { "vkey_COMMA", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "COMMA",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_COMMA), 1),
                    new KeyboardStructs.OSKKeyLink(
                        nameof(C64Constants.KeyName_C64.Key_SEMICOLON), 3).Shift()
                }
            } 
        },
        { "vkey_PERIOD", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "PERIOD",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_PERIOD), 1),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_COLON), 3).Shift()
                }
            } 
        },
        { "vkey_SLASH", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_SLASH",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_MINUS), 1),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_MINUS), 2).Shift()
                }
            } 
        },
        { "vkey_RIGHT_SHIFT", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_RIGHT_SHIFT",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_RIGHT_SHIFT), 1)
                }
            } 
        },
        { "vkey_CRSR_UP", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_CRSR_UP",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_CRSR_UP_DOWN), 2)
                }
            } 
        },
        { "vkey_NUM_1", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_1",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_1), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_1), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_2", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_2",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_2), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_2), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_3", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_3",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_3), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_3), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_ENTER", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_ENTER",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_RETURN), 1), 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_RETURN), 2).Shift()
                }
            } 
        },
        { "vkey_LEFT_CTRL", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_LEFT_CTRL",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_COMMODORE), 1)
                }
            } 
        },
        { "vkey_SPACE", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_SPACE",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_SPACE), 1)
                }
            } 
        },
        { "vkey_ALT_GR", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_ALT_GR",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_NULL), 1)
                }
            } 
        },
        { "vkey_RIGHT_CTRL", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_RIGHT_CTRL",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_CTRL), 1)
                }
            } 
        },
        { "vkey_CRSR_LEFT", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "CRSR_LEFT",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1] 
                { 
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_CRSR_LEFT_RIGHT), 2)
                }
            } 
        },
        { "vkey_CRSR_DOWN", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_CRSR_DOWN",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_CRSR_UP_DOWN), 1),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_CRSR_UP_DOWN), 2).Shift()
                }
            } 
        },
        { "vkey_CRSR_RIGHT", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "CRSR_RIGHT",
                oskKeyLinks = new KeyboardStructs.OSKKeyLink[2]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_CRSR_LEFT_RIGHT), 1),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_CRSR_LEFT_RIGHT), 2).Shift()
                }
            } 
        },
        { "vkey_NUM_0", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_0",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[1]
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_0), 1)
                }
            } 
        },
        { "vkey_NUM_PERIOD", 
            new KeyboardStructs.KeyLinkMap {
                keyName = "vkey_NUM_PERIOD",
                oskKeyLinks =  new KeyboardStructs.OSKKeyLink[2] 
                {
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_PERIOD), 1),
                    new KeyboardStructs.OSKKeyLink(nameof(C64Constants.KeyName_C64.Key_COLON), 3).Shift()
                }
            } 
        },
    };
}
