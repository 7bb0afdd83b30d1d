/*
 * xUnit tests that drive the SolviTra desktop, an MDI child of MiniSO, through its list view, its
 * menu and the windows it opens. A Shortcuts helper writes Shell Link files and scripts whose runs
 * can be detected. Start resets the working folder, optionally writes System\back.txt, fills
 * Desktop and Accessori, then opens MiniSO and takes its single desktop child. Menu commands go
 * through Click, and list actions go through Ui.Select and raised protected event methods. Results
 * are checked on disk, in the list's item texts and among MiniSO's MDI children.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SolviTra;
using Xunit;

public class DesktopTests
{
    MiniSO miniso;
    desktop scrivania;

    // Starts SolviTra as its Program does, on a Desktop\ with a folder and two files, and an
    // Accessori\ with a shortcut and a file that is not one.
    desktop Start(params string[] back)
    {
        Ui.Reset();
        // back.txt is written only when lines are given. The listing test passes "false" and a
        // colour as an ARGB integer, the same two lines the properties test reads back after
        // applying a colour.
        if (back.Length > 0)
        {
            Directory.CreateDirectory(Ui.PathOf("System"));
            File.WriteAllLines(Ui.PathOf("System", "back.txt"), back);
        }
        Directory.CreateDirectory(Ui.PathOf("Desktop", "Cartella"));
        File.WriteAllText(Ui.PathOf("Desktop", "a.txt"), "a");
        File.WriteAllText(Ui.PathOf("Desktop", "b.txt"), "b");
        // Calc.lnk points at the script named calc. readme.txt is not a shortcut and is expected
        // to be left out of the list.
        Shortcuts.Write(Ui.PathOf("Accessori", "Calc.lnk"), Shortcuts.Script("calc"));
        File.WriteAllText(Ui.PathOf("Accessori", "readme.txt"), "not a shortcut");
        miniso = new MiniSO();
        miniso.Show();
        Application.DoEvents();
        // DoEvents lets MiniSO open its children first. Single then requires exactly one desktop
        // window.
        scrivania = miniso.MdiChildren.OfType<desktop>().Single();
        return scrivania;
    }

    // Raises the menu's ItemClicked, then the item's Click, in the order a mouse click does;
    // Mono's PerformClick raises only Click.
    void Click(string menuItem)
    {
        ToolStripMenuItem item = Ui.Get<ToolStripMenuItem>(scrivania, menuItem);
        Ui.Raise(item.Owner, "OnItemClicked", new ToolStripItemClickedEventArgs(item));
        item.PerformClick();
        // DoEvents lets any window the command opens appear before the test looks for it.
        Application.DoEvents();
    }

    string[] DesktopFiles()
    {
        // GetFileSystemEntries includes folders. The ordinal sort puts names with capitals first,
        // so Cartella precedes a.txt.
        return Directory.GetFileSystemEntries(Ui.PathOf("Desktop")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
    }

    [Fact]
    public void Lists_the_fixed_items_the_Desktop_folder_and_the_Accessori_shortcuts_with_icons()
    {
        Start("false", Color.Black.ToArgb().ToString());
        Assert.Equal(new[] { "My Pen-Drive", "Run", "Cartella", "Calc.lnk" }, Ui.Texts(scrivania.lvdesktop).Take(4));
        Assert.Equal(new[] { "a.txt", "b.txt" }, Ui.Texts(scrivania.lvdesktop).Skip(4).OrderBy(t => t));
        ListViewItem[] items = scrivania.lvdesktop.Items.Cast<ListViewItem>().ToArray();
        // The pen drive, Run and the folder are expected to use images 5, 2 and 0. The shortcut
        // and the files come after and use images from index 6 on.
        Assert.Equal(new[] { 5, 2, 0 }, items.Take(3).Select(i => i.ImageIndex));
        Assert.All(items.Skip(3), i => Assert.True(i.ImageIndex >= 6));
        // ARGB values are compared because Color equality also compares whether a colour is named,
        // so Color.Black would not equal the same colour read back as a number.
        Assert.Equal(Color.Black.ToArgb(), scrivania.lvdesktop.BackColor.ToArgb());
    }

    [Fact]
    public void New_makes_a_numbered_text_file_bitmap_and_folder_and_skips_a_name_taken()
    {
        Start();
        // Three .txt files, so the number 3 is the one to skip.
        File.WriteAllText(Ui.PathOf("Desktop", "Txt file 3.txt"), "keep");
        Click("fileDiTestoToolStripMenuItem");
        Click("immagineBitmapToolStripMenuItem");
        Click("cartellaToolStripMenuItem");
        // Each kind is expected to be numbered by how many of that kind exist. No .bmp gives
        // Bitmap image 0. The one folder gives New folder1. The three .txt files give 3, which is
        // taken, so the file becomes Txt file 4.
        Assert.Equal(new[] { "Bitmap image 0.bmp", "Cartella", "New folder1", "Txt file 3.txt", "Txt file 4.txt", "a.txt", "b.txt" }, DesktopFiles());
        Assert.Equal("keep", File.ReadAllText(Ui.PathOf("Desktop", "Txt file 3.txt")));
        Assert.Contains("Txt file 4.txt", Ui.Texts(scrivania.lvdesktop));
    }

    [Fact]
    public void Delete_asks_then_removes_the_selected_file_folder_or_several_items()
    {
        Start();
        // Mono focuses the first item at start; after a refresh no item is focused or selected.
        Click("aggiornaToolStripMenuItem");
        // With nothing selected, only the error is shown and the Desktop keeps all three entries.
        Assert.Equal(new[] { "Error: Nessun elemento selezionato.. Impossibile eseguire l'eliminazione." }, Ui.Dialogs(() => Click("eliminaToolStripMenuItem"), "OK"));
        Assert.Equal(new[] { "Cartella", "a.txt", "b.txt" }, DesktopFiles());
        Ui.Select(scrivania.lvdesktop, "a.txt");
        // A single file gets the caption Deleting file..., and answering No keeps it.
        Assert.Equal(new[] { "Deleting file...: Do you want delete this file?" }, Ui.Dialogs(() => Click("eliminaToolStripMenuItem"), "No"));
        Assert.Contains("a.txt", DesktopFiles());
        Ui.Select(scrivania.lvdesktop, "Cartella");
        Ui.Dialogs(() => Click("eliminaToolStripMenuItem"), "Yes");
        Ui.Select(scrivania.lvdesktop, "a.txt", "b.txt");
        // Several items get a plural caption, of which only the start is checked.
        Assert.StartsWith("Deleting files...: ", Ui.Dialogs(() => Click("eliminaToolStripMenuItem"), "Yes").Single());
        // The folder and both files are gone, so the Desktop folder is empty.
        Assert.Empty(DesktopFiles());
        Assert.DoesNotContain("a.txt", Ui.Texts(scrivania.lvdesktop));
    }

    [Fact]
    public void A_label_edit_renames_the_file_or_the_folder()
    {
        Start();
        Ui.Select(scrivania.lvdesktop, "a.txt");
        int index = scrivania.lvdesktop.FocusedItem.Index;
        // BeforeLabelEdit comes first, as when an edit starts. The index of the focused item ties
        // both events to a.txt.
        Ui.Raise(scrivania.lvdesktop, "OnBeforeLabelEdit", new LabelEditEventArgs(index));
        Ui.Raise(scrivania.lvdesktop, "OnAfterLabelEdit", new LabelEditEventArgs(index, "c.txt"));
        Assert.Equal(new[] { "Cartella", "b.txt", "c.txt" }, DesktopFiles());
        // The Delete key is expected as the delete command's shortcut.
        Assert.Equal(Keys.Delete, Ui.Get<ToolStripMenuItem>(scrivania, "eliminaToolStripMenuItem").ShortcutKeys);
        Ui.Select(scrivania.lvdesktop, "Cartella");
        index = scrivania.lvdesktop.FocusedItem.Index;
        // Renaming a folder is expected to show no dialog.
        var shown = Ui.Dialogs(() => Ui.Raise(scrivania.lvdesktop, "OnAfterLabelEdit", new LabelEditEventArgs(index, "Nuova")));
        Assert.Empty(shown);
        Assert.Equal(new[] { "Nuova", "b.txt", "c.txt" }, DesktopFiles());
    }

    [Fact]
    public void Dropped_files_are_copied_in_and_a_name_that_exists_stops_the_rest()
    {
        Start();
        // A fresh temp folder named with a Guid keeps the dropped files apart from other runs.
        string source = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "drop-" + Guid.NewGuid())).FullName;
        foreach (string name in new[] { "c.txt", "d.txt", "a.txt", "e.txt" })
        {
            File.WriteAllText(Path.Combine(source, name), "dropped " + name);
        }
        // Drop order c, d, a, e. c and d are copied, a.txt already exists so one dialog is shown
        // and the rest stops, and e.txt is never copied.
        var shown = Ui.Dialogs(() => Ui.Raise(scrivania.lvdesktop, "OnDragDrop", Ui.Drop(new[] { "c.txt", "d.txt", "a.txt", "e.txt" }.Select(n => Path.Combine(source, n)).ToArray())));
        Assert.Single(shown);
        Assert.Equal(new[] { "Cartella", "a.txt", "b.txt", "c.txt", "d.txt" }, DesktopFiles());
        // The existing a.txt keeps its content, "a", and is not overwritten by the dropped copy.
        Assert.Equal("a", File.ReadAllText(Ui.PathOf("Desktop", "a.txt")));
        Directory.Delete(source, true);
    }

    [Fact]
    public void Refresh_lists_what_changed_on_disk_with_no_new_icon_for_what_it_had()
    {
        Start();
        ImageList images = Ui.Get<ImageList>(scrivania, "largeImageList");
        int count = images.Images.Count;
        File.WriteAllText(Ui.PathOf("Desktop", "new.txt"), "");
        Click("aggiornaToolStripMenuItem");
        Assert.Contains("new.txt", Ui.Texts(scrivania.lvdesktop));
        // The image count must stay the same after refreshing, even with new.txt listed.
        Assert.Equal(count, images.Images.Count);
    }

    void Activate(string text)
    {
        Ui.Select(scrivania.lvdesktop, text);
        // The item is selected first, because activation acts on the selection. DoEvents lets the
        // window it opens appear.
        Ui.Raise(scrivania.lvdesktop, "OnItemActivate", EventArgs.Empty);
        Application.DoEvents();
    }

    [Fact]
    public void Activating_opens_the_pen_drive_window_Run_and_a_folder_in_Esplora()
    {
        Start();
        Activate("My Pen-Drive");
        Activate("Run");
        Activate("Cartella");
        Assert.Single(miniso.MdiChildren.OfType<RisorsePenDrive>());
        Assert.Single(miniso.MdiChildren.OfType<Esegui>());
        Esplora esplora = miniso.MdiChildren.OfType<Esplora>().Single();
        // The Esplora window carries the folder's name in Tag.
        Assert.Equal("Cartella", esplora.Tag);
    }

    [Fact]
    public void Activating_a_shortcut_starts_its_target_and_another_file_starts_itself()
    {
        Start();
        Shortcuts.Write(Ui.PathOf("Desktop", "Script.lnk"), Shortcuts.Script("desktop-link"));
        File.Copy(Shortcuts.Script("desktop-file"), Ui.PathOf("Desktop", "run.sh"));
        // Refreshing lists the two entries just added to the Desktop folder.
        Click("aggiornaToolStripMenuItem");
        Activate("Script.lnk");
        Activate("Calc.lnk");
        Activate("run.sh");
        // Ran waits, because each script runs in its own process and may finish after activation
        // returns.
        Assert.True(Shortcuts.Ran("desktop-link"));
        Assert.True(Shortcuts.Ran("calc"));
        Assert.True(Shortcuts.Ran("desktop-file"));
    }

    [Fact]
    public void Run_starts_the_typed_path_or_shows_the_error_and_stays()
    {
        Start();
        Activate("Run");
        Esegui run = miniso.MdiChildren.OfType<Esegui>().Single();
        Ui.Get<TextBox>(run, "txtcomando").Text = Ui.PathOf("missing.sh");
        // A missing path shows one error box captioned Run, and the Run window stays open.
        Assert.StartsWith("Run: ", Ui.Dialogs(Ui.Get<Button>(run, "btnesegui").PerformClick).Single());
        Assert.False(run.IsDisposed);
        Ui.Get<TextBox>(run, "txtcomando").Text = Shortcuts.Script("run");
        Ui.Get<Button>(run, "btnesegui").PerformClick();
        Assert.True(Shortcuts.Ran("run"));
        // A path that starts is expected to close the Run window.
        Assert.True(run.IsDisposed);
    }

    [Fact]
    public void About_shows_the_product_name_and_version()
    {
        Start();
        Click("informazioniSuToolStripMenuItem");
        AboutBox about = miniso.MdiChildren.OfType<AboutBox>().Single();
        Assert.Equal("SolviTra", Ui.Get<Label>(about, "lblprodotto").Text);
        Assert.Equal("Version " + typeof(MiniSO).Assembly.GetName().Version, Ui.Get<Label>(about, "lblversione").Text);
    }

    [Fact]
    public void Task_manager_lists_the_processes_and_ends_the_selected_one()
    {
        Start();
        // sleep 60 stays alive long enough to be found by its process ID, which the list holds in
        // its second column.
        Process sleeper = Process.Start("sleep", "60");
        Click("taskManagerToolStripMenuItem");
        Task task = miniso.MdiChildren.OfType<Task>().Single();
        ListView processi = Ui.Get<ListView>(task, "lvprocessi");
        ListViewItem item = processi.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == sleeper.Id.ToString());
        Assert.Equal("End task", Ui.Get<Button>(task, "btntermina").Text);
        // Ending with no selection only shows an error.
        Assert.Equal(new[] { "Error: Nessun processo selezionato." }, Ui.Dialogs(Ui.Get<Button>(task, "btntermina").PerformClick));
        item.Selected = true;
        Ui.Get<Button>(task, "btntermina").PerformClick();
        Assert.DoesNotContain(sleeper.Id.ToString(), processi.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        // HasExited confirms the process was ended, not just removed from the list.
        Assert.True(sleeper.HasExited);
    }

    [Fact]
    public void Properties_set_the_background_colour_or_an_image_stretched_or_tiled()
    {
        Start();
        Click("proprietàToolStripMenuItem");
        prop_desk prop = miniso.MdiChildren.OfType<prop_desk>().Single();
        // The colour is set on the panel directly, with no colour dialog.
        Ui.Get<Panel>(prop, "pnlcolore").BackColor = Color.Red;
        Ui.Get<Button>(prop, "btnapplica").PerformClick();
        // A colour is stored as "false" followed by its ARGB integer.
        Assert.Equal(new[] { "false", Color.Red.ToArgb().ToString() }, File.ReadAllLines(Ui.PathOf("System", "back.txt")));
        Assert.Equal(Color.Red.ToArgb(), scrivania.lvdesktop.BackColor.ToArgb());

        string picture = Path.Combine(Path.GetTempPath(), "sfondo-" + Guid.NewGuid() + ".png");
        // A 10 by 10 bitmap makes the tiled image's natural size easy to tell from the list's
        // size.
        new Bitmap(10, 10).Save(picture);
        Ui.Get<RadioButton>(prop, "rbimmagine").Checked = true;
        Ui.Get<TextBox>(prop, "txtimmagine").Text = picture;
        Ui.Get<ComboBox>(prop, "cmbmodalita").Text = "Affiancata";
        Ui.Get<Button>(prop, "btnapplica").PerformClick();
        Assert.Equal(new[] { Path.GetFileName(picture), "Affiancata" }, File.ReadAllLines(Ui.PathOf("System", "back.txt")));
        // An image is stored by file name, with the picture copied into System beside back.txt.
        Assert.True(File.Exists(Ui.PathOf("System", Path.GetFileName(picture))));
        Assert.True(scrivania.lvdesktop.BackgroundImageTiled);
        // Affiancata tiles the image at its own size.
        Assert.Equal(new Size(10, 10), scrivania.lvdesktop.BackgroundImage.Size);

        Ui.Get<ComboBox>(prop, "cmbmodalita").Text = "Estesa";
        Ui.Get<Button>(prop, "btnapplica").PerformClick();
        // Estesa stretches the image to the list's size.
        Assert.Equal(scrivania.lvdesktop.Size, scrivania.lvdesktop.BackgroundImage.Size);
        File.Delete(picture);
    }
}

// Shell Link (.lnk) files that point at small scripts, and a check that a script ran.
static class Shortcuts
{
    /// <summary>
    /// One folder per run, named with a Guid and made once when the class is first used. It holds
    /// every script and marker file.
    /// </summary>
    static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lnk-" + Guid.NewGuid())).FullName;

    // An executable script that leaves a marker file named after it when it runs.
    public static string Script(string name)
    {
        string script = Path.Combine(Folder, name + ".sh");
        // The script touches name.ran in the same folder. Both paths are single-quoted so the
        // shell takes them whole.
        File.WriteAllText(script, "#!/bin/sh\ntouch '" + Path.Combine(Folder, name + ".ran") + "'\n");
        // WaitForExit makes sure the script is executable before anything can try to start it.
        Process.Start("chmod", "+x '" + script + "'").WaitForExit();
        return script;
    }

    public static bool Ran(string name)
    {
        // Polls up to 50 times, 100 ms apart, about five seconds, because the script runs in
        // another process.
        for (int i = 0; i < 50 && !File.Exists(Path.Combine(Folder, name + ".ran")); i++)
        {
            Thread.Sleep(100);
        }
        return File.Exists(Path.Combine(Folder, name + ".ran"));
    }

    // A Shell Link with only a LinkInfo whose local base path is the target.
    public static void Write(string lnk, string target)
    {
        using (BinaryWriter w = new BinaryWriter(File.Create(lnk)))
        {
            // The header size, 0x4C, is what the reader takes as the start of the next part.
            w.Write(0x4C);
            // The fixed class ID that the Shell Link header begins with.
            w.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
            // These link flags sit at 0x14, after the 4-byte size and the 16-byte ID. Only
            // HasLinkInfo is set, so no ID list comes before LinkInfo.
            w.Write(0x2);
            // Zeros pad from 0x18 to the end of the 0x4C-byte header.
            w.Write(new byte[0x4C - 0x18]);
            byte[] path = System.Text.Encoding.Default.GetBytes(target + "\0");
            int volume = 0x11;
            // LinkInfo's size is its 0x1C-byte header, the volume part, the path with its
            // terminator, and one more zero byte.
            w.Write(0x1C + volume + path.Length + 1);
            w.Write(0x1C);
            // The one LinkInfo flag says a local base path is present, which the stub reader
            // requires.
            w.Write(0x1);
            w.Write(0x1C);
            // The local base path starts right after the volume part.
            w.Write(0x1C + volume);
            w.Write(0);
            // The common path suffix offset points at the zero byte after the path, so the suffix
            // is empty and the target is the path alone.
            w.Write(0x1C + volume + path.Length);
            // The volume part is 0x11 bytes: its size, two integers, a label offset, and the one
            // zero byte of an empty label.
            w.Write(volume);
            w.Write(3);
            w.Write(0);
            // The label offset 0x10 points at that zero byte, 16 bytes into the volume part.
            w.Write(0x10);
            w.Write((byte)0);
            w.Write(path);
            w.Write((byte)0);
            // Four trailing zero bytes end the file.
            w.Write(0);
        }
    }
}
