/*
 * Each test gets fresh desktop folders from Ui.Reset, opens MiniSO, and double-clicks two desktop
 * icons to open one Esplora and one RisorsePenDrive. The tests then drive both windows through the
 * reflection helpers in Ui: they raise control events, click named fields, and answer modal boxes
 * through Ui.Dialogs. Most tests loop over Both(), which first moves the pen window into Chiavetta
 * so that each window edits its own folder. Entries reads that folder straight from disk, so the
 * tests can compare what the window did with what it shows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolviTra;
using Xunit;

// Esplora and RisorsePenDrive, opened from the desktop as a person does: Esplora on the desktop
// folder Cartella, the pen-drive window typed to the desktop folder Chiavetta. Both folders hold
// a folder Sub, a five-byte a.txt and a 10x10 pic.png.
public class ExplorerTests
{
    /// <summary>
    /// xUnit builds a new instance for every fact, so the constructor runs before each test and
    /// these fields hold only that test's windows.
    /// </summary>
    MiniSO miniso;
    desktop scrivania;
    Esplora esplora;
    RisorsePenDrive pen;

    public ExplorerTests()
    {
        // Disposes forms left by the previous test and recreates an empty Desktop, so every test
        // starts from the same files.
        Ui.Reset();
        foreach (string folder in new[] { "Cartella", "Chiavetta" })
        {
            // CreateDirectory also creates Desktop/<folder>, which the two writes below need to
            // exist first.
            Directory.CreateDirectory(Ui.PathOf("Desktop", folder, "Sub"));
            File.WriteAllText(Ui.PathOf("Desktop", folder, "a.txt"), "12345");
            new Bitmap(10, 10).Save(Ui.PathOf("Desktop", folder, "pic.png"));
        }
        miniso = new MiniSO();
        // DoEvents lets MiniSO finish showing, so its desktop MDI child exists before Single looks
        // for it.
        miniso.Show();
        Application.DoEvents();
        scrivania = miniso.MdiChildren.OfType<desktop>().Single();
        // Opening both windows here means Single below fails if an activation opened nothing or
        // opened two windows.
        Activate(scrivania.lvdesktop, "Cartella");
        Activate(scrivania.lvdesktop, "My Pen-Drive");
        esplora = miniso.MdiChildren.OfType<Esplora>().Single();
        pen = miniso.MdiChildren.OfType<RisorsePenDrive>().Single();
    }

    /// <summary>
    /// Selects the item first because the activate handlers act on the focused or selected item,
    /// the way a double-click would.
    /// </summary>
    static void Activate(ListView list, string text)
    {
        Ui.Select(list, text);
        Ui.Raise(list, "OnItemActivate", EventArgs.Empty);
        Application.DoEvents();
    }

    static ListView List(Form window)
    {
        return Ui.Get<ListView>(window, "lvesplora");
    }

    static ToolStripTextBox Address(Form window)
    {
        return Ui.Get<ToolStripTextBox>(window, "txtpercorso");
    }

    /// <summary>
    /// LinkLabel has no PerformClick, so its handler is reached by raising OnLinkClicked with its
    /// first link. Any other control is cast to Button.
    /// </summary>
    static void Click(Form window, string item)
    {
        object control = Ui.Get<object>(window, item);
        if (control is ToolStripItem)
        {
            ((ToolStripItem)control).PerformClick();
        }
        else if (control is LinkLabel)
        {
            Ui.Raise(control, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(((LinkLabel)control).Links[0]));
        }
        else
        {
            ((Button)control).PerformClick();
        }
        Application.DoEvents();
    }

    // Types a path into the window's address bar and presses Vai.
    static void Go(Form window, string path)
    {
        Address(window).Text = path;
        Click(window, "btnvai");
    }

    // The two windows, each showing its own folder.
    Form[] Both()
    {
        // The pen window starts on the drive list, while Esplora already shows Cartella, so only
        // the pen window needs to navigate.
        Go(pen, Ui.PathOf("Desktop", "Chiavetta"));
        return new Form[] { esplora, pen };
    }

    static string FolderOf(Form window)
    {
        return Ui.PathOf("Desktop", window is Esplora ? "Cartella" : "Chiavetta");
    }

    static string[] Entries(Form window)
    {
        // Ordinal order puts capitals first: "Sub" (S is 83) comes before "a.txt" (a is 97), which
        // fixes the order of the expected arrays.
        return Directory.GetFileSystemEntries(FolderOf(window)).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
    }

    [Fact]
    public void Esplora_goes_into_folders_up_and_to_a_typed_path()
    {
        // b.txt is written after Cartella was listed, so it can only show up once the window
        // reloads Sub.
        File.WriteAllText(Ui.PathOf("Desktop", "Cartella", "Sub", "b.txt"), "");
        Assert.Equal(new[] { "Sub", "a.txt", "pic.png" }, Ui.Texts(List(esplora)).OrderBy(t => t, StringComparer.Ordinal));
        Activate(List(esplora), "Sub");
        Assert.Equal(new[] { "b.txt" }, Ui.Texts(List(esplora)));
        // Going up from Sub must return to Cartella, which is why pic.png is listed again.
        Click(esplora, "ribbonRoundButton1");
        Assert.Contains("pic.png", Ui.Texts(List(esplora)));
        Address(esplora).Text = Ui.PathOf("Desktop", "Cartella", "Sub");
        // A carriage-return key press in the address bar must navigate just as the Vai button
        // does.
        Ui.Raise(Address(esplora), "OnKeyPress", new KeyPressEventArgs('\r'));
        Assert.Equal(new[] { "b.txt" }, Ui.Texts(List(esplora)));
        // A path that does not exist must show exactly one message naming it and leave the list
        // empty.
        var shown = Ui.Dialogs(() => Go(esplora, Ui.PathOf("Desktop", "Nowhere")));
        Assert.Contains("Nowhere", Assert.Single(shown));
        Assert.Empty(List(esplora).Items);
    }

    [Fact]
    public void The_pen_drive_window_lists_drives_opens_one_and_goes_back_to_the_list()
    {
        // The expected items are the drive names of these four types, in GetDrives order, which
        // the list must match exactly.
        string[] expected = DriveInfo.GetDrives()
            .Where(d => new[] { DriveType.CDRom, DriveType.Fixed, DriveType.Network, DriveType.Removable }.Contains(d.DriveType))
            .Select(d => d.Name).ToArray();
        Assert.NotEmpty(expected);
        Assert.Equal(expected, Ui.Texts(List(pen)));
        Assert.Equal(6, List(pen).Items[0].ImageIndex);
        // Selecting a drive fills the size labels with occupied and free space rather than dates.
        Ui.Select(List(pen), "/");
        Assert.StartsWith("Occuped space: ", Ui.Get<Label>(pen, "lbldimensione").Text);
        Assert.StartsWith("Free space: ", Ui.Get<Label>(pen, "lblcreazionelibero").Text);

        Activate(List(pen), "/");
        Assert.Equal("/", Address(pen).Text);
        Assert.Contains("tmp", Ui.Texts(List(pen)));
        // A uniquely named folder is created in the temp path before tmp is opened, so the listing
        // must contain it.
        string temp = Path.GetFileName(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "pen-" + Guid.NewGuid())).FullName);
        Activate(List(pen), "tmp");
        Assert.Contains(temp, Ui.Texts(List(pen)));
        // Up from /tmp lands on "/", and up again from a drive root returns to the drive list.
        Click(pen, "btnsuperiore");
        Assert.Equal("/", Address(pen).Text);
        Click(pen, "btnsuperiore");
        Assert.Equal(expected, Ui.Texts(List(pen)));
        Directory.Delete(Path.Combine(Path.GetTempPath(), temp));

        // Home returns to the drive list from any folder, not only from a drive root.
        Go(pen, Ui.PathOf("Desktop", "Chiavetta"));
        Click(pen, "btnhome");
        Assert.Equal(expected, Ui.Texts(List(pen)));
    }

    [Fact]
    public void Selecting_shows_sizes_dates_and_a_preview_in_both_windows()
    {
        foreach (Form window in Both())
        {
            Ui.Select(List(window), "a.txt");
            // a.txt holds the five characters "12345", so it reports 5 bytes.
            Assert.Equal("Occuped space: 5Byte", Ui.Get<Label>(window, "lbldimensione").Text);
            Assert.StartsWith("Created: ", Ui.Get<Label>(window, "lblcreazionelibero").Text);
            // A text file gets a 16x16 preview image, while pic.png below shows its own 10x10
            // image.
            Assert.Equal(new Size(16, 16), Ui.Get<PictureBox>(window, "pbanteprima").Image.Size);
            Ui.Select(List(window), "pic.png");
            Image preview = Ui.Get<PictureBox>(window, "pbanteprima").Image;
            Assert.Equal(new Size(10, 10), preview.Size);
            Ui.Select(List(window), "Sub");
            // The last preview is disposed, so a disposed image has no size to read.
            Assert.Throws<ArgumentException>(() => preview.Size);
            // For a folder, this label shows its modification time.
            Assert.StartsWith("Modified:", Ui.Get<Label>(window, "lblmodificaoccupato").Text);
            Assert.StartsWith("Created: ", Ui.Get<Label>(window, "lblcreazionelibero").Text);
        }
    }

    [Fact]
    public void New_makes_a_numbered_text_file_bitmap_and_folder_that_skip_a_name_taken_in_both_windows()
    {
        foreach (Form window in Both())
        {
            // Two .txt files, so the number 2 is the one to skip.
            File.WriteAllText(Path.Combine(FolderOf(window), "Txt file 2.txt"), "keep");
            // Each menu item makes one new entry: a text file, a bitmap, and a folder.
            Click(window, "fileDiTestoToolStripMenuItem");
            Click(window, "immagineBitmapToolStripMenuItem");
            Click(window, "cartellaToolStripMenuItem");
            // The new text file must be numbered 3, and the file already at number 2 must keep its
            // content.
            Assert.Contains("Txt file 3.txt", Ui.Texts(List(window)));
            Assert.Equal("keep", File.ReadAllText(Path.Combine(FolderOf(window), "Txt file 2.txt")));
            // The new files are closed: Mono refuses a second handle that shares nothing.
            foreach (string name in new[] { "Txt file 3.txt", window is Esplora ? "Bitmap Image 0.bmp" : "Bitmap image0.bmp" })
            {
                // Opening with FileShare.None fails while the window still holds a handle on the
                // new file.
                File.Open(Path.Combine(FolderOf(window), name), FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
            }
        }
        // The two windows name a new bitmap and folder differently: Esplora uses "Bitmap Image
        // 0.bmp" and "Nuova cartella1", the pen window "Bitmap image0.bmp" and "New folder1".
        Assert.Equal(new[] { "Bitmap Image 0.bmp", "Nuova cartella1", "Sub", "Txt file 2.txt", "Txt file 3.txt", "a.txt", "pic.png" }, Entries(esplora));
        Assert.Equal(new[] { "Bitmap image0.bmp", "New folder1", "Sub", "Txt file 2.txt", "Txt file 3.txt", "a.txt", "pic.png" }, Entries(pen));
    }

    [Fact]
    public void Delete_removes_a_file_and_a_folder_and_says_Access_denied_when_it_fails_in_both_windows()
    {
        foreach (Form window in Both())
        {
            // The delete link has a different field name in each window. Esplora deletes the file
            // through its menu, the pen window through the link.
            string link = window is Esplora ? "lldel" : "llelimina";
            Ui.Select(List(window), "a.txt");
            Ui.Dialogs(() => Click(window, window is Esplora ? "eliminaToolStripMenuItem" : link), "Yes");
            Ui.Select(List(window), "Sub");
            Ui.Dialogs(() => Click(window, link), "Yes");
            // Both the disk and the list must be down to pic.png, so the window refreshed after
            // deleting.
            Assert.Equal(new[] { "pic.png" }, Entries(window));
            Assert.Equal(new[] { "pic.png" }, Ui.Texts(List(window)));
            foreach (string delete in new[] { link, "eliminaToolStripMenuItem" })
            {
                // Gone is listed after a refresh, then removed from disk behind the window, so
                // deleting it from the window must fail through both the link and the menu.
                Directory.CreateDirectory(Path.Combine(FolderOf(window), "Gone"));
                Click(window, "aggiornaToolStripMenuItem");
                Ui.Select(List(window), "Gone");
                Directory.Delete(Path.Combine(FolderOf(window), "Gone"));
                var shown = Ui.Dialogs(() => Click(window, delete), "Yes");
                // Splitting at most once drops the "caption: " prefix and leaves the message text
                // whole.
                Assert.Equal("Access denied!", shown.Last().Split(new[] { ": " }, 2, StringSplitOptions.None)[1]);
            }
        }
    }

    [Fact]
    public void A_label_edit_renames_a_file_and_a_folder_in_both_windows()
    {
        foreach (Form window in Both())
        {
            Ui.Select(List(window), "a.txt");
            int index = List(window).FocusedItem.Index;
            // The rename is driven through the label-edit events, and the second event carries the
            // new name c.txt.
            Ui.Raise(List(window), "OnBeforeLabelEdit", new LabelEditEventArgs(index));
            Ui.Raise(List(window), "OnAfterLabelEdit", new LabelEditEventArgs(index, "c.txt"));
            Assert.Equal(new[] { "Sub", "c.txt", "pic.png" }, Entries(window));
            // Once the edit ends, the menu's Delete shortcut must be set to Keys.Delete.
            Assert.Equal(Keys.Delete, Ui.Get<ToolStripMenuItem>(window, "eliminaToolStripMenuItem").ShortcutKeys);
            Ui.Select(List(window), "Sub");
            index = List(window).FocusedItem.Index;
            // A folder rename raised without a before-edit event must still rename on disk and
            // show no message.
            var shown = Ui.Dialogs(() => Ui.Raise(List(window), "OnAfterLabelEdit", new LabelEditEventArgs(index, "Sub2")));
            Assert.Empty(shown);
            Assert.Equal(new[] { "Sub2", "c.txt", "pic.png" }, Entries(window));
        }
    }

    [Fact]
    public void Dropped_files_are_copied_in_and_a_name_that_exists_shows_a_message_in_both_windows()
    {
        // A uniquely named source folder keeps dropped files apart from the desktop folders.
        string source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "drop-" + Guid.NewGuid())).FullName;
        foreach (string name in new[] { "d.txt", "e.txt", "a.txt" })
        {
            File.WriteAllText(Path.Combine(source, name), "dropped");
        }
        foreach (Form window in Both())
        {
            Ui.Raise(List(window), "OnDragDrop", Ui.Drop(Path.Combine(source, "d.txt"), Path.Combine(source, "e.txt")));
            Assert.Contains("e.txt", Ui.Texts(List(window)));
            // Dropping a.txt, whose name already exists, must show exactly one message and leave
            // the original "12345" content in place.
            Assert.Single(Ui.Dialogs(() => Ui.Raise(List(window), "OnDragDrop", Ui.Drop(Path.Combine(source, "a.txt")))));
            Assert.Equal(new[] { "Sub", "a.txt", "d.txt", "e.txt", "pic.png" }, Entries(window));
            Assert.Equal("12345", File.ReadAllText(Path.Combine(FolderOf(window), "a.txt")));
        }
        Directory.Delete(source, true);
    }

    [Fact]
    public void Opening_starts_a_shortcut_target_or_the_file_itself_in_both_windows()
    {
        foreach (Form window in Both())
        {
            // The prefix differs per window, so each Ran check counts only runs from this window's
            // pass.
            string name = window is Esplora ? "esplora" : "pen";
            Shortcuts.Write(Path.Combine(FolderOf(window), "Script.lnk"), Shortcuts.Script(name + "-activate"));
            Shortcuts.Write(Path.Combine(FolderOf(window), "Link.lnk"), Shortcuts.Script(name + "-link"));
            File.Copy(Shortcuts.Script(name + "-file"), Path.Combine(FolderOf(window), "run.sh"));
            // Refresh so the three files written after listing appear in the window.
            Click(window, "aggiornaToolStripMenuItem");
            // Three ways of opening are checked: activating a shortcut, the open link on a
            // selected shortcut, and activating a plain file.
            Activate(List(window), "Script.lnk");
            Ui.Select(List(window), "Link.lnk");
            Click(window, window is Esplora ? "linkLabel1" : "llapri");
            Activate(List(window), "run.sh");
            Assert.True(Shortcuts.Ran(name + "-activate"));
            Assert.True(Shortcuts.Ran(name + "-link"));
            Assert.True(Shortcuts.Ran(name + "-file"));
        }
    }

    [Fact]
    public void The_pen_drive_Properties_button_opens_the_desktop_properties()
    {
        Click(pen, "btnproprieta");
        // The Properties button must add exactly one prop_desk MDI child.
        Assert.Single(miniso.MdiChildren.OfType<prop_desk>());
    }
}
