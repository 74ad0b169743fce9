// https://vice-emu.sourceforge.io/vice_17.html
// Specifically 1.53.


using System.Collections.Generic;
using UnityEngine.InputSystem;
using static KeyboardStructs;

/// <summary>
/// Builds, once per program run, a lookup table that sends each host key name (a "vkey_" string) to
/// a KeyLinkMap naming one or more Pet2001Constants.KeyName_PET2001 keys as strings. The static
/// constructor fills a local Dictionary entry by entry and only then publishes it through the
/// public static keymap field, which is the table's only outside face. Each entry holds a keyName
/// and an oskKeyLinks array of OSKKeyLink values, each built from a key name and a small integer,
/// some passed through Shift(). Several host keys share targets, and many unused host keys point at
/// Key_NULL.
/// </summary>
public class OS_Pet_2001_8_keymap_UK
{
    /// <summary>
    /// Filled only by the static constructor, whose last step assigns it, so any read after type
    /// initialization sees the complete table. Lookups use the default string comparer, which is
    /// ordinal and case-sensitive: "vkey_a" does not find the "vkey_A" entry. Reading a name with
    /// no entry through the indexer throws KeyNotFoundException, so callers that may pass unlisted
    /// keys need TryGetValue. The field is public and not readonly, so any caller can replace the
    /// whole table.
    /// </summary>
    public static Dictionary<string, KeyLinkMap> keymap;
    /// <summary>
    /// The runtime runs this once, before the first access to any static member of the class. Every
    /// entry is added with Dictionary.Add, which throws ArgumentException on a repeated key. If
    /// that happens here, type initialization fails, and every later use of keymap throws
    /// TypeInitializationException instead of returning a partial table.
    /// </summary>
    static OS_Pet_2001_8_keymap_UK()
    {
        // Entries go into this local first and reach keymap only at the end, so no reader can see
        // a half-built table. Adding an entry means adding one more Add call here, with a
        // dictionary key not already used below.
        Dictionary<string, KeyLinkMap> newKeymapVar = new Dictionary<string, KeyLinkMap>();

        // Escape gets a single link to Key_RUN_STOP with 1 and no Shift() call, the simplest shape
        // an entry takes. In each entry the dictionary key and keyName are separate strings, so
        // renaming one does not update the other.
        newKeymapVar.Add
         ("vkey_ESC", new KeyLinkMap()
         {
             keyName = "vkey_ESC",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_RUN_STOP.ToString(), 1 ),
         }
         }
         );

               
        // https://vice-emu.sourceforge.io/vice_17.html
        // Specifically 1.53.


        newKeymapVar.Add
         ("vkey_F1", new KeyLinkMap()
         {
             keyName = "vkey_F1",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
         );
        // From F1 through F12, each function key gets the same lone link to Key_NULL with 1.
        // Function keys therefore still have entries and are found by a lookup; they simply all
        // name the same Key_NULL target.
        newKeymapVar.Add
         ("vkey_F2", new KeyLinkMap()
         {
             keyName = "vkey_F2",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
         );
        // Same Key_NULL shape as the other function keys. Giving a function key a real target only
        // needs the name inside its OSKKeyLink changed; its dictionary key stays as it is.
        newKeymapVar.Add
         ("vkey_F3", new KeyLinkMap()
         {
             keyName = "vkey_F3",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
         );

        // Key_NULL again; in this run of function keys only the dictionary key and keyName change
        // from one entry to the next.
        newKeymapVar.Add
         ("vkey_F4", new KeyLinkMap()
         {
             keyName = "vkey_F4",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
         );

        // Key_NULL target. This entry's indentation differs from its neighbours but its shape is
        // the same: one link, second argument 1, no Shift().
        newKeymapVar.Add
        ("vkey_F5", new KeyLinkMap()
        {
            keyName = "vkey_F5",
            oskKeyLinks = new OSKKeyLink[]
        {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
        }
        }
        );

        // One Key_NULL link. Like every entry in this run, its keyName keeps the "vkey_" prefix,
        // unlike some entries further down.
        newKeymapVar.Add
         ("vkey_F6", new KeyLinkMap()
         {
             keyName = "vkey_F6",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
         );
        // One Key_NULL link with 1; no shifted variant is added for any function key.
        newKeymapVar.Add
         ("vkey_F7", new KeyLinkMap()
         {
             keyName = "vkey_F7",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
         );
        // Key_NULL target, the same as F1 through F7 above.
        newKeymapVar.Add
         ("vkey_F8", new KeyLinkMap()
         {
             keyName = "vkey_F8",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
         );
        // Key_NULL target, with the same single-link shape.
        newKeymapVar.Add
         ("vkey_F9", new KeyLinkMap()
         {
             keyName = "vkey_F9",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
         );
        // Key_NULL target. Dictionary keys are case-sensitive, so "vkey_F10" must match the
        // caller's spelling exactly.
        newKeymapVar.Add
         ("vkey_F10", new KeyLinkMap()
         {
             keyName = "vkey_F10",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
         );
        // Key_NULL target, in the same shape as its neighbours.
        newKeymapVar.Add
         ("vkey_F11", new KeyLinkMap()
         {
             keyName = "vkey_F11",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
         );
        // Last of the function-key run; like the rest it links only to Key_NULL with 1.
        newKeymapVar.Add
        ("vkey_F12", new KeyLinkMap()
        {
            keyName = "vkey_F12",
            oskKeyLinks = new OSKKeyLink[]
        {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
        }
        }
        );

        // back tick
        newKeymapVar.Add
         ("vkey_BACKQUOTE", new KeyLinkMap()
         {
             keyName = "BACKQUOTE",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_ARROW_LEFT.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_ARROW_LEFT.ToString(), 2 ).Shift()
         }
         }
         );

        // Number keys
        newKeymapVar.Add
         ("vkey_1", new KeyLinkMap()
         {
             keyName = "vkey_1",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_1.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_EXCLAIM.ToString(), 3 ).Shift()
         }
         }
         );
        // Each top-row digit from vkey_1 to vkey_0 follows one pattern: its own digit key with 1,
        // then a different symbol key with 3 passed through Shift(). For this entry that is Key_2
        // with 1 and Key_DOUBLE_QUOTE with 3, shifted. Contrast the letter rows, which repeat the
        // same target with 2 for their shifted link.
        newKeymapVar.Add
         ("vkey_2", new KeyLinkMap()
         {
             keyName = "vkey_2",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_2.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_DOUBLE_QUOTE.ToString(), 3 ).Shift()
         }
         }
         );
        // Key_3 with 1, and Key_HASH with 3 under Shift(). Key_HASH is also the shifted target of
        // vkey_BACKSLASH, so two host keys reach it. The vkey_BACKQUOTE entry above uses yet
        // another shape: Key_ARROW_LEFT with 1 and the same Key_ARROW_LEFT with 2, shifted.
        newKeymapVar.Add
         ("vkey_3", new KeyLinkMap()
         {
             keyName = "vkey_3",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_3.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_HASH.ToString(), 3 ).Shift()
         }
         }
         );
        // Key_4 with 1 for the plain link, Key_DOLLAR with 3 for the Shift() link.
        newKeymapVar.Add
         ("vkey_4", new KeyLinkMap()
         {
             keyName = "vkey_4",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_4.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_DOLLAR.ToString(), 3 ).Shift()
         }
         }
         );
        // Key_5 with 1 and Key_PERCENT with 3 under Shift(), following the digit-row pattern.
        newKeymapVar.Add
         ("vkey_5", new KeyLinkMap()
         {
             keyName = "vkey_5",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_5.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_PERCENT.ToString(), 3 ).Shift()
         }
         }
         );
        // The shifted link here goes to Key_ARROW_UP with 3, not a punctuation name. The plain
        // link is Key_6 with 1, as the pattern expects.
        newKeymapVar.Add
         ("vkey_6", new KeyLinkMap()
         {
             keyName = "vkey_6",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_6.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_ARROW_UP.ToString(), 3 ).Shift()
         }
         }
         );
        // Key_7 with 1 and Key_AMPERSAND with 3, shifted.
        newKeymapVar.Add
         ("vkey_7", new KeyLinkMap()
         {
             keyName = "vkey_7",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_7.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_AMPERSAND.ToString(), 3 ).Shift()
         }
         }
         );
        // Key_8 with 1 and Key_ASTERISK with 3, shifted. vkey_NUM_MULTIPLY below links
        // Key_ASTERISK too, but with 1 and no Shift().
        newKeymapVar.Add
         ("vkey_8", new KeyLinkMap()
         {
             keyName = "vkey_8",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_8.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_ASTERISK.ToString(), 3 ).Shift()
         }
         }
         );
        // Key_9 with 1 and Key_LEFT_PAREN with 3 under Shift().
        newKeymapVar.Add
         ("vkey_9", new KeyLinkMap()
         {
             keyName = "vkey_9",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_9.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_LEFT_PAREN.ToString(), 3 ).Shift()
         }
         }
         );
        // Ends the digit row: Key_0 with 1, and Key_RIGHT_PAREN with 3 under Shift(). The entry
        // vkey_MINUS that follows has only its plain link.
        newKeymapVar.Add
         ("vkey_0", new KeyLinkMap()
         {
             keyName = "vkey_0",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_0.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_RIGHT_PAREN.ToString(), 3 ).Shift()
         }
         }
         );

        // Minus
        newKeymapVar.Add
         ("vkey_MINUS", new KeyLinkMap()
         {
             keyName = "vkey_MINUS",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_MINUS.ToString(), 1 ),
         }
         }
         );

        // equals and plus
        newKeymapVar.Add
         ("vkey_EQUALS", new KeyLinkMap()
         {
             keyName = "EQUALS",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_EQUAL.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_PLUS.ToString(), 3 ).Shift()
         }
         }
         );

        //Backspace
        newKeymapVar.Add
         ("vkey_BACKSPACE", new KeyLinkMap()
         {
             keyName = "BACKSPACE",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_INST_DEL.ToString(), 1 )
         }
         }
         );
        // Insert links to Key_INST_DEL, the same target as vkey_BACKSPACE above and vkey_DELETE
        // below. It differs from them only in passing 2 instead of 1, and it has no Shift() call.
        // Its keyName is "INSERT" without the "vkey_" prefix, so code that reads keyName sees a
        // different string from the dictionary key.
        newKeymapVar.Add
         ("vkey_INSERT", new KeyLinkMap()
         {
             keyName = "INSERT",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_INST_DEL.ToString(), 2 )
         }
         }
         );

        // Home has a single link to Key_CLR_HOME with 1. Its keyName "HOME" also drops the prefix
        // that its dictionary key carries.
        newKeymapVar.Add
         ("vkey_HOME", new KeyLinkMap()
         {
             keyName = "HOME",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_CLR_HOME.ToString(), 1 )
         }
         }
         );

        // Page Up has an entry but links only to Key_NULL, like the function keys.
        newKeymapVar.Add
         ("vkey_PAGE_UP", new KeyLinkMap()
         {
             keyName = "vkey_PAGE_UP",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 )
         }
         }
         );



        // The keypad slash links to Key_SLASH with 1 and nothing more. vkey_SLASH links the same
        // key with 1 but also adds Key_QUESTION with 3 under Shift().
        newKeymapVar.Add
         ("vkey_NUM_DIVIDE", new KeyLinkMap()
         {
             keyName = "vkey_NUM_DIVIDE",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_SLASH.ToString(), 1 )
         }
         }
         );
        // The keypad asterisk gets Key_ASTERISK with 1. The top-row vkey_8 reaches the same name
        // only through its shifted link with 3.
        newKeymapVar.Add
         ("vkey_NUM_MULTIPLY", new KeyLinkMap()
         {
             keyName = "vkey_NUM_MULTIPLY",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_ASTERISK.ToString(), 1 )
         }
         }
         );
        // The keypad minus repeats the vkey_MINUS entry exactly: Key_MINUS with 1, no shifted
        // link. The vkey_TAB entry that follows links only to Key_OFF_RVS with 1.
        newKeymapVar.Add
         ("vkey_NUM_MINUS", new KeyLinkMap()
         {
             keyName = "vkey_NUM_MINUS",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_MINUS.ToString(), 1 )
         }
         }
         );

        //Tab
        newKeymapVar.Add
         ("vkey_TAB", new KeyLinkMap()
         {
             keyName = "vkey_TAB",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_OFF_RVS.ToString(), 1 ),
         }
         }
);

        // Letters start here, and every letter entry in this file follows one pattern: its own key
        // with 1, then the same key with 2 passed through Shift(). So vkey_Q yields Key_Q with 1,
        // then Key_Q with 2, shifted.
        newKeymapVar.Add
         ("vkey_Q", new KeyLinkMap()
         {
             keyName = "vkey_Q",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_Q.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_Q.ToString(), 2 ).Shift()
         }
         }
 );
        // Letter pattern: Key_W with 1, and Key_W with 2 under Shift().
        newKeymapVar.Add
         ("vkey_W", new KeyLinkMap()
         {
             keyName = "vkey_W",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_W.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_W.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_E with 1, and Key_E with 2 under Shift().
        newKeymapVar.Add
         ("vkey_E", new KeyLinkMap()
         {
             keyName = "vkey_E",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_E.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_E.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_R with 1 and again with 2, shifted.
        newKeymapVar.Add
         ("vkey_R", new KeyLinkMap()
         {
             keyName = "vkey_R",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_R.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_R.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_T with 1 and with 2 under Shift().
        newKeymapVar.Add
         ("vkey_T", new KeyLinkMap()
         {
             keyName = "vkey_T",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_T.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_T.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_Y with 1, then Key_Y with 2 shifted. The target name matches the host letter; there
        // is no swap here.
        newKeymapVar.Add
         ("vkey_Y", new KeyLinkMap()
         {
             keyName = "vkey_Y",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_Y.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_Y.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_U with 1 and Key_U with 2, shifted.
        newKeymapVar.Add
         ("vkey_U", new KeyLinkMap()
         {
             keyName = "vkey_U",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_U.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_U.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_I with 1 and with 2 under Shift().
        newKeymapVar.Add
         ("vkey_I", new KeyLinkMap()
         {
             keyName = "vkey_I",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_I.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_I.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_O with 1 and with 2, shifted.
        newKeymapVar.Add
         ("vkey_O", new KeyLinkMap()
         {
             keyName = "vkey_O",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_O.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_O.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_P, the last of this row, with 1 and with 2 under Shift().
        newKeymapVar.Add
         ("vkey_P", new KeyLinkMap()
         {
             keyName = "vkey_P",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_P.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_P.ToString(), 2 ).Shift()
         }
         }
        );
        // The left bracket gets one plain link to Key_LEFT_BRACKET with 1 and no shifted variant.
        newKeymapVar.Add
         ("vkey_LEFT_BRACKET", new KeyLinkMap()
         {
             keyName = "vkey_LEFT_BRACKET",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_LEFT_BRACKET.ToString(), 1 )
         }
         }
        );
        // The right bracket mirrors the left: one Key_RIGHT_BRACKET link with 1.
        newKeymapVar.Add
         ("vkey_RIGHT_BRACKET", new KeyLinkMap()
         {
             keyName = "vkey_RIGHT_BRACKET",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_RIGHT_BRACKET.ToString(), 1 )
         }
         }
        );

        // Delete is identical in target and number to vkey_BACKSPACE: Key_INST_DEL with 1. Only
        // vkey_INSERT, with 2, reaches that key differently.
        newKeymapVar.Add
         ("vkey_DELETE", new KeyLinkMap()
         {
             keyName = "DELETE",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_INST_DEL.ToString(), 1 )
         }
         }
        );

        // End has no counterpart target here and links only to Key_NULL.
        newKeymapVar.Add
         ("vkey_END", new KeyLinkMap()
         {
             keyName = "vkey_END",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 )
         }
         }
        );

        // Page Down gets Key_NULL, the same as Page Up.
        newKeymapVar.Add
         ("vkey_PAGE_DOWN", new KeyLinkMap()
         {
             keyName = "vkey_PAGE_DOWN",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 )
         }
         }
        );

        // Keypad digits repeat the letter pattern, not the top-row digit pattern: Key_7 with 1 and
        // Key_7 with 2 under Shift(). The top-row vkey_7 instead uses Key_AMPERSAND with 3 for its
        // shifted link.
        newKeymapVar.Add
         ("vkey_NUM_7", new KeyLinkMap()
         {
             keyName = "vkey_NUM_7",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_7.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_7.ToString(), 2 ).Shift()
         }
         }
        );
        // Keypad 8: Key_8 with 1, and Key_8 with 2, shifted.
        newKeymapVar.Add
         ("vkey_NUM_8", new KeyLinkMap()
         {
             keyName = "vkey_NUM_8",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_8.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_8.ToString(), 2 ).Shift()
         }
         }
        );
        // Keypad 9: Key_9 with 1, and Key_9 with 2 under Shift().
        newKeymapVar.Add
         ("vkey_NUM_9", new KeyLinkMap()
         {
             keyName = "vkey_NUM_9",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_9.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_9.ToString(), 2 ).Shift()
         }
         }
        );

        // The keypad plus gets Key_PLUS with 1 directly. vkey_EQUALS reaches Key_PLUS only through
        // its shifted link with 3.
        newKeymapVar.Add
         ("vkey_NUM_PLUS", new KeyLinkMap()
         {
             keyName = "vkey_NUM_PLUS",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_PLUS.ToString(), 1 ),
         }
         }
        );


        // Caps Lock is listed but links only to Key_NULL. The "//Caps" comment that follows sits
        // above the vkey_A entry.
        newKeymapVar.Add
         ("vkey_CAPS", new KeyLinkMap()
         {
             keyName = "vkey_CAPS",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 ),
         }
         }
        );

        //Caps
        newKeymapVar.Add
         ("vkey_A", new KeyLinkMap()
         {
             keyName = "vkey_A",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_A.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_A.ToString(), 2 ).Shift()
         }
         }
        );
        // Second letter row, same pattern: Key_S with 1, then with 2 under Shift().
        newKeymapVar.Add
         ("vkey_S", new KeyLinkMap()
         {
             keyName = "vkey_S",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_S.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_S.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_D with 1, and with 2, shifted.
        newKeymapVar.Add
         ("vkey_D", new KeyLinkMap()
         {
             keyName = "vkey_D",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_D.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_D.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_F with 1 and with 2 under Shift(). The dictionary key "vkey_F" has no digit, so it
        // differs from the function keys "vkey_F1" through "vkey_F12".
        newKeymapVar.Add
         ("vkey_F", new KeyLinkMap()
         {
             keyName = "vkey_F",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_F.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_F.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_G with 1 and with 2, shifted.
        newKeymapVar.Add
         ("vkey_G", new KeyLinkMap()
         {
             keyName = "vkey_G",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_G.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_G.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_H with 1 and with 2 under Shift().
        newKeymapVar.Add
         ("vkey_H", new KeyLinkMap()
         {
             keyName = "vkey_H",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_H.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_H.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_J with 1 and with 2, shifted.
        newKeymapVar.Add
         ("vkey_J", new KeyLinkMap()
         {
             keyName = "vkey_J",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_J.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_J.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_K with 1 and with 2 under Shift().
        newKeymapVar.Add
         ("vkey_K", new KeyLinkMap()
         {
             keyName = "vkey_K",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_K.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_K.ToString(), 2 ).Shift()
         }
         }
        );

        // Key_L with 1 and with 2, shifted.
        newKeymapVar.Add
         ("vkey_L", new KeyLinkMap()
         {
             keyName = "vkey_L",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_L.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_L.ToString(), 2 ).Shift()
         }
         }
        );
        // Semicolon uses the top-row shape: Key_SEMICOLON with 1, and a different key, Key_COLON,
        // with 3 under Shift(). Its keyName is "SEMICOLON" without the prefix.
        newKeymapVar.Add
         ("vkey_SEMICOLON", new KeyLinkMap()
         {
             keyName = "SEMICOLON",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_SEMICOLON.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_COLON.ToString(), 3 ).Shift()
         }
         }
        );
        // Quote: Key_QUOTE with 1, and Key_AT with 3 as the shifted link.
        newKeymapVar.Add
         ("vkey_QUOTE", new KeyLinkMap()
         {
             keyName = "QUOTE",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_QUOTE.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_AT.ToString(), 3 ).Shift()
         }
         }
        );
        // Backslash: Key_BACKSLASH with 1, and Key_HASH with 3 under Shift(). Key_HASH is also the
        // shifted target of vkey_3, and Key_BACKSLASH with 1 is repeated by vkey_OEM1 below.
        newKeymapVar.Add
         ("vkey_BACKSLASH", new KeyLinkMap()
         {
             keyName = "BACKSLASH",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_BACKSLASH.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_HASH.ToString(), 3 ).Shift()
         }
         }
        );
        // Enter gets a single link to Key_RETURN with 1; vkey_NUM_ENTER further down repeats it.
        newKeymapVar.Add
         ("vkey_ENTER", new KeyLinkMap()
         {
             keyName = "ENTER",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_RETURN.ToString(), 1 )
         }
         }
    );

        // Keypad 4 follows the keypad pattern: Key_4 with 1 and with 2 under Shift().
        newKeymapVar.Add
         ("vkey_NUM_4", new KeyLinkMap()
         {
             keyName = "vkey_NUM_4",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_4.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_4.ToString(), 2).Shift()
         }
         }
        );
        // Keypad 5: Key_5 with 1, and Key_5 with 2, shifted.
        newKeymapVar.Add
         ("vkey_NUM_5", new KeyLinkMap()
         {
             keyName = "vkey_NUM_5",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_5.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_5.ToString(), 2).Shift()
         }
         }
        );
        // Keypad 6: Key_6 with 1, and with 2 under Shift(). The top-row vkey_6 shifts to
        // Key_ARROW_UP with 3 instead.
        newKeymapVar.Add
         ("vkey_NUM_6", new KeyLinkMap()
         {
             keyName = "vkey_NUM_6",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_6.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_6.ToString(), 2).Shift()
         }
         }
        );
        // Left Shift gets a single link to Key_LEFT_SHIFT with 1. It is not itself passed through
        // Shift(); that call appears only on second links in this table.
        newKeymapVar.Add
         ("vkey_LEFT_SHIFT", new KeyLinkMap()
         {
             keyName = "vkey_LEFT_SHIFT",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_LEFT_SHIFT.ToString(), 1 ),
         }
         }
        );

        // OEM1 shares both targets with other keys: Key_BACKSLASH with 1, as in vkey_BACKSLASH,
        // and Key_GREATER with 3 under Shift(), as in vkey_PERIOD. Its keyName is "OEM1" without
        // the prefix.
        newKeymapVar.Add
       ("vkey_OEM1", new KeyLinkMap()
       {
           keyName = "OEM1",
           oskKeyLinks = new OSKKeyLink[]
       {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_BACKSLASH.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_GREATER.ToString(), 3).Shift()
       }
       }
      );
        // Bottom letter row, same pattern: Key_Z with 1, then with 2 under Shift().
        newKeymapVar.Add
         ("vkey_Z", new KeyLinkMap()
         {
             keyName = "vkey_Z",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_Z.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_Z.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_X with 1 and with 2, shifted.
        newKeymapVar.Add
         ("vkey_X", new KeyLinkMap()
         {
             keyName = "vkey_X",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_X.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_X.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_C with 1 and with 2 under Shift().
        newKeymapVar.Add
         ("vkey_C", new KeyLinkMap()
         {
             keyName = "vkey_C",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_C.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_C.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_V with 1 and with 2, shifted.
        newKeymapVar.Add
         ("vkey_V", new KeyLinkMap()
         {
             keyName = "vkey_V",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_V.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_V.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_B with 1 and with 2 under Shift().
        newKeymapVar.Add
         ("vkey_B", new KeyLinkMap()
         {
             keyName = "vkey_B",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_B.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_B.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_N with 1 and with 2, shifted.
        newKeymapVar.Add
         ("vkey_N", new KeyLinkMap()
         {
             keyName = "vkey_N",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_N.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_N.ToString(), 2 ).Shift()
         }
         }
        );
        // Key_M with 1 and with 2 under Shift(); this is the last letter entry.
        newKeymapVar.Add
         ("vkey_M", new KeyLinkMap()
         {
             keyName = "vkey_M",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_M.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_M.ToString(), 2 ).Shift()
         }
         }
        );
        // Comma: Key_COMMA with 1, and Key_LESS with 3 under Shift(). Its keyName is "COMMA"
        // without the prefix.
        newKeymapVar.Add
         ("vkey_COMMA", new KeyLinkMap()
         {
             keyName = "COMMA",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_COMMA.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_LESS.ToString(), 3 ).Shift()
         }
         }
        );
        // Period: Key_PERIOD with 1, and Key_GREATER with 3, shifted. vkey_NUM_PERIOD repeats
        // Key_PERIOD with 2 instead, not Key_GREATER.
        newKeymapVar.Add
         ("vkey_PERIOD", new KeyLinkMap()
         {
             keyName = "PERIOD",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_PERIOD.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_GREATER.ToString(), 3 ).Shift()
         }
         }
        );
        // Slash: Key_SLASH with 1, and Key_QUESTION with 3 under Shift(). The keypad slash above
        // has only the first of these.
        newKeymapVar.Add
         ("vkey_SLASH", new KeyLinkMap()
         {
             keyName = "vkey_SLASH",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_SLASH.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_QUESTION.ToString(), 3 ).Shift()
         }
         }
        );
        // Right Shift links only to Key_RIGHT_SHIFT with 1, in the same shape as vkey_LEFT_SHIFT.
        newKeymapVar.Add
         ("vkey_RIGHT_SHIFT", new KeyLinkMap()
         {
             keyName = "vkey_RIGHT_SHIFT",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_RIGHT_SHIFT.ToString(), 1 ),
         }
         }
         );

        // Cursor up and cursor down share one target, Key_CRSR_UP_DOWN. Up passes 2 and down,
        // further below, passes 1; neither calls Shift(). Swapping those numbers swaps which host
        // arrow gives which link.
        newKeymapVar.Add
         ("vkey_CRSR_UP", new KeyLinkMap()
         {
             keyName = "vkey_CRSR_UP",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_CRSR_UP_DOWN.ToString(), 2 )
         }
         }
         );

        // Keypad 1: Key_1 with 1, and Key_1 with 2 under Shift().
        newKeymapVar.Add
         ("vkey_NUM_1", new KeyLinkMap()
         {
             keyName = "vkey_NUM_1",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_1.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_1.ToString(), 2 ).Shift()
         }
         }
         );
        // Keypad 2: Key_2 with 1 and with 2, shifted.
        newKeymapVar.Add
         ("vkey_NUM_2", new KeyLinkMap()
         {
             keyName = "vkey_NUM_2",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_2.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_2.ToString(), 2 ).Shift()
         }
         }
         );
        // Keypad 3: Key_3 with 1 and with 2 under Shift(). The top-row vkey_3 shifts to Key_HASH
        // with 3 instead.
        newKeymapVar.Add
         ("vkey_NUM_3", new KeyLinkMap()
         {
             keyName = "vkey_NUM_3",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_3.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_3.ToString(), 2 ).Shift()
         }
         }
         );

        // Keypad Enter gives the same single Key_RETURN link with 1 as vkey_ENTER. The
        // vkey_LEFT_CTRL entry after it links to Key_NULL.
        newKeymapVar.Add
         ("vkey_NUM_ENTER", new KeyLinkMap()
         {
             keyName = "vkey_NUM_ENTER",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_RETURN.ToString(), 1 )
         }
         }
         );


        //Ctrl
        newKeymapVar.Add
         ("vkey_LEFT_CTRL", new KeyLinkMap()
         {
             keyName = "vkey_LEFT_CTRL",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 )
         }
         }
        );
        // Space gets a single link to Key_SPACE with 1 and no shifted variant.
        newKeymapVar.Add
         ("vkey_SPACE", new KeyLinkMap()
         {
             keyName = "vkey_SPACE",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_SPACE.ToString(), 1 )
         }
         }
        );
        // AltGr links only to Key_NULL, like the Control keys around it.
        newKeymapVar.Add
         ("vkey_ALT_GR", new KeyLinkMap()
         {
             keyName = "vkey_ALT_GR",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 )
         }
         }
        );
        // Right Control matches Left Control: a single Key_NULL link with 1.
        newKeymapVar.Add
         ("vkey_RIGHT_CTRL", new KeyLinkMap()
         {
             keyName = "vkey_RIGHT_CTRL",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_NULL.ToString(), 1 )
         }
         }
        );

        //arrows
        newKeymapVar.Add
        ("vkey_CRSR_LEFT", new KeyLinkMap()
        {
            keyName = "CRSR_LEFT",
            oskKeyLinks = new OSKKeyLink[]
        {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_CRSR_LEFT_RIGHT.ToString(), 2 )
        }
        }
            );
        // Cursor down: Key_CRSR_UP_DOWN with 1, the pair to vkey_CRSR_UP's 2. vkey_CRSR_LEFT, just
        // above, uses Key_CRSR_LEFT_RIGHT with 2 in the same way.
        newKeymapVar.Add
        ("vkey_CRSR_DOWN", new KeyLinkMap()
        {
            keyName = "vkey_CRSR_DOWN",
            oskKeyLinks = new OSKKeyLink[]
        {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_CRSR_UP_DOWN.ToString(), 1 )
        }
        }
            );
        // Cursor right completes the horizontal pair: Key_CRSR_LEFT_RIGHT with 1 against cursor
        // left's 2. Its keyName is "CRSR_RIGHT" without the prefix. The vkey_NUM_0 entry after it
        // follows the keypad-digit pattern with Key_0.
        newKeymapVar.Add
        ("vkey_CRSR_RIGHT", new KeyLinkMap()
        {
            keyName = "CRSR_RIGHT",
            oskKeyLinks = new OSKKeyLink[]
        {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_CRSR_LEFT_RIGHT.ToString(), 1 )
        }
        }
            );


        //Num key 0
        newKeymapVar.Add
         ("vkey_NUM_0", new KeyLinkMap()
         {
             keyName = "vkey_NUM_0",
             oskKeyLinks = new OSKKeyLink[]
         {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_0.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_0.ToString(), 2 ).Shift()
         }
         }
        );
        // Keypad period follows the keypad-digit pattern: Key_PERIOD with 1, then Key_PERIOD again
        // with 2 under Shift(). The main vkey_PERIOD shifts to Key_GREATER with 3 instead.
        newKeymapVar.Add
 ("vkey_NUM_PERIOD", new KeyLinkMap()
 {
     keyName = "vkey_NUM_PERIOD",
     oskKeyLinks = new OSKKeyLink[]
 {
   new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_PERIOD.ToString(), 1 ),
    new OSKKeyLink( Pet2001Constants.KeyName_PET2001.Key_PERIOD.ToString(), 2 ).Shift()
 }
 }
);

        // Publishing happens only after every Add above has succeeded. Until this line runs the
        // field is still null, and if any Add throws it is never set.
        keymap = newKeymapVar;
    }
}
