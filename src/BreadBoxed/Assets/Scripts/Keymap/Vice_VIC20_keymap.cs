/// <summary>
/// Reuses the C64 keymap unchanged under a VIC-20 type name.
/// </summary>
public class Vice_VIC20_keymap : Vice_C64_keymap
{
}
