/*
 * Covers one machine's settings across two starts and a second machine. Each new Properties
 * component reads PlayerPrefs when created, and Host.Quit makes it save. Machine settings,
 * including the boot count, are kept per machine, while Breadbox settings are shared between
 * machines.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using Xunit;

// The settings job: a machine's Properties read its PlayerPrefs in Awake, fill the defaults and save in OnDisable.
public class PropertiesTests : TestHost
{
    [Fact]
    public void SettingsAreSavedAndSeenAtTheNextStart()
    {
        Keyboard.current.keyboardLayout = "0000040b";
        var props = new GameObject("Properties").AddComponent<C64Properties>();
        Assert.Equal("1", props.GetMachineProp(Properties.SystemPropName.MODEL_BOOT_COUNT));
        Assert.True(props.IsMachinePropTrue(Properties.SystemPropName.MONITOR_CONNECTED));
        Assert.False(props.IsMachinePropTrue(Properties.SystemPropName.PRG_FILES_SUPPORTED));
        Assert.Equal("FI - Finnish", props.GetMachineProp(Properties.SettingsPropName.KEYBOARD_MAPPING));
        props.SetMachineProp(Properties.SettingsPropName.DISK_LIBRARY_FOLDER, "/lib/disk");
        props.SetProp(Properties.BreadboxPropName.MAIN_INSTALLATION_DONE, "True");
        // Quitting disables the component, which saves the changes for the next Properties to
        // read.
        Host.Quit();

        // A different layout at the second start does not change the mapping, because the saved
        // value is used instead of a new default.
        Keyboard.current.keyboardLayout = "00000409";
        props = new GameObject("Properties").AddComponent<C64Properties>();
        Assert.Equal("2", props.GetMachineProp(Properties.SystemPropName.MODEL_BOOT_COUNT));
        Assert.Equal("/lib/disk", props.GetMachineProp(Properties.SettingsPropName.DISK_LIBRARY_FOLDER));
        Assert.Equal("FI - Finnish", props.GetMachineProp(Properties.SettingsPropName.KEYBOARD_MAPPING));
        Assert.True(props.IsPropTrue(Properties.BreadboxPropName.MAIN_INSTALLATION_DONE));

        // The PET counts its own boots from 1 but sees the installation flag the C64 set, because
        // Breadbox properties are shared.
        var pet = new GameObject("PetProperties").AddComponent<PetProperties>();
        Assert.Equal("1", pet.GetMachineProp(Properties.SystemPropName.MODEL_BOOT_COUNT));
        Assert.True(pet.IsPropTrue(Properties.BreadboxPropName.MAIN_INSTALLATION_DONE));
    }
}
