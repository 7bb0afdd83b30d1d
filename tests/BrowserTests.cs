using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

public class BrowserTests
{
    Form1 browser;

    // Starts the browser as its Program does, with favourites a and b and a file that is not one.
    Preferiti OpenFavourites()
    {
        Ui.Reset();
        // Two .prefWS files and a .txt file. Only the .prefWS ones are expected in the list, while
        // FavouriteFiles counts every file, including Home.txt and note.txt.
        File.WriteAllText(Ui.PathOf("WebBrowser", "Preferiti", "a.prefWS"), "http://a.test/\n");
        File.WriteAllText(Ui.PathOf("WebBrowser", "Preferiti", "b.prefWS"), "http://b.test/\n");
        File.WriteAllText(Ui.PathOf("WebBrowser", "Preferiti", "note.txt"), "not a favourite");
        browser = new Form1();
        browser.Show();
        // toolStripButton2 opens the favourites window. DoEvents lets it appear before it is
        // looked up among the owned forms, and Single fails if none or more than one opened.
        Ui.Get<ToolStripButton>(browser, "toolStripButton2").PerformClick();
        Application.DoEvents();
        return browser.OwnedForms.OfType<Preferiti>().Single();
    }

    static string[] FavouriteFiles()
    {
        // An ordinal sort puts upper case before lower case, so Home.txt always comes ahead of
        // a.prefWS in the expected arrays.
        return Directory.GetFiles(Ui.PathOf("WebBrowser", "Preferiti")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
    }

    [Fact]
    public void Goes_to_the_address_typed_in_the_address_bar()
    {
        Ui.Reset();
        browser = new Form1();
        browser.Show();
        browser.toolStripTextBox1.Text = "http://typed.test/";
        Ui.Get<ToolStripButton>(browser, "toolStripButton1").PerformClick();
        Assert.Equal("http://typed.test/", browser.urltext);
    }

    [Fact]
    public void Favourites_are_listed_on_load_activation_and_refresh()
    {
        Preferiti preferiti = OpenFavourites();
        Assert.Equal(new[] { "a.prefWS", "b.prefWS" }, Ui.Texts(preferiti.listView2).OrderBy(t => t));
        File.WriteAllText(Ui.PathOf("WebBrowser", "Preferiti", "c.prefWS"), "http://c.test/\n");
        // OnActivated is raised directly, in place of the window regaining focus. A file written
        // meanwhile should then be listed.
        Ui.Raise(preferiti, "OnActivated", EventArgs.Empty);
        Assert.Contains("c.prefWS", Ui.Texts(preferiti.listView2));
        File.Delete(Ui.PathOf("WebBrowser", "Preferiti", "c.prefWS"));
        Ui.Get<ToolStripButton>(preferiti, "toolStripButton3").PerformClick();
        Assert.DoesNotContain("c.prefWS", Ui.Texts(preferiti.listView2));
    }

    [Fact]
    public void A_favourite_opens_by_double_click_and_by_the_Vai_menu_which_needs_a_selection()
    {
        Preferiti preferiti = OpenFavourites();
        ToolStripMenuItem vai = Ui.Get<ToolStripMenuItem>(preferiti, "vaiToolStripMenuItem");
        // After the refresh nothing is selected, so Vai only warns, and urltext keeps the home
        // address the browser started with.
        Ui.Get<ToolStripButton>(preferiti, "toolStripButton3").PerformClick();
        var shown = Ui.Dialogs(vai.PerformClick, "OK");
        Assert.Equal(new[] { "Attenzione: Nessun elemento selezionato..." }, shown);
        Assert.Equal("http://home.test/", browser.urltext);
        Ui.Select(preferiti.listView2, "a.prefWS");
        Ui.Raise(preferiti.listView2, "OnDoubleClick", EventArgs.Empty);
        Assert.Equal("http://a.test/", browser.urltext);
        Ui.Select(preferiti.listView2, "b.prefWS");
        vai.PerformClick();
        Assert.Equal("http://b.test/", browser.urltext);
        // Opening by Vai is also expected to copy the address into the address bar.
        Assert.Equal("http://b.test/", browser.toolStripTextBox1.Text);
    }

    [Fact]
    public void An_unreadable_favourite_asks_to_open_it_with_the_default_browser()
    {
        Preferiti preferiti = OpenFavourites();
        Ui.Select(preferiti.listView2, "a.prefWS");
        // The file is removed after being selected, so reading it fails. Cancel declines the offer
        // to use the default browser, and urltext stays at the home address.
        File.Delete(Ui.PathOf("WebBrowser", "Preferiti", "a.prefWS"));
        var shown = Ui.Dialogs(() => Ui.Raise(preferiti.listView2, "OnDoubleClick", EventArgs.Empty), "Cancel");
        Assert.Equal(new[] { "Attenzione: Impossibile aprire il file, Aprire il File con Il Browser Predefinito ?" }, shown);
        Assert.Equal("http://home.test/", browser.urltext);
    }

    [Fact]
    public void Rename_gives_the_new_name_and_keeps_the_favourite_listed()
    {
        Preferiti preferiti = OpenFavourites();
        ToolStripMenuItem rinomina = Ui.Get<ToolStripMenuItem>(preferiti, "rinominaToolStripMenuItem");
        Ui.Select(preferiti.listView2, "a.prefWS");
        Ui.Dialogs(rinomina.PerformClick, "nuovo|OK");
        // The .prefWS extension is expected to be added to the typed name, and a.prefWS to be
        // gone.
        Assert.Equal(new[] { "Home.txt", "b.prefWS", "note.txt", "nuovo.prefWS" }, FavouriteFiles());
        Assert.Contains("nuovo.prefWS", Ui.Texts(preferiti.listView2));
    }

    [Fact]
    public void Rename_with_an_empty_name_or_nothing_selected_changes_nothing()
    {
        Preferiti preferiti = OpenFavourites();
        ToolStripMenuItem rinomina = Ui.Get<ToolStripMenuItem>(preferiti, "rinominaToolStripMenuItem");
        Ui.Select(preferiti.listView2, "a.prefWS");
        Ui.Dialogs(rinomina.PerformClick, "|OK");
        Assert.Contains("a.prefWS", FavouriteFiles());
        Ui.Get<ToolStripButton>(preferiti, "toolStripButton3").PerformClick();
        // No answers are given, because with nothing selected only the error box is expected.
        var shown = Ui.Dialogs(rinomina.PerformClick);
        Assert.Equal(new[] { "Errore: Nessun oggetto selezionato... Impossibile rinominare" }, shown);
        Assert.Equal(new[] { "Home.txt", "a.prefWS", "b.prefWS", "note.txt" }, FavouriteFiles());
    }

    [Fact]
    public void Delete_removes_one_favourite_or_several()
    {
        Preferiti preferiti = OpenFavourites();
        File.WriteAllText(Ui.PathOf("WebBrowser", "Preferiti", "c.prefWS"), "http://c.test/\n");
        Ui.Get<ToolStripButton>(preferiti, "toolStripButton3").PerformClick();
        ToolStripMenuItem elimina = Ui.Get<ToolStripMenuItem>(preferiti, "eliminaToolStripMenuItem");
        Ui.Select(preferiti.listView2, "c.prefWS");
        Ui.Dialogs(elimina.PerformClick, "OK");
        Assert.DoesNotContain("c.prefWS", FavouriteFiles());
        Ui.Select(preferiti.listView2, "a.prefWS", "b.prefWS");
        // toolStripButton1 deletes every selected favourite at once. c.prefWS is already gone, so
        // the list must then be empty, since note.txt is never listed.
        Ui.Dialogs(Ui.Get<ToolStripButton>(preferiti, "toolStripButton1").PerformClick, "OK");
        Assert.Equal(new[] { "Home.txt", "note.txt" }, FavouriteFiles());
        Assert.Empty(preferiti.listView2.Items);
    }

    [Fact]
    public void Reset_deletes_every_favourite_but_keeps_Home()
    {
        Preferiti preferiti = OpenFavourites();
        // toolStripButton4 is expected to remove every file except Home.txt, leaving the home
        // address in it unchanged.
        Ui.Dialogs(Ui.Get<ToolStripButton>(preferiti, "toolStripButton4").PerformClick, "OK");
        Assert.Equal(new[] { "Home.txt" }, FavouriteFiles());
        Assert.Equal("http://home.test/", File.ReadAllLines(Ui.PathOf("WebBrowser", "Preferiti", "Home.txt"))[0]);
        Assert.Empty(preferiti.listView2.Items);
    }

    [Fact]
    public void IE_favourites_are_shown_and_hidden_or_their_folder_is_said_missing()
    {
        Preferiti preferiti = OpenFavourites();
        ToolStripButton ie = Ui.Get<ToolStripButton>(preferiti, "toolStripButton2");
        // The user's own Favorites folder is set aside while the test runs, and then put back.
        string profile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        string folder = Path.Combine(profile, "Favorites");
        // A new Guid gives an aside name that does not exist yet, since Directory.Move throws when
        // the destination exists.
        string aside = folder + "-" + Guid.NewGuid();
        if (Directory.Exists(folder))
        {
            Directory.Move(folder, aside);
        }
        try
        {
            var shown = Ui.Dialogs(ie.PerformClick);
            // The message has no caption, so it starts with a colon, and the path is built with a
            // backslash.
            Assert.Equal(new[] { ": Cartella Preferiti nono trovata in " + profile + "\\Favorites" }, shown);
            // Clicks alternate showing and hiding the IE favourites, so this one puts the button
            // back before the folder is made.
            ie.PerformClick();
            Directory.CreateDirectory(folder);
            // Empty .url files are enough, because only file names are compared.
            File.WriteAllText(Path.Combine(folder, "x.url"), "");
            File.WriteAllText(Path.Combine(folder, "y.url"), "");
            ie.PerformClick();
            Assert.Equal(new[] { "x.url", "y.url" }, Ui.Texts(preferiti.listView2).OrderBy(t => t));
            Assert.True(ie.Checked);
            ie.PerformClick();
            Assert.Equal(new[] { "a.prefWS", "b.prefWS" }, Ui.Texts(preferiti.listView2).OrderBy(t => t));
        }
        finally
        {
            // The folder the test made is deleted first, because Directory.Move cannot move onto
            // an existing folder.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            if (Directory.Exists(aside))
            {
                Directory.Move(aside, folder);
            }
        }
    }

    [Fact]
    public void Files_dropped_on_the_list_are_added()
    {
        Preferiti preferiti = OpenFavourites();
        DragEventArgs drop = Ui.Drop("/tmp/x.prefWS", "/tmp/y.prefWS");
        Ui.Raise(preferiti.listView2, "OnDragEnter", drop);
        Assert.Equal(DragDropEffects.All, drop.Effect);
        Ui.Raise(preferiti.listView2, "OnDragDrop", drop);
        // Dropped files are expected to appear by their full paths, not only their names.
        Assert.Contains("/tmp/x.prefWS", Ui.Texts(preferiti.listView2));
        Assert.Contains("/tmp/y.prefWS", Ui.Texts(preferiti.listView2));
    }

    [Fact]
    public void Settings_show_the_current_address_and_the_home_and_save_a_new_one_and_go_there()
    {
        Ui.Reset();
        browser = new Form1();
        browser.Show();
        browser.toolStripTextBox1.Text = "http://shown.test/";
        // toolStripButton3 opens the settings dialog as an owned form, which Impostazioni needs to
        // read the address bar.
        Ui.Get<ToolStripButton>(browser, "toolStripButton3").PerformClick();
        Application.DoEvents();
        Impostazioni impostazioni = browser.OwnedForms.OfType<Impostazioni>().Single();
        Assert.Equal("http://home.test/", impostazioni.textBox2.Text);
        Assert.Equal("http://shown.test/", impostazioni.textBox1.Text);
        impostazioni.textBox1.Text = "http://new-home.test/";
        var shown = Ui.Dialogs(impostazioni.button5.PerformClick, "OK");
        Assert.Equal(new[] { "Home impostata correttamente: Home salvata correttamente, Home attuale: \"http://new-home.test/\"" }, shown);
        Assert.Equal("http://new-home.test/", File.ReadAllLines(Ui.PathOf("WebBrowser", "Preferiti", "Home.txt"))[0]);
        // Saving also navigates, so urltext follows the new home.
        Assert.Equal("http://new-home.test/", browser.urltext);
    }
}
