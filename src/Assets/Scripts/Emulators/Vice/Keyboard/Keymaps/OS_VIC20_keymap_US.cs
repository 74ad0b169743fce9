/// <summary>
/// Reuses the OS_C64_keymap_US mapping unchanged and adds no keys of its own.
/// </summary>
public class OS_VIC20_keymap_US : OS_C64_keymap_US
{
    public OS_VIC20_keymap_US()
	{
	}
}
