/*
 * Runs the start of the program: the intro scene's sound and key handling, the main menu's setup
 * panels, model info, about panel and model picking, and two pieces of process handling. Most
 * tests load a scene through the TestHost, run two frames and then act on its controllers
 * directly, using PlayerPrefs set beforehand to pick which menu state appears. Key queues one
 * key-down event and ticks once, so each key is handled on its own. The last test starts the
 * player as a separate Mono process and judges it only by its output and exit code.
 */
using System.Diagnostics;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The start: the intro, the main menu and picking a model, as example/ joins them.
public class StartTests : TestHost
{
    static void Key(KeyCode keyCode)
    {
        Host.QueueEvent(new Event { type = EventType.KeyDown, keyCode = keyCode });
        Host.Tick();
    }

    static CanvasGroup Panel(string name) => GameObject.Find(name).GetComponent<CanvasGroup>();

    [Fact]
    public void IntroPlaysItsSoundAndAKeyLeadsToTheMainMenu()
    {
        Host.LoadScene(Scenes.Intro);
        Host.RunFrames(2);
        var starter = Object.FindObjectOfType<Starter>();
        var sound = starter.GetComponent<AudioSource>();
        Assert.True(sound.isPlaying && sound.loop);
        Assert.Same(starter.staticSound, sound.clip);

        // Modifier, Windows, Command and Print keys must not leave the intro; Space is the first
        // key that sets the Exit trigger.
        foreach (var key in new[] { KeyCode.LeftAlt, KeyCode.RightAlt, KeyCode.LeftWindows, KeyCode.LeftCommand, KeyCode.AltGr, KeyCode.Print })
        {
            Key(key);
        }
        Assert.False(starter.starterCameraAnim.IsTriggerSet("Exit"));

        Key(KeyCode.Space);
        Assert.True(starter.starterCameraAnim.IsTriggerSet("Exit"));
        // The end of the exit animation is skipped by calling GotoFirstScene directly; the next
        // tick shows the main scene.
        starter.GotoFirstScene();
        Host.Tick();
        Assert.Equal(Scenes.Main, SceneManager.GetActiveScene().name);
    }

    [Theory]
    [InlineData(null, null, "SetupBreadboxPanel")]
    [InlineData("True", "3.5.2", "MainSetupPanel")]
    [InlineData("True", "3.5.3", null)]
    [InlineData("True", "", null)]
    public void MainMenuOpensTheSetupWizardOrTheUpdateWhenNeeded(string installationDone, string viceVersion, string openPanel)
    {
        // A null first argument leaves PlayerPrefs untouched, as on a first start; both prefs are
        // set only together.
        if (installationDone != null)
        {
            PlayerPrefs.SetString("MAIN_INSTALLATION_DONE", installationDone);
            PlayerPrefs.SetString("VICE_IOI_VERSION", viceVersion);
            PlayerPrefs.Save();
        }
        Host.LoadScene(Scenes.Main);
        Host.RunFrames(2);
        Assert.Contains("BREADBOX", Object.FindObjectOfType<MainController>().titleBreadbox.text);
        // The named panel must have alpha 1 and the other 0, so at most one of the two opens; with
        // "3.5.3" or an empty version neither does.
        Assert.Equal(openPanel == "SetupBreadboxPanel" ? 1 : 0, Panel("SetupBreadboxPanel").alpha);
        Assert.Equal(openPanel == "MainSetupPanel" ? 1 : 0, Panel("MainSetupPanel").alpha);
    }

    [Fact]
    public void ModelInfoShowsTheModelsImageAndRows()
    {
        Host.LoadScene(Scenes.Main);
        Host.RunFrames(2);
        var main = Object.FindObjectOfType<MainController>();
        foreach (var model in Scenes.Models)
        {
            var item = GameObject.Find("Computer_" + model).GetComponent<ComputerItemController>();
            // After one tick the info panel shows the item's sprite, and the CPU row takes its
            // title from Item1 and its value from Item2 of GetCPU.
            item.DisplayInfo();
            Host.Tick();
            Assert.Equal(1, Panel("ModelInfoPanel").alpha);
            Assert.Same(item.infoImage.sprite, main.infoPanelController.infoPanelImage.sprite);
            var cpu = GameObject.Find("ModelInfo_CPU").GetComponent<Text>();
            Assert.Equal(item.modelProperties.GetCPU().Item2, cpu.text);
            Assert.Equal(item.modelProperties.GetCPU().Item1, GameObject.Find("ModelInfoTitle_CPU").GetComponent<Text>().text);
            main.HideModelInfoPanel();
            Assert.Equal(0, Panel("ModelInfoPanel").alpha);
        }
        // C64 and PET must report different CPUs.
        Assert.NotEqual(GetCpu("C64"), GetCpu("PET"));
    }

    static string GetCpu(string model) => GameObject.Find("Computer_" + model).GetComponent<ModelInfo>().GetCPU().Item2;

    [Theory]
    [InlineData("C64", "C64", typeof(C64Properties))]
    [InlineData("PET", "PET2001-8", typeof(PetProperties))]
    [InlineData("VIC20", "VIC-20", typeof(VIC20Properties))]
    public void PickingAModelLoadsItsSceneWithWhatTheMenuSaved(string model, string scene, System.Type propertiesType)
    {
        Host.LoadScene(Scenes.Main);
        Host.RunFrames(2);
        // Set on the main menu's props, then expected to be read through the props of the machine
        // scene that gets loaded.
        Object.FindObjectOfType<MainController>().props.SetProp(Properties.BreadboxPropName.DEFAULT_KEYBOARD_MAPPING, "DE - German");
        GameObject.Find("Computer_" + model).GetComponent<ComputerItemController>().Select();
        // Select only sets the StartScene trigger; StartScene is then called directly and the
        // scene is active after one tick.
        Assert.True(Object.FindObjectOfType<FieldMainMenuUIController>().GetComponent<Animator>().IsTriggerSet("StartScene"));
        Object.FindObjectOfType<FieldMainMenuUIController>().StartScene();
        Host.Tick();
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        var props = Object.FindObjectOfType<GameController>().props;
        Assert.IsType(propertiesType, props);
        Assert.Equal("DE - German", props.GetProp(Properties.BreadboxPropName.DEFAULT_KEYBOARD_MAPPING));
    }

    [Fact]
    public void AboutCreditsVersionAndFullScreen()
    {
        PlayerPrefs.SetString("VICE_HOME_DIR", "/opt/vice");
        PlayerPrefs.SetString("VICE_IOI_VERSION", "3.5.3");
        PlayerPrefs.Save();
        // The version given to the Host shows with a "v." prefix, so "1.2.0" becomes "v.1.2.0".
        Host.Version = "1.2.0";
        Host.LoadScene(Scenes.Main);
        Host.RunFrames(2);
        var main = Object.FindObjectOfType<MainController>();
        main.DisplayAboutPanel();
        Assert.Equal(1, Panel("AboutPanel").alpha);
        Assert.True(main.aboutPanel.GetComponent<Animator>().IsTriggerSet("Start"));
        main.HideAboutPanel();
        Assert.Equal(0, Panel("AboutPanel").alpha);
        // The credits start with the emulator version taken from the VICE_IOI_VERSION pref.
        Assert.StartsWith("VICE IOI 3.5.3\r\nPort of VICE, the Versatile Commodore Emulator 3.5", GameObject.Find("ViceCreditsText").GetComponent<Text>().text);
        Assert.Equal("v.1.2.0", GameObject.Find("VersionNumberMainText").GetComponent<Text>().text);

        bool fullScreen = Screen.fullScreen;
        // F11 flips full screen, and a second press brings back the starting value.
        Key(KeyCode.F11);
        Assert.Equal(!fullScreen, Screen.fullScreen);
        Key(KeyCode.F11);
        Assert.Equal(fullScreen, Screen.fullScreen);
    }

    [Fact]
    public void DeleteSteamAppIdRemovesTheLockFile()
    {
        string cwd = Directory.GetCurrentDirectory();
        // The file is written and deleted by a relative name, so the working directory is switched
        // to dataDir and restored in finally for the tests that follow.
        Directory.SetCurrentDirectory(dataDir);
        try
        {
            File.WriteAllText("steam_appid.txt", "1770440");
            BreadboxSteamManager.DeleteSteamAppID();
            Assert.False(File.Exists("steam_appid.txt"));
        }
        finally
        {
            Directory.SetCurrentDirectory(cwd);
        }
    }

    // The README's start after a setup install: Mono cannot start a program from its C:\... folder. As in Unity's player,
    // the emulator thread's exception ends only that thread and the player goes on to its normal end.
    [Fact]
    public void PlayerGoesOnAfterTheEmulatorThreadsExceptionAfterASetupInstallAndEndsNormally()
    {
        string home = Path.Combine(@"C:\opt\Breadbox Emulators\VICE", "VICE_IOI-3.5.3-win64");
        // On a Unix runtime a path starting with C:\ is not rooted and the backslash is not a
        // separator, so Combine nests it under dataDir as one folder with an odd name.
        Directory.CreateDirectory(Path.Combine(dataDir, home, "bin"));
        File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "VICE", "bin", "x64sc.exe"), Path.Combine(dataDir, home, "bin", "x64sc.exe"));
        PlayerPrefs.SetString("VICE_HOME_DIR", home);
        PlayerPrefs.SetString("VICE_IOI_VERSION", "3.5.3");
        PlayerPrefs.Save();
        // The player's path is quoted because the folder may contain spaces; "C64" is passed as
        // its argument.
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Breadbox.Player.exe") + "\" C64")
        {
            WorkingDirectory = dataDir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
        };
        using (var player = Process.Start(start))
        {
            // Standard error is read asynchronously while standard output is read to its end, so
            // neither pipe can fill up and stall the child.
            var error = player.StandardError.ReadToEndAsync();
            string output = player.StandardOutput.ReadToEnd() + error.Result;
            // WaitForExit takes milliseconds, so 120000 allows two minutes.
            Assert.True(player.WaitForExit(120000));
            Assert.Contains("Power: VICE did not come up.", output);
            // The player exits with 0 even though its output reports that the emulator did not
            // come up.
            Assert.Equal(0, player.ExitCode);
        }
    }
}
