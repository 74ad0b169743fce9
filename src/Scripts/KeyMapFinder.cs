/*
 * Picks the keymap dictionaries that translate keys for an emulated machine. FindEmulatorKeyMap
 * chooses one map per machine name. FindOSKeymap joins the machine name with the two-letter
 * country prefix of a layout label and looks up the result in keyboardLayoutMap. If that key is
 * missing, it falls back to a US map for the same machine. Both methods return null for a machine
 * name other than "C64", "VIC20" or "PET".
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Inherits everything from the Italian C64 keymap and adds no members of its own.
/// </summary>
public class OS_VIC20_keymap_IT : OS_C64_keymap_IT
{
    public OS_VIC20_keymap_IT() : base() {

    }

}

public static class KeyMapFinder {

    /// <summary>
    /// Keys are the machine name followed by a two-letter country code. VIC20 entries reuse the C64
    /// maps, and every SE entry points at the FI map of its machine.
    /// </summary>
    public static Dictionary<string, Dictionary<string, KeyboardStructs.KeyLinkMap>> keyboardLayoutMap = new Dictionary<string, Dictionary<string, KeyboardStructs.KeyLinkMap>> { 
          { "C64DE", OS_C64_keymap_DE.keymap}, { "C64ES", OS_C64_keymap_ES.keymap}, { "C64FI", OS_C64_keymap_FI.keymap}, { "C64FR", OS_C64_keymap_FR.keymap}, { "C64IT", OS_C64_keymap_IT.keymap}, { "C64MX", OS_C64_keymap_MX.keymap}, { "C64PT", OS_C64_keymap_PT.keymap}, { "C64SE", OS_C64_keymap_FI.keymap}, { "C64UK", OS_C64_keymap_UK.keymap}, { "C64US", OS_C64_keymap_US.keymap}, 
          { "VIC20DE", OS_C64_keymap_DE.keymap}, { "VIC20ES", OS_C64_keymap_ES.keymap}, { "VIC20FI", OS_C64_keymap_FI.keymap}, { "VIC20FR", OS_C64_keymap_FR.keymap}, { "VIC20IT", OS_C64_keymap_IT.keymap}, { "VIC20MX", OS_C64_keymap_MX.keymap}, { "VIC20PT", OS_C64_keymap_PT.keymap}, { "VIC20SE", OS_C64_keymap_FI.keymap}, { "VIC20UK", OS_C64_keymap_UK.keymap}, { "VIC20US", OS_C64_keymap_US.keymap}, 
          { "PETDE", OS_Pet_2001_8_keymap_DE.keymap}, { "PETES", OS_Pet_2001_8_keymap_ES.keymap}, { "PETFI", OS_Pet_2001_8_keymap_FI.keymap}, { "PETFR", OS_Pet_2001_8_keymap_FR.keymap}, { "PETIT", OS_Pet_2001_8_keymap_IT.keymap}, { "PETMX", OS_Pet_2001_8_keymap_MX.keymap}, { "PETPT", OS_Pet_2001_8_keymap_PT.keymap}, { "PETSE", OS_Pet_2001_8_keymap_FI.keymap}, { "PETUK", OS_Pet_2001_8_keymap_UK.keymap}, { "PETUS", OS_Pet_2001_8_keymap_US.keymap} };

    /// <summary>
    /// Only machineName decides the result; layoutLocale is not read.
    /// </summary>
    public static Dictionary<string, KeyboardStructs.KeyLinkMap> FindEmulatorKeyMap(string machineName, string layoutLocale) {
        switch (machineName) {
            case ("C64"): {
                    Debug.Log("Using emulator keymap: Vice_C64_keymap");
                    return Vice_C64_keymap.keymap;
                }
            case ("VIC20"): {
                    Debug.Log("Using emulator keymap: Vice_VIC20_keymap");
                    return Vice_C64_keymap.keymap;               
                }
            case ("PET"): {
                    Debug.Log("Using emulator keymap: Vice_Pet_2001_8_keymap");
                    return Vice_Pet_2001_8_keymap.keymap;                
                }
        }
        Debug.Log("EMULATOR KEYMAP NOT FOUND!");
        return null;
    }

    /// <summary>
    /// For example, "PET" with "IT - Italian" gives the key "PETIT" and
    /// OS_Pet_2001_8_keymap_IT.keymap.
    /// </summary>
    public static Dictionary<string, KeyboardStructs.KeyLinkMap> FindOSKeymap(string machineName, string keyboardCountryCode) {
        // Takes the first two characters, so the code must be at least two characters long or
        // Substring throws. The match against the table keys is case-sensitive.
        string country = keyboardCountryCode.Substring(0, 2);
        string combinedName = machineName + country;
        Debug.LogFormat("Looking for OS keymap for keyboard {0} ", keyboardCountryCode);
        if(keyboardLayoutMap.TryGetValue(combinedName, out var map)) {
                  return map;
           } else {
               Debug.Log("KEYMAP NOT FOUND! - using default");
               // Reached when the country is not in the table, such as an unlisted prefix or a
               // lowercase one like "de".
               switch (machineName) {
                    case ("C64"): {
                                return OS_C64_keymap_US.keymap;                    
                            }
                    case ("VIC20"): {
                                return OS_C64_keymap_US.keymap;                       
                            }
                    case ("PET"): {
                                return OS_Pet_2001_8_keymap_US.keymap;                 
                            }
                }
               Debug.Log("DEFAULT KEYMAP NOT FOUND!");
               return null;            
        }
    }


}
