/*
 * Reuses OS_C64_keymap_UK unchanged under the Platform.VIC20 namespace.
 */
namespace Platform.VIC20
{
    /// <summary>
    /// Adds no members, so every behaviour comes from the base class.
    /// </summary>
    public class OS_VIC20_keymap_UK : OS_C64_keymap_UK
    {
    }
}
