using UnityEngine;

/// <summary>
/// Adds no members, so every behaviour comes from OS_C64_keymap_MX.
/// </summary>
public class OS_VIC20_keymap_MX:OS_C64_keymap_MX
{
    /// <summary>
    /// Empty body: only the implicit parameterless base constructor does work.
    /// </summary>
    public OS_VIC20_keymap_MX()
    {
    }
}
