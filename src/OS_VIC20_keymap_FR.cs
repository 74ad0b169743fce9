/*
 * Adds nothing to OS_C64_keymap_FR, so it behaves exactly like its base class.
 */
using UnityEngine;

public class OS_VIC20_keymap_FR : OS_C64_keymap_FR {

    /// <summary>
    /// The body is empty, but C# still runs the base class's parameterless constructor first.
    /// </summary>
    public OS_VIC20_keymap_FR() {

    } // OS_VIC20_keymap_FR
} // class OS_VIC20_keymap_FR
