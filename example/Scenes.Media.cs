/*
 * Builds the media part of a machine scene through the Machine's SceneBuilder. Every object starts
 * inactive there, so the inspector references assigned here are in place before any component
 * wakes. AddMedia makes five browser panels on one pattern (browser, search input, results with
 * one row, selected item, folder button), then the Libraries panel and the book. It then hands the
 * floppy drive and the cassette to AddFloppyDrive and AddCassette, and adds the cartridge last.
 * The model name picks the branches: "PET" drops the cartridge's selected item and the cartridge
 * itself, and "C64" and "VIC20" each get their own deck. Highlighters come from
 * CameraParts.LightUp, which fills a highlighter field by reflection only while it is still null.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

// The media of a machine scene: the five library browsers with what they have selected, the floppy drive with its
// disk carousel, the cassette with the machine's deck, the cartridge port, the book, the Libraries panel and the
// folder buttons. The animations' events are left to the host, as everywhere.
public static partial class Scenes
{
    static partial void AddMedia(Machine m)
    {
        // Objects made through s are switched on in the order they are made here, so this order is
        // also the order in which their components wake.
        var s = m.s;
        // True for every name but "PET". It gates the ActiveCart in the cartridge browser and the
        // cartridge on the table.
        bool cartridgePort = m.name != "PET";

        // Disk browser and the selected disk.
        var diskPanel = s.Panel("Disk_Browser_Panel");
        // The browser gets no references here. The panel's search, results and selected-disk parts
        // are children of diskPanel, which SceneBuilder.Panel hides through its CanvasGroup (alpha
        // 0, not interactable, no raycasts) rather than by deactivating it.
        s.Add<DiskBrowser>("DiskBrowser");
        var diskInput = s.Add<DiskSearchInputController>("DiskSearchInput", diskPanel);
        diskInput.inputField = s.Add<TMP_InputField>("DiskSearchField", diskPanel);
        diskInput.placeholder = s.Add<TextMeshProUGUI>("DiskSearchPlaceholder", diskPanel);
        var diskResults = s.Add<DiskSearchResultController>("DiskSearchResults", diskPanel);
        diskResults.resultInfo = s.Add<TextMeshProUGUI>("DiskResultInfo", diskPanel);
        diskResults.listObjectPoolSize = MediaListSize;
        // Each results list gets one row object, built under the results object itself, with the
        // row component beside its TextMeshProUGUI. listObjectPoolSize carries the size
        // separately.
        s.Add<TextMeshProUGUI>("DiskSearchResultRow", diskResults.gameObject).gameObject.AddComponent<DiskSearchResultRow>();
        var activeDisk = s.Add<ActiveDisk>("ActiveDisk", diskPanel);
        // The disk's title and filename are children of ActiveDiskName, and the blank-disk name
        // field is a child of NewBlankDisk. Showing or hiding either object therefore takes its
        // texts along. The tape section repeats this layout.
        activeDisk.activeFloppyName = s.Obj("ActiveDiskName", diskPanel);
        activeDisk.title = s.Add<TextMeshProUGUI>("ActiveDiskTitle", activeDisk.activeFloppyName);
        activeDisk.filename = s.Add<TextMeshProUGUI>("ActiveDiskFilename", activeDisk.activeFloppyName);
        activeDisk.newBlank = s.Obj("NewBlankDisk", diskPanel);
        activeDisk.newName = s.Add<TMP_InputField>("NewBlankDiskName", activeDisk.newBlank);
        activeDisk.removeButton = s.Obj("RemoveDiskButton", diskPanel);
        activeDisk.applyButton = s.Obj("ApplyBlankDiskButton", diskPanel);
        activeDisk.newBlankButton = s.Obj("NewBlankDiskButton", diskPanel);
        // The folder button is given only which settings key holds this library's folder; each of
        // the five browsers passes its own key.
        MediaFolderButton(s, "DiskFileExplorer", diskPanel, Properties.SettingsPropName.DISK_LIBRARY_FOLDER);

        // Tape browser and the selected tape.
        var tapePanel = s.Panel("Tape_Browser_Panel");
        // Built object for object like the disk browser above, with the tape types, the Tape names
        // and the TAPE_LIBRARY_FOLDER key.
        s.Add<TapeBrowser>("TapeBrowser");
        var tapeInput = s.Add<TapeSearchInputController>("TapeSearchInput", tapePanel);
        tapeInput.inputField = s.Add<TMP_InputField>("TapeSearchField", tapePanel);
        tapeInput.placeholder = s.Add<TextMeshProUGUI>("TapeSearchPlaceholder", tapePanel);
        var tapeResults = s.Add<TapeSearchResultController>("TapeSearchResults", tapePanel);
        tapeResults.resultInfo = s.Add<TextMeshProUGUI>("TapeResultInfo", tapePanel);
        tapeResults.listObjectPoolSize = MediaListSize;
        s.Add<TextMeshProUGUI>("TapeSearchResultRow", tapeResults.gameObject).gameObject.AddComponent<TapeSearchResultRow>();
        var activeTape = s.Add<ActiveTape>("ActiveTape", tapePanel);
        activeTape.activeTapeName = s.Obj("ActiveTapeName", tapePanel);
        activeTape.title = s.Add<TextMeshProUGUI>("ActiveTapeTitle", activeTape.activeTapeName);
        activeTape.filename = s.Add<TextMeshProUGUI>("ActiveTapeFilename", activeTape.activeTapeName);
        activeTape.newBlank = s.Obj("NewBlankTape", tapePanel);
        activeTape.newName = s.Add<TMP_InputField>("NewBlankTapeName", activeTape.newBlank);
        activeTape.removeButton = s.Obj("RemoveTapeButton", tapePanel);
        activeTape.applyButton = s.Obj("ApplyBlankTapeButton", tapePanel);
        activeTape.newBlankButton = s.Obj("NewBlankTapeButton", tapePanel);
        MediaFolderButton(s, "TapeFileExplorer", tapePanel, Properties.SettingsPropName.TAPE_LIBRARY_FOLDER);

        // Cartridge browser (the side menu holds it on every model; the PET has no port, so nothing to select).
        var cartPanel = s.Panel("Cartridge_Browser_Panel");
        // Unlike the disk and tape browsers, the cartridge browser gets a user-info text. The text
        // lives on cartPanel while the browser object stays at the root.
        s.Add<CartridgeBrowser>("CartridgeBrowser").userInfo = s.Add<TextMeshProUGUI>("CartridgeBrowserUserInfo", cartPanel);
        var cartInput = s.Add<CartSearchInputController>("CartSearchInput", cartPanel);
        cartInput.inputField = s.Add<TMP_InputField>("CartSearchField", cartPanel);
        cartInput.placeholder = s.Add<TextMeshProUGUI>("CartSearchPlaceholder", cartPanel);
        var cartResults = s.Add<CartSearchResultController>("CartSearchResults", cartPanel);
        cartResults.resultInfo = s.Add<TextMeshProUGUI>("CartResultInfo", cartPanel);
        cartResults.listObjectPoolSize = MediaListSize;
        s.Add<TextMeshProUGUI>("CartSearchResultRow", cartResults.gameObject).gameObject.AddComponent<CartSearchResultRow>();
        // On the PET no ActiveCart or RemoveCartButton is made, so its panel has search, results
        // and folder button but no selected item.
        if (cartridgePort)
        {
            // The cartridge's selected item has no grouping object like ActiveDiskName: title,
            // filename and user info sit straight on the panel.
            var activeCart = s.Add<ActiveCart>("ActiveCart", cartPanel);
            activeCart.title = s.Add<TextMeshProUGUI>("ActiveCartTitle", cartPanel);
            activeCart.filename = s.Add<TextMeshProUGUI>("ActiveCartFilename", cartPanel);
            activeCart.userInfo = s.Add<TextMeshProUGUI>("ActiveCartUserInfo", cartPanel);
            activeCart.removeButton = s.Obj("RemoveCartButton", cartPanel);
        }
        MediaFolderButton(s, "CartFileExplorer", cartPanel, Properties.SettingsPropName.CART_LIBRARY_FOLDER);

        // PRG browser, the selected PRG and its load button.
        var prgPanel = s.Panel("PRG_Browser_Panel");
        s.Add<PrgBrowser>("PrgBrowser");
        var prgInput = s.Add<PrgSearchInputController>("PrgSearchInput", prgPanel);
        prgInput.inputField = s.Add<TMP_InputField>("PrgSearchField", prgPanel);
        prgInput.placeholder = s.Add<TextMeshProUGUI>("PrgSearchPlaceholder", prgPanel);
        var prgResults = s.Add<PrgSearchResultController>("PrgSearchResults", prgPanel);
        prgResults.resultInfo = s.Add<TextMeshProUGUI>("PrgResultInfo", prgPanel);
        prgResults.listObjectPoolSize = MediaListSize;
        s.Add<TextMeshProUGUI>("PrgSearchResultRow", prgResults.gameObject).gameObject.AddComponent<PrgSearchResultRow>();
        // The selected PRG keeps title, filename, user info and remove button on the panel. The
        // PrgInsertButton after it is added without any references.
        var selectedPrg = s.Add<SelectedPRG>("SelectedPRG", prgPanel);
        selectedPrg.title = s.Add<TextMeshProUGUI>("SelectedPrgTitle", prgPanel);
        selectedPrg.filename = s.Add<TextMeshProUGUI>("SelectedPrgFilename", prgPanel);
        selectedPrg.userInfo = s.Add<TextMeshProUGUI>("SelectedPrgUserInfo", prgPanel);
        selectedPrg.removeButton = s.Obj("RemovePrgButton", prgPanel);
        s.Add<PrgInsertButton>("PrgInsertButton", prgPanel);
        MediaFolderButton(s, "PrgFileExplorer", prgPanel, Properties.SettingsPropName.PRG_LIBRARY_FOLDER);

        // Book browser, the selected book and its open button.
        var bookPanel = s.Panel("Book_Browser_Panel");
        s.Add<BookBrowser>("BookBrowser");
        var bookInput = s.Add<BookSearchInputController>("BookSearchInput", bookPanel);
        bookInput.inputField = s.Add<TMP_InputField>("BookSearchField", bookPanel);
        bookInput.placeholder = s.Add<TextMeshProUGUI>("BookSearchPlaceholder", bookPanel);
        var bookResults = s.Add<BookSearchResultController>("BookSearchResults", bookPanel);
        bookResults.resultInfo = s.Add<TextMeshProUGUI>("BookResultInfo", bookPanel);
        bookResults.listObjectPoolSize = MediaListSize;
        s.Add<TextMeshProUGUI>("BookSearchResultRow", bookResults.gameObject).gameObject.AddComponent<BookSearchResultRow>();
        // The selected book has the PRG's layout without the user-info text; BookOpenButton, like
        // PrgInsertButton, gets no references.
        var selectedBook = s.Add<SelectedBook>("SelectedBook", bookPanel);
        selectedBook.title = s.Add<TextMeshProUGUI>("SelectedBookTitle", bookPanel);
        selectedBook.filename = s.Add<TextMeshProUGUI>("SelectedBookFilename", bookPanel);
        selectedBook.removeButton = s.Obj("RemoveBookButton", bookPanel);
        s.Add<BookOpenButton>("BookOpenButton", bookPanel);
        MediaFolderButton(s, "BookFileExplorer", bookPanel, Properties.SettingsPropName.BOOK_LIBRARY_FOLDER);

        // The Libraries panel of the settings menu.
        s.Panel("Libraries_Panel");
        s.Add<Libraries>("Libraries");

        // The book on the table.
        var book = s.Add<BookController>("Book");
        book.gameObject.AddComponent<Animator>();
        book.gameObject.AddComponent<MeshRenderer>();
        book.gameObject.AddComponent<BoxCollider>();
        book.emptyBookCoverGameObject = s.Obj("EmptyBookCover", book.gameObject);
        book.emptyBookCoverGameObject.AddComponent<MeshRenderer>();
        book.emptyBookTitle = s.Add<TextMeshPro>("EmptyBookTitle", book.gameObject);
        book.spotLight1 = s.Add<Light>("BookSpotLight1", book.gameObject);
        book.spotLight2 = s.Add<Light>("BookSpotLight2", book.gameObject);
        // LightUp names the highlighter after the book's object, so "Book" gives
        // "Book_meshHighlighter", made under Book. If BookController already holds a highlighter,
        // nothing is made.
        CameraParts.LightUp(s, book, "meshHighlighter", book.name + "_meshHighlighter");

        // The drive and cassette come after the browsers and the book, and the cartridge comes
        // last, which sets where their objects fall in the activation order.
        AddFloppyDrive(m);
        AddCassette(m);
        if (cartridgePort)
        {
            // Reached for "C64" and "VIC20" only.
            var cart = s.Add<CartridgeController>("Cartridge");
            cart.animatorController = cart.gameObject.AddComponent<Animator>();
            cart.cartElements = s.Obj("CartridgeElements", cart.gameObject);
            cart.cartLabelTextField = s.Add<TextMeshPro>("CartridgeLabel", cart.cartElements);
            cart.spotLight1 = s.Add<Light>("CartridgeSpotLight1", cart.gameObject);
            cart.spotLight2 = s.Add<Light>("CartridgeSpotLight2", cart.gameObject);
            cart.spotLight3 = s.Add<Light>("CartridgeSpotLight3", cart.gameObject);
            // The cartridge has two highlighter fields, top and bottom, each filled on its own and
            // each with its own mesh object under Cartridge.
            CameraParts.LightUp(s, cart, "meshHighlighterTop", cart.name + "_meshHighlighterTop");
            CameraParts.LightUp(s, cart, "meshHighlighterBottom", cart.name + "_meshHighlighterBottom");
        }
    }

    /// <summary>
    /// The pool size handed to all five results lists, so changing it changes every browser at
    /// once.
    /// </summary>
    const int MediaListSize = 20;

    // The 1541 (2031 on the PET) with its lever, the disk for it, and the carousel of the disk folder's floppies.
    static void AddFloppyDrive(Machine m)
    {
        var s = m.s;
        // The lever is made first because NewFloppy and AttachedFloppy below both take it as a
        // reference.
        var lever = s.Add<DoorLeverController>("DoorLever");
        lever.doorLeverAnim = lever.gameObject.AddComponent<Animator>();
        CameraParts.LightUp(s, lever, "meshHighlighter", lever.name + "_meshHighlighter");

        var drive = s.Add<FloppyDriveController>("FloppyDrive");
        drive.floppyDriveAnim = drive.gameObject.AddComponent<Animator>();
        drive.powerLed = s.Add<Light>("FloppyDrivePowerLed", drive.gameObject);
        drive.driveLed = s.Add<Light>("FloppyDriveLed", drive.gameObject);
        drive.drive1Led = s.Add<Light>("FloppyDrive1Led", drive.gameObject);
        // Five highlighter fields on the drive, each given its own mesh named from the field; for
        // example, "driveLedHighlighter" gives "FloppyDrive_driveLedHighlighter" under
        // FloppyDrive.
        foreach (string field in new[] { "meshHighlighterTopLogo", "meshHighlighterTop", "meshHighlighterBottom", "powerLedHighlighter", "driveLedHighlighter" })
        {
            CameraParts.LightUp(s, drive, field, "FloppyDrive_" + field);
        }

        var floppy = s.Add<NewFloppyController>("NewFloppy");
        floppy.newFloppyAnimatorController = floppy.gameObject.AddComponent<Animator>();
        floppy.floppyDisk = s.Obj("NewFloppyDisk", floppy.gameObject);
        floppy.floppyLabelTextField = s.Add<TextMeshPro>("NewFloppyLabel", floppy.floppyDisk);
        floppy.doorLeverController = lever;
        floppy.spotLight1 = s.Add<Light>("FloppySpotLight1", floppy.gameObject);
        floppy.spotLight2 = s.Add<Light>("FloppySpotLight2", floppy.gameObject);
        floppy.spotLight3 = s.Add<Light>("FloppySpotLight3", floppy.gameObject);
        CameraParts.LightUp(s, floppy, "meshHighlighter", floppy.name + "_meshHighlighter");

        var selection = s.Add<FloppySelectionController>("FloppySelection");
        selection.floppySelectionAnim = selection.gameObject.AddComponent<Animator>();
        selection.gameObject.AddComponent<BoxCollider>();
        selection.gameController = m.gameController;
        var first = s.Add<FirstFloppyController>("FirstFloppy", selection.gameObject);
        first.floppySelectionController = selection;
        first.gameController = m.gameController;
        // FirstFloppy's MediaFile list starts empty, not null.
        first.floppies = new List<MediaFile>();
        selection.firstFloppyController = first;
        // Four carousel slots, Floppy_0 to Floppy_3, each with slotIndex equal to its number and
        // its own label. All four point back to the same FirstFloppy, which holds the list.
        for (int i = 0; i < 4; i++)
        {
            var slot = s.Add<FloppyController>("Floppy_" + i, selection.gameObject);
            slot.gameObject.AddComponent<MeshRenderer>();
            slot.slotIndex = i;
            slot.firstFloppyController = first;
            slot.labelText = s.Add<TextMeshPro>("Floppy_" + i + "_Label", slot.gameObject);
        }
        var next = s.Add<NextFloppyController>("NextFloppy");
        // Next and previous share the selection's one Animator: PrevFloppyController receives it
        // in floppySelectionBrowseAnim, the same object NextFloppy gets in floppySelectionAnim.
        next.floppySelectionAnim = selection.floppySelectionAnim;
        next.gameController = m.gameController;
        next.floppySelectionController = selection;
        next.firstFloppyController = first;
        var prev = s.Add<PrevFloppyController>("PrevFloppy");
        prev.floppySelectionBrowseAnim = selection.floppySelectionAnim;
        prev.gameController = m.gameController;
        prev.floppySelectionController = selection;
        prev.firstFloppyController = first;

        // Active and attached floppy refer to each other, so both are made before either is wired.
        // FirstFloppy's link to the active one is set last, once ActiveFloppy exists.
        var active = s.Add<ActiveFloppyController>("ActiveFloppy");
        var attached = s.Add<AttachedFloppyController>("AttachedFloppy");
        active.labelText = s.Add<TextMeshPro>("ActiveFloppyLabel", active.gameObject);
        active.firstFloppyController = first;
        active.attachedFloppyController = attached;
        active.activeFloppyAnim = active.gameObject.AddComponent<Animator>();
        active.gameController = m.gameController;
        attached.labelText = s.Add<TextMeshPro>("AttachedFloppyLabel", attached.gameObject);
        attached.activeFloppyController = active;
        attached.attachedFloppyAnim = attached.gameObject.AddComponent<Animator>();
        attached.gameController = m.gameController;
        attached.doorLeverController = lever;
        first.activeFloppyController = active;
    }

    // The cassette and the machine's deck: the C64's own deck with its counter, the VIC-20's C2N, the PET's C2N.
    static void AddCassette(Machine m)
    {
        var s = m.s;
        var cassette = s.Add<CassetteTapeController>("Cassette");
        cassette.cassetteAnimatorController = cassette.gameObject.AddComponent<Animator>();
        cassette.tapeElements = s.Obj("CassetteTape", cassette.gameObject);
        cassette.tapeLabelTextField = s.Add<TextMeshPro>("CassetteLabel", cassette.tapeElements);
        cassette.spotLight1 = s.Add<Light>("CassetteSpotLight1", cassette.gameObject);
        cassette.spotLight2 = s.Add<Light>("CassetteSpotLight2", cassette.gameObject);
        cassette.spotLight3 = s.Add<Light>("CassetteSpotLight3", cassette.gameObject);
        CameraParts.LightUp(s, cassette, "meshHighlighter", cassette.name + "_meshHighlighter");

        // Only "C64" gets the full deck with counter; "VIC20" gets a C2N, and any other name,
        // "PET" included, gets the PET's C2N.
        if (m.name == "C64")
        {
            var tape = s.Add<TapeController>("TapeDrive");
            tape.tapeDriveAnim = tape.gameObject.AddComponent<Animator>();
            tape.gameObject.AddComponent<BoxCollider>();
            CameraParts.LightUp(s, tape, "meshHighlighter", tape.name + "_meshHighlighter");
            // The deck component sits on the tape drive's object, but its animator is on a child,
            // DeckAnimator, not on the drive.
            s.Add<DeckController>("Deck", tape.gameObject).deckAnim = s.Add<Animator>("DeckAnimator", tape.gameObject);
            // Each key is a child of the drive with its own Animator in tapeButtonAnim and its own
            // highlighter, made by MediaDeckKey.
            tape.playButtonController = MediaDeckKey<PlayButtonController>(s, "PlayButton", tape.gameObject);
            tape.recButtonController = MediaDeckKey<RecButtonController>(s, "RecButton", tape.gameObject);
            tape.rewButtonController = MediaDeckKey<RewButtonController>(s, "RewButton", tape.gameObject);
            tape.ffwdButtonController = MediaDeckKey<FfwdButtonController>(s, "FfwdButton", tape.gameObject);
            tape.ejectButtonController = MediaDeckKey<EjectButtonController>(s, "EjectButton", tape.gameObject);
            MediaDeckKey<StopButtonController>(s, "StopButton", tape.gameObject);

            // The counter has three digit wheels: ones knows tens, tens knows ones and hundreds,
            // and hundreds knows ones. The reset button and the shared TapeDrivePlayController are
            // given only the ones wheel.
            var counter1 = s.Add<Counter_1_Controller>("Counter_1", tape.gameObject);
            var counter10 = s.Add<Counter_10_Controller>("Counter_10", tape.gameObject);
            var counter100 = s.Add<Counter_100_Controller>("Counter_100", tape.gameObject);
            counter1.gameObject.AddComponent<Animator>();
            counter10.gameObject.AddComponent<Animator>();
            counter100.gameObject.AddComponent<Animator>();
            counter1.counter_10_Controller = counter10;
            counter10.counter_1_Controller = counter1;
            counter10.counter_100_Controller = counter100;
            counter100.counter_1_Controller = counter1;
            var reset = s.Add<ResetButtonController>("CounterResetButton", tape.gameObject);
            reset.resetButtonAnim = reset.gameObject.AddComponent<Animator>();
            reset.counter_1_Controller = counter1;
            CameraParts.LightUp(s, reset, "meshHighlighter", reset.name + "_meshHighlighter");
            m.Shared<TapeDrivePlayController>("TapeDrivePlayController").counter_1_Controller = counter1;
            // Only the C64 branch sets a tape controller on the GameController; the C2N branches
            // set none.
            m.gameController.tapeController = tape;
        }
        else if (m.name == "VIC20")
        {
            // The C2N decks have no counter, and stop and eject are a single key. Their keys are
            // built but not stored on the drive.
            var tape = s.Add<C2NTapeController>("C2NTapeDrive");
            tape.tapeDriveAnim = tape.gameObject.AddComponent<Animator>();
            s.Add<C2NDeckController>("C2NDeck", tape.gameObject).deckAnim = s.Add<Animator>("C2NDeckAnimator", tape.gameObject);
            MediaDeckKey<C2NPlayButtonController>(s, "C2NPlayButton", tape.gameObject);
            MediaDeckKey<C2NRecButtonController>(s, "C2NRecButton", tape.gameObject);
            MediaDeckKey<C2NRewButtonController>(s, "C2NRewButton", tape.gameObject);
            MediaDeckKey<C2NFfwdButtonController>(s, "C2NFfwdButton", tape.gameObject);
            MediaDeckKey<C2NStopEjectButtonController>(s, "C2NStopEjectButton", tape.gameObject);
        }
        else
        {
            var tape = s.Add<C2NPetTapeController>("C2NPetTapeDrive");
            tape.tapeDriveAnim = tape.gameObject.AddComponent<Animator>();
            s.Add<C2NPetDeckController>("C2NPetDeck", tape.gameObject).deckAnim = s.Add<Animator>("C2NPetDeckAnimator", tape.gameObject);
            MediaDeckKey<C2NPetPlayButtonController>(s, "C2NPetPlayButton", tape.gameObject);
            MediaDeckKey<C2NPetRecButtonController>(s, "C2NPetRecButton", tape.gameObject);
            MediaDeckKey<C2NPetRewButtonController>(s, "C2NPetRewButton", tape.gameObject);
            MediaDeckKey<C2NPetFfwdButtonController>(s, "C2NPetFfwdButton", tape.gameObject);
            MediaDeckKey<C2NPetStopEjectButtonController>(s, "C2NPetStopEjectButton", tape.gameObject);
        }
    }

    // A button that opens the library folder in the system's file manager.
    static void MediaFolderButton(SceneBuilder s, string name, GameObject parent, Properties.SettingsPropName folder)
    {
        // The button is a child of its browser's panel; the settings key is its only reference.
        s.Add<FileExplorer>(name, parent).propName = folder;
    }

    // A key of a cassette deck, with its animator and highlighter (the same inspector fields in every deck family).
    static T MediaDeckKey<T>(SceneBuilder s, string name, GameObject deck) where T : MonoBehaviour
    {
        var button = s.Add<T>(name, deck);
        // GetField here uses the default binding flags, so tapeButtonAnim must be a public field
        // of every type passed as T.
        button.GetType().GetField("tapeButtonAnim").SetValue(button, button.gameObject.AddComponent<Animator>());
        // The highlighter is named from the key's object; for example, "RecButton" gives
        // "RecButton_meshHighlighter" under the key.
        CameraParts.LightUp(s, button, "meshHighlighter", button.name + "_meshHighlighter");
        // The key is returned so the C64 branch can store it on TapeController; the C2N callers
        // ignore it.
        return button;
    }
}
