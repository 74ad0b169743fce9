/*
 * Tests for the media features. A fresh dataDir gets five library folders, and Load points the
 * machine's library settings and VICE_HOME_DIR at them before the scene loads. The tests then act
 * as the user and as the animation events, calling controller methods and state setters such as
 * SetDiskState directly, and check the machine props, the UI texts and the commands written to the
 * emulator's log. Load deletes that log first, so AssertViceGot compares only this test's attach,
 * detach, tapectrl and load lines, in order. FakeProgram puts a shell script on PATH that notes
 * its arguments, Noted waits for them, and Dispose puts PATH back. Load must run before Get,
 * PowerOn or Log, which use gc and logFile.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using Xunit;
using Prop = Properties.PropName;

// Media: the library browsers, the floppy drive and its carousel, the cassette decks, the cartridge port, PRGs and books.
// What reaches VICE is read from the log of the VICE stand-in in the output folder.
public class MediaTests : TestHost
{
    /// <summary>
    /// The VICE folder under the test assembly's base directory. It is static and shared by all
    /// tests, unlike the per-test dataDir.
    /// </summary>
    static readonly string viceHome = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VICE");
    /// <summary>
    /// PATH as it was when this test started, captured so Dispose can undo FakeProgram's prepend.
    /// </summary>
    readonly string path = Environment.GetEnvironmentVariable("PATH");
    /// <summary>
    /// Null until Load sets it. Get, PowerOn and AssertViceGot all read it.
    /// </summary>
    GameController gc;
    string logFile;

    public MediaTests()
    {
        // Each library holds three files of its kind, named in different ways, and one of another kind.
        foreach (string ext in new[] { ".d64", ".tap", ".crt", ".prg", ".pdf" })
        {
            // Each kind gets a lower-case name with an underscore, an upper-case name with an
            // upper-cased extension, and a name with two spaces. There is also a .txt file that no
            // browser should list. The browsers show these as "great game", "OTHER" and "Side B",
            // while the carousel labels keep the file name as it is.
            foreach (string file in new[] { "great_game" + ext, "OTHER" + ext.ToUpper(), "Side  B" + ext, "great_game.txt" })
            {
                Write(Path.Combine(Library(ext), file));
            }
        }
    }

    public override void Dispose()
    {
        // Tests that did not call FakeProgram set PATH to the same value it already has.
        Environment.SetEnvironmentVariable("PATH", path);
        base.Dispose();
    }

    /// <summary>
    /// For example, ".d64" gives dataDir/library_d64.
    /// </summary>
    string Library(string ext) => Path.Combine(dataDir, "library" + ext.Replace('.', '_'));

    /// <summary>
    /// Creates the parent folders, then an empty file. Returning the path lets callers use the
    /// result inline, as the empty-folder step does with GetDirectoryName.
    /// </summary>
    static string Write(string file)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, "");
        return file;
    }

    void Load(string scene)
    {
        // Scene names map to prop prefixes: "VIC-20" becomes VIC20, "PET2001-8" becomes PET, and
        // C64 stays as it is. All library folders are saved before LoadScene, so the browsers read
        // them when the scene starts.
        string machine = scene == "VIC-20" ? "VIC20" : scene == "PET2001-8" ? "PET" : scene;
        PlayerPrefs.SetString("VICE_HOME_DIR", viceHome);
        PlayerPrefs.SetString(machine + "_DISK_LIBRARY_FOLDER", Library(".d64"));
        PlayerPrefs.SetString(machine + "_TAPE_LIBRARY_FOLDER", Library(".tap"));
        PlayerPrefs.SetString(machine + "_CART_LIBRARY_FOLDER", Library(".crt"));
        PlayerPrefs.SetString(machine + "_PRG_LIBRARY_FOLDER", Library(".prg"));
        PlayerPrefs.SetString(machine + "_BOOK_LIBRARY_FOLDER", Library(".pdf"));
        PlayerPrefs.Save();
        Host.LoadScene(scene);
        Host.RunFrames(2);
        gc = Find<GameController>();
        // The log name depends on the scene. File.Delete does nothing when the file is absent, and
        // removing it keeps earlier runs' commands out of AssertViceGot.
        logFile = Path.Combine(viceHome, "bin", scene == "C64" ? "x64.log" : scene == "VIC-20" ? "xvic.log" : "xpet.log");
        File.Delete(logFile);
    }

    static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    /// <summary>
    /// Reads the prop under the loaded machine's prefix, so the same Prop works in every scene.
    /// </summary>
    string Get(Enum prop) => gc.props.GetMachineProp(prop);

    /// <summary>
    /// Unity's SendMessage calls the named method on every component of the object.
    /// </summary>
    static void Send(string objectName, string message) => GameObject.Find(objectName).SendMessage(message);

    // The names the result list of a browser shows.
    static string[] Rows(string kind) => GameObject.Find(kind + "SearchResults").GetComponentsInChildren<TMP_Text>().Select(t => t.text).OrderBy(t => t, StringComparer.Ordinal).ToArray();

    /// <summary>
    /// Single throws unless exactly one row has that text. The click goes to the row's text object
    /// as a PointerClick message.
    /// </summary>
    static void ClickRow(string kind, string name) =>
        GameObject.Find(kind + "SearchResults").GetComponentsInChildren<TMP_Text>().Single(t => t.text == name).SendMessage("PointerClick");

    void PowerOn()
    {
        gc.computerPower.OnClickSwitchPower();
        // The first wait needs power on and the footer spinner hidden, within 30. The second wait,
        // within 10, waits until the switch accepts clicks again.
        Assert.True(Host.RunUntil(() => gc.machineState.machinePowerOn && !gc.footerSpinner.spinnerIcon.activeSelf, 30));
        Assert.True(Host.RunUntil(() => gc.computerPower.allowPowerSwitching, 10));
    }

    string Log()
    {
        // Opens with ReadWrite and Delete sharing so the log can be read while VICE writes to it.
        // FileMode.Open throws if the log has not been created yet.
        using (var stream = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
        {
            return new StreamReader(stream).ReadToEnd();
        }
    }

    // Waits until VICE has got these media commands, in this order, and no others.
    void AssertViceGot(params string[] commands)
    {
        // Keeps only trimmed lines that start with one of the four command prefixes, so other log
        // output does not count.
        Func<string[]> got = () => Log().Split('\n').Select(l => l.Trim())
            .Where(l => new[] { "attach ", "detach ", "tapectrl ", "load " }.Any(l.StartsWith)).ToArray();
        // Waits until at least as many commands have arrived and the monitor client reports
        // messageStatus 0, within 60. The exact comparison after the wait then fails on a wrong
        // order, a missing command or an extra one.
        Host.RunUntil(() => got().Length >= commands.Length && gc.viceMonitorClient.messageStatus == 0, 60);
        Assert.Equal(commands, got());
    }

    // A desktop program (xdg-open, explorer.exe) on PATH for this test only: it notes its arguments in a file.
    string FakeProgram(string name)
    {
        string bin = Path.Combine(dataDir, "bin"), file = Path.Combine(bin, name);
        Directory.CreateDirectory(bin);
        // The script appends all its arguments as one line to name + ".args", so each run adds
        // exactly one line.
        File.WriteAllText(file, "#!/bin/sh\necho \"$@\" >> \"" + file + ".args\"\n");
        // chmod has to finish before the script is run through PATH, or the app could not execute
        // it.
        Process.Start(new ProcessStartInfo("chmod", "+x \"" + file + "\"") { UseShellExecute = false }).WaitForExit();
        // The folder is prepended with ':' as the separator, so this fake is found before any real
        // program of that name.
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        return file + ".args";
    }

    // The argument lines the program has noted once it has been run so many times.
    static string[] Noted(string args, int runs)
    {
        Func<string> text = () => File.Exists(args) ? File.ReadAllText(args) : "";
        // Counts the newline-terminated lines and waits within 10 until there are exactly runs of
        // them. For example, after two runs "a\nb\n" gives ["a", "b"].
        Assert.True(Host.RunUntil(() => text().Count(c => c == '\n') == runs, 10));
        return text().TrimEnd('\n').Split('\n');
    }

    [Theory]
    [InlineData("Disk", "DiskBrowser", "Disk_Browser_Panel", ".d64", Properties.SettingsPropName.DISK_LIBRARY_FOLDER)]
    [InlineData("Tape", "TapeBrowser", "Tape_Browser_Panel", ".tap", Properties.SettingsPropName.TAPE_LIBRARY_FOLDER)]
    [InlineData("Cart", "CartridgeBrowser", "Cartridge_Browser_Panel", ".crt", Properties.SettingsPropName.CART_LIBRARY_FOLDER)]
    [InlineData("Prg", "PrgBrowser", "PRG_Browser_Panel", ".prg", Properties.SettingsPropName.PRG_LIBRARY_FOLDER)]
    [InlineData("Book", "BookBrowser", "Book_Browser_Panel", ".pdf", Properties.SettingsPropName.BOOK_LIBRARY_FOLDER)]
    public void ABrowserListsItsFolderAndSearchNarrowsTheList(string kind, string browser, string panel, string ext, Properties.SettingsPropName folder)
    {
        Load("C64");
        Send(browser, "ToggleBrowser");
        Assert.Equal(1, GameObject.Find(panel).GetComponent<CanvasGroup>().alpha);
        // Rows sorts ordinally, which puts upper case before lower: "OTHER", "Side B", "great
        // game". The .txt file is not listed.
        Assert.Equal(new[] { "OTHER", "Side B", "great game" }, Rows(kind));
        Assert.Equal("Results: 3", GameObject.Find(kind + "ResultInfo").GetComponent<TMP_Text>().text);

        // The search text "GAME" matches "great game" despite the different case, and drops the
        // other two rows.
        GameObject.Find(kind + "SearchField").GetComponent<TMP_InputField>().text = "GAME";
        Send(kind + "SearchInput", "Search");
        Assert.Equal(new[] { "great game" }, Rows(kind));

        // A folder chosen in the settings that holds nothing of the kind: the not-found row, which selects nothing.
        var setting = GameObject.Find("Setting_" + folder).GetComponent<SettingsInputController>();
        // The new folder holds only notes<ext>.txt, so nothing of the kind is in it. Saving the
        // setting makes the open browser list that folder straight away.
        setting.inputField.text = Path.GetDirectoryName(Write(Path.Combine(dataDir, "empty", "notes" + ext + ".txt")));
        setting.Save();
        Assert.Equal(new[] { MediaFileUtil.NOT_FOUND }, Rows(kind));
        ClickRow(kind, MediaFileUtil.NOT_FOUND);
        // Clicking the not-found row leaves the kind's first-slot name prop empty.
        Assert.Equal("", Get(kind == "Disk" ? Prop.DISK1_NAME : kind == "Tape" ? Prop.TAPE1_NAME : kind == "Cart" ? Prop.CART1_NAME
            : kind == "Prg" ? Prop.PRG1_NAME : Prop.BOOK1_NAME));
        Send(browser, "ToggleBrowser");
        Assert.Equal(0, GameObject.Find(panel).GetComponent<CanvasGroup>().alpha);
    }

    [Fact]
    public void AMissingFolderShowsOnlyTheNotFoundRow()
    {
        // The prefs are set but not saved, and Load is not used, so gc stays null and the other
        // library folders are not set.
        PlayerPrefs.SetString("C64_DISK_LIBRARY_FOLDER", Path.Combine(dataDir, "gone"));
        Host.LoadScene("C64");
        Host.RunFrames(2);
        Find<DiskBrowser>().ToggleBrowser();
        Assert.Equal(new[] { MediaFileUtil.NOT_FOUND }, Rows("Disk"));
        Assert.Equal("<Invalid Diskette Library Folder>", Find<DiskSearchInputController>().placeholder.text);
    }

    [Fact]
    public void AChosenDiskIsAttachedToUnit8WhileInTheClosedDrive()
    {
        Load("C64");
        Find<DiskBrowser>().ToggleBrowser();
        ClickRow("Disk", "great game");
        string disk = Path.Combine(Library(".d64"), "great_game.d64");
        // Picking a row fills the name, file name, full path and extension props of disk slot 1
        // from the one file.
        Assert.Equal(new[] { "great game", "great_game.d64", disk, ".d64" },
            new[] { Prop.DISK1_NAME, Prop.DISK1_FILE_NAME, Prop.DISK1_FILE_FULLPATH, Prop.DISK1_FILE_EXTENSION }.Select(p => Get(p)));
        var floppy = Find<NewFloppyController>();
        // The floppy label shows the name in title case.
        Assert.Equal("Great Game", floppy.floppyLabelTextField.text);
        Assert.True(floppy.floppyDisk.activeSelf);

        PowerOn();
        var lever = Find<DoorLeverController>();
        // The lever opens, and the floppy is taken and set into the closed drive through the
        // states the animations would set. Closing the lever then attaches it.
        lever.SwitchLever();
        floppy.OnClick();
        floppy.SetDiskState(NewFloppyController.STATE_IN_HAND);
        floppy.OnClick();
        floppy.SetDiskState(NewFloppyController.STATE_IN_DRIVE_CLOSED);
        lever.SwitchLever();
        Assert.True(gc.props.IsMachinePropTrue(Prop.DISK1_ATTACHED));
        // Opening the lever again releases the disk.
        lever.SwitchLever();
        Assert.False(gc.props.IsMachinePropTrue(Prop.DISK1_ATTACHED));
        // The one closing and opening of the lever gives VICE an attach to unit 8 and then a
        // detach.
        AssertViceGot("attach \"" + disk + "\" 8", "detach 8");

        // Unselecting clears the full path, hides the floppy and shows NO_DISK as the title.
        Find<ActiveDisk>().Unselect();
        Assert.Equal("", Get(Prop.DISK1_FILE_FULLPATH));
        Assert.False(floppy.floppyDisk.activeSelf);
        Assert.Equal(MediaFileUtil.NO_DISK, Find<ActiveDisk>().title.text);

        // A new blank made while the empty drive is closed goes to unit 8 at once.
        lever.SwitchLever();
        var active = Find<ActiveDisk>();
        active.NewBlank();
        active.newName.text = "Fresh";
        active.CreateNewBlank();
        // The lever is closed with the drive empty, and the new blank is attached without touching
        // the lever. The full command list is checked because the log holds every command since
        // Load.
        AssertViceGot("attach \"" + disk + "\" 8", "detach 8", "attach \"" + Path.Combine(Library(".d64"), "Fresh.d64") + "\" 8");
    }

    [Theory]
    [InlineData("Disk", ".d64", 174848, "New blank diskette created.")]
    [InlineData("Tape", ".tap", 20, "New blank tape created.")]
    public void ANewBlankIsCopiedUnderTheGivenNameAndSelected(string kind, string ext, int size, string done)
    {
        Load("C64");
        var active = GameObject.Find("Active" + kind);
        active.SendMessage("NewBlank");
        var name = GameObject.Find("NewBlank" + kind + "Name").GetComponent<TMP_InputField>();
        name.text = " -- ";
        // " -- " is refused with the footer message, and nothing is created.
        active.SendMessage("CreateNewBlank");
        Assert.Equal("Valid name is required!", gc.footerLogger.infoText.text);

        name.text = "My Work ";
        // The trailing space is trimmed, so the file is "My Work" plus the extension, with the
        // size this case expects. It becomes the selected medium and appears in the browser's
        // list.
        active.SendMessage("CreateNewBlank");
        Assert.Equal(done, gc.footerLogger.infoText.text);
        string file = Path.Combine(Library(ext), "My Work" + ext);
        Assert.Equal(size, new FileInfo(file).Length);
        Assert.Equal(file, Get(kind == "Disk" ? Prop.DISK1_FILE_FULLPATH : Prop.TAPE1_FILE_FULLPATH));
        Assert.Equal("My Work", GameObject.Find("Active" + kind + "Title").GetComponent<TMP_Text>().text);
        Assert.Contains("My Work", Rows(kind));

        active.SendMessage("NewBlank");
        name.text = "My Work";
        active.SendMessage("CreateNewBlank");
        // A name that is already used in the library is refused.
        Assert.Equal("Name is already in use!", gc.footerLogger.infoText.text);
    }

    [Fact]
    public void TheCarouselBrowsesTheDiskFolderAndPutsTheChosenDiskIntoTheDrive()
    {
        Load("C64");
        var selection = Find<FloppySelectionController>();
        var first = Find<FirstFloppyController>();
        Func<int, string> label = slot => GameObject.Find("Floppy_" + slot + "_Label").GetComponent<TMP_Text>().text;
        // Only slots 0 and 1 are checked here. Their labels are a newline plus the file name
        // without the extension, as it stands on disk.
        Assert.Equal(new[] { "\nSide  B", "\ngreat_game" }, new[] { 0, 1 }.Select(label).OrderBy(t => t, StringComparer.Ordinal));

        selection.ShowFloppiesInBrowseMode();
        Assert.True(selection.floppySelectionAnim.IsTriggerSet("Browse"));
        selection.SwitchOnTable();
        string second = label(1);
        Find<NextFloppyController>().SelectNextFloppy();
        selection.UpdateFloppySelectionIndex();
        Find<NextFloppyController>().SelectNextFloppy();
        selection.UpdateFloppySelectionIndex();
        Find<PrevFloppyController>().SelectPreviousFloppy();
        selection.UpdateFloppySelectionIndex();
        // Next, next and previous, each followed by an index update, leave the carousel one step
        // on, so slot 0 now shows what slot 1 showed.
        Assert.Equal(second, label(0));

        // Choosing a floppy opens the door lever and sends the carousel back to the table.
        first.SelectFloppy();
        Assert.True(Find<DoorLeverController>().leverOpen);
        Assert.True(selection.floppySelectionAnim.IsTriggerSet("ToTable"));
        var active = Find<ActiveFloppyController>();
        active.InsertFloppyIntoDriveButRemoveFloppyInDriveFirst();
        Assert.True(active.activeFloppyAnim.IsTriggerSet("Insert"));
        active.AttachFloppy();
        // The disk name is the label without its leading newline, and the full path is the library
        // folder joined with the file name.
        Assert.Equal(second.Trim(), Get(Prop.DISK1_NAME));
        Assert.Equal(Path.Combine(Library(".d64"), Get(Prop.DISK1_FILE_NAME)), Get(Prop.DISK1_FILE_FULLPATH));
        Assert.True(gc.props.IsMachinePropTrue(Prop.DISK1_ATTACHED));
        Assert.Equal(second, Find<AttachedFloppyController>().labelText.text);
    }

    [Fact]
    public void ATapeInTheC64DeckIsAttachedAndItsKeysReachVice()
    {
        Load("C64");
        Find<TapeBrowser>().ToggleBrowser();
        ClickRow("Tape", "great game");
        Find<TapeBrowser>().ToggleBrowser();
        string tape = Path.Combine(Library(".tap"), "great_game.tap");
        Assert.Equal(tape, Get(Prop.TAPE1_FILE_FULLPATH));
        var cassette = Find<CassetteTapeController>();
        Assert.Equal("Great Game", cassette.tapeLabelTextField.text);
        PowerOn();

        // Picked up, the deck opened with Eject, put in and the deck closed (the animations' events in between).
        cassette.OnClick();
        cassette.SetCassetteState(2);
        Find<EjectButtonController>().ButtonPress();
        cassette.SetCassetteState(1);
        cassette.OnClick();
        cassette.SetCassetteState(4);
        cassette.CloseTheDeck();
        cassette.SetCassetteState(3);
        Assert.True(gc.props.IsMachinePropTrue(Prop.TAPE1_ATTACHED));

        var player = Find<TapeDrivePlayController>();
        var counter = Find<Counter_1_Controller>();
        Find<PlayButtonController>().ButtonPress();
        // Play starts the deck animation, both reels and the counter. Next10 moves the tens
        // counter from 0 to 1.
        Assert.True(player.tapePlayAnim.GetBool("PlayTape") && player.leftReelAnim.speed > 0 && player.rightReelAnim.speed > 0);
        Assert.True(counter.GetComponent<Animator>().GetBool("Play"));
        counter.Next10();
        Assert.Equal(1, counter.counter_10_Controller.countOf10s);
        var stop = Find<StopButtonController>();
        stop.PointerClick();
        Assert.Equal(0, player.leftReelAnim.speed);
        // Stop is clicked three times in all, but the expected commands hold only two "tapectrl
        // 0". Rec presses Play down together with itself.
        stop.PointerClick();
        Find<RecButtonController>().ButtonPress();
        Assert.True(Find<PlayButtonController>().buttonDown);
        stop.PointerClick();
        Find<ResetButtonController>().ButtonPress();
        Assert.Equal(0, counter.counter_10_Controller.countOf10s);

        // Releasing and then pressing Eject detaches the tape. The final list fixes the exact
        // order from attach to detach.
        Find<EjectButtonController>().ButtonRelease();
        Find<EjectButtonController>().ButtonPress();
        Assert.False(gc.props.IsMachinePropTrue(Prop.TAPE1_ATTACHED));
        AssertViceGot("attach \"" + tape + "\" 1", "tapectrl 1", "tapectrl 0", "tapectrl 4", "tapectrl 0", "detach 1");
    }

    [Theory]
    [InlineData("VIC-20")]
    [InlineData("PET2001-8")]
    public void TheC2NDeckKeysReachViceAndStopAfterRewindResetsTheTape(string scene)
    {
        Load(scene);
        Find<TapeBrowser>().ToggleBrowser();
        ClickRow("Tape", "great game");
        Find<TapeBrowser>().ToggleBrowser();
        string tape = Path.Combine(Library(".tap"), "great_game.tap");
        PowerOn();
        // Exactly one of the VIC-20 and PET controller types is present in a scene. The cast gives
        // ?? a common type, and SendMessage hides their different method names.
        var stopEject = (MonoBehaviour)Find<C2NStopEjectButtonController>() ?? Find<C2NPetStopEjectButtonController>();
        // Stop/Eject: the events of its animation open the deck when no key is down, otherwise stop the tape.
        Action stopOrEject = () =>
        {
            // The VIC-20 button reacts to ButtonPress and the PET one to ButtonClick. The three
            // calls after it are the animation events, called in their order.
            stopEject.SendMessage(scene == "VIC-20" ? "ButtonPress" : "ButtonClick");
            stopEject.SendMessage("OpenDeckDoor");
            stopEject.SendMessage("ReleaseButtonOnStop");
            stopEject.SendMessage("ResetButtonAnimActive");
        };
        // No key is down yet, so this press opens the deck for the tape.
        stopOrEject();
        var cassette = Find<CassetteTapeController>();
        cassette.SetCassetteState(4);
        cassette.CloseTheDeck();
        cassette.SetCassetteState(3);
        Assert.True(gc.props.IsMachinePropTrue(Prop.TAPE1_ATTACHED));

        ((MonoBehaviour)Find<C2NPlayButtonController>() ?? Find<C2NPetPlayButtonController>()).SendMessage("ButtonPress");
        stopOrEject();
        ((MonoBehaviour)Find<C2NRewButtonController>() ?? Find<C2NPetRewButtonController>()).SendMessage("ButtonPress");
        // The first press after rewind stops the tape, and the second, with no key down, opens the
        // deck and detaches. The expected list ends with the commands from these steps.
        stopOrEject();
        stopOrEject();
        Assert.False(gc.props.IsMachinePropTrue(Prop.TAPE1_ATTACHED));
        AssertViceGot("attach \"" + tape + "\" 1", "tapectrl 1", "tapectrl 0", "tapectrl 0", "tapectrl 5", "detach 1");
    }

    [Fact]
    public void APluggedCartridgeGoesToViceAtPowerOnAndStaysWhileOn()
    {
        Load("C64");
        Find<CartridgeBrowser>().ToggleBrowser();
        ClickRow("Cart", "great game");
        Find<CartridgeBrowser>().ToggleBrowser();
        string cart = Path.Combine(Library(".crt"), "great_game.crt");
        var port = Find<CartridgeController>();
        Assert.Equal("Great Game", port.cartLabelTextField.text);
        Assert.True(port.cartElements.activeSelf);
        Assert.False(gc.props.IsMachinePropTrue(Prop.CART1_ATTACHED));

        // Two clicks with the matching states plug the cart in. It is attached before power on,
        // while the earlier check shows it was not attached after only being picked.
        port.OnClick();
        port.SetCartState(1);
        port.OnClick();
        port.SetCartState(2);
        Assert.True(gc.props.IsMachinePropTrue(Prop.CART1_ATTACHED));
        PowerOn();
        // VICE gets the cart as a start-up setting rather than as an attach command, so only the
        // log text is searched for it.
        Assert.Contains("cartridge=\"" + cart + "\"", Log());

        var activeCart = Find<ActiveCart>();
        activeCart.Unselect();
        // Unselecting while powered on is refused with a message, and the path stays set.
        Assert.Equal("Detach the cart or power OFF before removal.", activeCart.userInfo.text);
        Assert.Equal(cart, Get(Prop.CART1_FILE_FULLPATH));
    }

    [Fact]
    public void AChosenPrgIsLoadedIntoViceOnlyWhilePoweredOn()
    {
        Load("C64");
        var selected = Find<SelectedPRG>();
        // The true flag finds the button even while it is inactive, so its visibility can be
        // checked before power on.
        var loadButton = GameObject.Find("PRG_Browser_Panel").GetComponentInChildren<PrgInsertButton>(true).gameObject;
        Find<PrgBrowser>().ToggleBrowser();
        ClickRow("Prg", "great game");
        string prg = Path.Combine(Library(".prg"), "great_game.prg");
        Assert.Equal(prg, Get(Prop.PRG1_FILE_FULLPATH));
        Assert.Equal("PRG file can be loaded into RAM only when power is ON.", selected.userInfo.text);
        // Before power on, the chosen PRG only gets a message and the load button stays hidden.
        Assert.False(loadButton.activeSelf);
        Find<PrgBrowser>().ToggleBrowser();

        PowerOn();
        Find<PrgBrowser>().ToggleBrowser();
        Assert.True(loadButton.activeSelf);
        selected.LoadSelectedPrgFile();
        // The wait is for the footer's confirmation, within 30. The single expected command then
        // shows the file went to VICE as a load.
        Assert.True(Host.RunUntil(() => gc.footerLogger.infoText.text == "PRG-file injected into memory", 30));
        AssertViceGot("load \"" + prg + "\" 0");
    }

    [Theory]
    [InlineData("great_game.png")]
    [InlineData("great_game/great_game.png")]
    [InlineData("great_game/great_game-01.png")]
    [InlineData(null)]
    public void AChosenBookFindsItsCoverBesideItOrInItsFolder(string cover)
    {
        // The cover file is written before Load so it exists when the book is picked. The null
        // case writes nothing and expects an empty image path.
        string image = cover == null ? "" : Write(Path.Combine(Library(".pdf"), cover));
        Load("C64");
        ClickRow("Book", "great game");
        var book = Find<BookController>();
        Assert.Equal(image, book.mediaFile.imageFileFullpath);
        // With no cover, the empty-book title shows the display name. With a cover, the title is
        // blank.
        Assert.Equal(cover == null ? "great game" : "", book.emptyBookTitle.text);
        Assert.True(book.GetComponent<Renderer>().enabled && Find<BookOpenButton>().gameObject.activeSelf);
        Assert.Equal(Path.Combine(Library(".pdf"), "great_game.pdf"), Get(Prop.BOOK1_FILE_FULLPATH));
    }

    [Fact]
    public void OpeningTheBookHandsThePdfToTheSystemsViewer()
    {
        // The fake is put on PATH before the scene loads. OpenSelectedBook runs it with the PDF
        // path as its only argument.
        string opened = FakeProgram("xdg-open");
        Load("C64");
        ClickRow("Book", "great game");
        string pdf = Path.Combine(Library(".pdf"), "great_game.pdf");
        Find<SelectedBook>().OpenSelectedBook();
        Assert.Equal(new[] { pdf }, Noted(opened, 1));

        // The book on the table: picked up, opened (the opening animation hands it on), back on the table when the viewer ends.
        var book = Find<BookController>();
        var animator = book.GetComponent<Animator>();
        // A click, the pickup state and a second click set the OPEN trigger. The OPEN state and
        // OpenBookInPdfReader then run the viewer a second time.
        book.Click();
        book.SetBookState(BookController.BookAnimState.PICKUP_DEFAULT);
        book.Click();
        Assert.True(animator.IsTriggerSet("OPEN"));
        book.SetBookState(BookController.BookAnimState.OPEN);
        book.OpenBookInPdfReader();
        // The fake exits at once, so the put-back trigger follows within 10 and the book returns
        // to the DEFAULT state.
        Assert.True(Host.RunUntil(() => animator.IsTriggerSet("PUT_BACK_TO_TABLE"), 10));
        Assert.Equal(BookController.BookAnimState.DEFAULT, book.animState);
        Assert.Equal(new[] { pdf, pdf }, Noted(opened, 2));
    }

    [Fact]
    public void TheLibrariesPanelOpensAndAFolderButtonOpensTheFolder()
    {
        string opened = FakeProgram("explorer.exe");
        Load("C64");
        var libraries = Find<Libraries>();
        // Opening the panel marks a settings menu as active in the side menu, and a second toggle
        // hides it.
        libraries.TogglePanel();
        Assert.Equal(1, GameObject.Find("Libraries_Panel").GetComponent<CanvasGroup>().alpha);
        Assert.True(Find<SideMenuMainController>().IsSomeSettingsMenuActive());
        libraries.TogglePanel();
        Assert.Equal(0, GameObject.Find("Libraries_Panel").GetComponent<CanvasGroup>().alpha);

        // The disk browser's folder button; back from the file manager, the open browser shows what was added.
        Find<DiskBrowser>().ToggleBrowser();
        GameObject.Find("DiskFileExplorer").GetComponent<FileExplorer>().OpenFileExplorer();
        // The file manager is run once, with "/root," and the disk folder joined into a single
        // argument.
        Assert.Equal(new[] { "/root," + Library(".d64") }, Noted(opened, 1));
        Write(Path.Combine(Library(".d64"), "new.d64"));
        // The focus event makes the open browser read its folder again, so the file written
        // meanwhile appears as "new".
        Host.ApplicationFocus(true);
        Assert.Contains("new", Rows("Disk"));
    }
}
