using System.Collections.Generic;
using Xunit;

// The keymap lookup: each machine gets its emulator map, and its OS map for the layout chosen in the settings
// ("FI - Finnish"...), or the machine's US map when there is none for that layout.
public class KeyMapFinderTests
{
    /// <summary>
    /// The SE row gets the Finnish map and the VIC20 rows use the C64 maps; the last three layouts
    /// have no map of their own.
    /// </summary>
    public static TheoryData<string, string, Dictionary<string, KeyboardStructs.KeyLinkMap>, Dictionary<string, KeyboardStructs.KeyLinkMap>> Layouts =
        new TheoryData<string, string, Dictionary<string, KeyboardStructs.KeyLinkMap>, Dictionary<string, KeyboardStructs.KeyLinkMap>>
        {
            { "C64", "DE - German", OS_C64_keymap_DE.keymap, Vice_C64_keymap.keymap },
            { "C64", "UK - British", OS_C64_keymap_UK.keymap, Vice_C64_keymap.keymap },
            { "C64", "SE - Swedish", OS_C64_keymap_FI.keymap, Vice_C64_keymap.keymap },
            { "VIC20", "FR - French", OS_C64_keymap_FR.keymap, Vice_C64_keymap.keymap },
            { "PET", "MX - Latin American", OS_Pet_2001_8_keymap_MX.keymap, Vice_Pet_2001_8_keymap.keymap },
            { "PET", "US - American", OS_Pet_2001_8_keymap_US.keymap, Vice_Pet_2001_8_keymap.keymap },
            // no map for these layouts: the machine's default
            { "C64", "JP - Japanese", OS_C64_keymap_US.keymap, Vice_C64_keymap.keymap },
            { "VIC20", "NO - Norwegian", OS_C64_keymap_US.keymap, Vice_C64_keymap.keymap },
            { "PET", "JP - Japanese", OS_Pet_2001_8_keymap_US.keymap, Vice_Pet_2001_8_keymap.keymap },
        };

    [Theory]
    [MemberData(nameof(Layouts))]
    public void EachMachineAndLayoutGetsItsKeymaps(string machine, string layout,
        Dictionary<string, KeyboardStructs.KeyLinkMap> osKeymap, Dictionary<string, KeyboardStructs.KeyLinkMap> emulatorKeymap)
    {
        // A null expected map would let Assert.Same pass if the finder also returned null, so each
        // row must name an existing map.
        Assert.NotNull(osKeymap);
        // Assert.Same checks identity: the finder must return the shared dictionary itself.
        Assert.Same(osKeymap, KeyMapFinder.FindOSKeymap(machine, layout));
        Assert.Same(emulatorKeymap, KeyMapFinder.FindEmulatorKeyMap(machine, layout));
    }
}
