/*
 * Maps a keyboard layout identifier string to a readable locale label, falling back to the US
 * label when the identifier is not listed.
 */
using System.Collections.Generic;
using UnityEngine;

public class KeyboardLayout
{
    /// <summary>
    /// Keys are eight-digit lowercase hex identifiers; each value starts with a two-letter country
    /// code before " - ".
    /// </summary>
    public static Dictionary<string, string> keyboardLayout = new Dictionary<string, string>{
        { "00000407", "DE - German" },
        { "0000040a", "ES - Spanish" },
        { "0000040b", "FI - Finnish" },
        { "0000040c", "FR - French" },
        { "00000410", "IT - Italian" },
        { "0000080a", "MX - Latin American" },
        { "00000816", "PT - Portuguese" },
        { "0000041d", "SE - Swedish" },
        { "00000809", "UK - British" },
        { "00000409", "US - American" }
        };


    /// <summary>
    /// The input is lowercased before lookup, so "0000040A" still finds "ES - Spanish". A null
    /// argument throws before the lookup.
    /// </summary>
    public static string ParseKeyboardLayoutNameFromCurrentKeyboardLayout(string currentKeyboardLayout)
    {
        // check map
        if(keyboardLayout.TryGetValue(currentKeyboardLayout.ToLower(), out var layoutName)) {
            return layoutName;
        }
        // Any identifier not in the table gets this label rather than null.
        return "US - American";
    }


}
