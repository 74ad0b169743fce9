/// <summary>
/// Takes every key from the Finnish C64 map; the constructor adds nothing.
/// </summary>
public class OS_VIC20_keymap_FI : OS_C64_keymap_FI
{
    public OS_VIC20_keymap_FI()
    {
    } /* OS_VIC20_keymap_FI() */
} /* class OS_VIC20_keymap_FI */
