/*
 * A favorites manager window. It lists the `.prefWS` files from the `WebBrowser\Preferiti` folder
 * under the application startup path, showing only file names; every other method rebuilds the
 * full path by joining that folder to the item text. Opening an entry reads the file's first line
 * as a URL and passes it to the owning `Form1`, which must be the `Owner`, to load in the browser
 * of the selected tab. Renames and deletes change the files on disk and then reload or edit the
 * list. `Aggiorna` rebuilds the list on `Load`, on every `Activated` event and from the toolbar.
 */
namespace WindowsApplication1
{
    public partial class Preferiti : System.Windows.Forms.Form
    {
        public Preferiti()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Renames the focused favorite on disk, always keeping the `.prefWS` extension, then
        /// reloads the list.
        /// </summary>
        private void rinomina_pref()
        {
            if (listView2.FocusedItem == null)
            {
                System.Windows.Forms.MessageBox.Show("Nessun oggetto selezionato... Impossibile rinominare", "Errore");
                return;
            }
            // The prompt is prefilled with the name minus its extension, so `Notizie.prefWS` is
            // offered as `Notizie`; entering `News` moves the file to `News.prefWS`.
            string nuovoNome = Microsoft.VisualBasic.Interaction.InputBox("Inserisci il nuovo nome senza alcuna estensione: ", "Rinomina", listView2.FocusedItem.Text.Replace(".prefWS", ""), Width / 3, Height / 3);
            // `InputBox` returns an empty string when cancelled, so an empty answer leaves the
            // file untouched.
            if (nuovoNome == "")
            {
                return;
            }
            try
            {
                System.IO.FileInfo file = new System.IO.FileInfo(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti\" + listView2.FocusedItem.Text);
                file.MoveTo(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti\" + nuovoNome + ".prefWS");
            }
            catch (System.Exception ex)
            {
                // A failed move, such as one whose target name already exists, is only reported;
                // the list is still reloaded below.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error");
            }
            Aggiorna();
        }

        /// <summary>
        /// Toggles the list between the application's own favorites and the `.url` files in the
        /// user profile's `Favorites` folder, using the button's `Checked` state as the flag.
        /// </summary>
        private void Visualizza_pref_IE()
        {
            listView2.Items.Clear();
            // When the button is already checked, the IE view is showing, so this branch returns
            // to the `.prefWS` list through `Aggiorna`.
            if (toolStripButton2.Checked)
            {
                listView2.Items.Clear();
                toolStripButton2.Text = "Visualizza Preferiti di IE";
                toolStripButton2.Checked = false;
                Aggiorna();
                return;
            }
            listView2.Items.Clear();
            toolStripButton2.Text = "Non Visualizzare Preferiti IE";
            toolStripButton2.Checked = true;
            try
            {
                System.IO.DirectoryInfo cartella = new System.IO.DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + @"\Favorites");
                System.IO.FileInfo[] files = cartella.GetFiles("*.url");
                foreach (System.IO.FileInfo file in files)
                {
                    listView2.Items.Add(file.Name);
                }
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                System.Windows.Forms.MessageBox.Show("Cartella Preferiti nono trovata in " + System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + @"\Favorites");
            }
        }

        /// <summary>
        /// Deletes every favorite after an OK/Cancel confirmation, with the answer stored in the
        /// form's `DialogResult` property.
        /// </summary>
        private void Elimina_tutti_i_file()
        {
            DialogResult = System.Windows.Forms.MessageBox.Show("Vuoi eliminare tutti i Preferiti ?", "Conferma eliminazione", System.Windows.Forms.MessageBoxButtons.OKCancel);
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // `Home.txt` is moved out of the folder before the recursive delete and moved back
                // into the recreated folder, so it survives the reset. If it is absent, this first
                // `Move` throws before anything is deleted.
                System.IO.File.Move(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti\Home.txt", System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Home.txt");
                System.IO.Directory.Delete(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti", true);
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti");
                System.IO.File.Move(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Home.txt", System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti\Home.txt");
                listView2.Items.Clear();
            }
        }

        /// <summary>
        /// Deletes the selected favorites after confirmation. It needs a focused item; with several
        /// selected items, all of them are listed in one prompt.
        /// </summary>
        private void Elimina_uno_o_piu_file()
        {
            if (listView2.FocusedItem != null)
            {
                if (listView2.SelectedItems.Count > 1)
                {
                    string elenco = "";
                    foreach (System.Windows.Forms.ListViewItem item in listView2.SelectedItems)
                    {
                        elenco = elenco + System.Environment.NewLine + item.Text;
                    }
                    System.Windows.Forms.DialogResult risposta = System.Windows.Forms.MessageBox.Show("Vuoi eliminare i seguenti file dai preferiti ?:" + System.Environment.NewLine + elenco, "Conferma eliminazione", System.Windows.Forms.MessageBoxButtons.OKCancel);
                    if (risposta == System.Windows.Forms.DialogResult.OK)
                    {
                        foreach (System.Windows.Forms.ListViewItem item in listView2.SelectedItems)
                        {
                            try
                            {
                                // Each file is deleted on its own; a failure is shown and the loop
                                // continues with the next item.
                                System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti\" + item.Text);
                            }
                            catch (System.Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message);
                            }
                            Aggiorna();
                        }
                    }
                }
                else
                {
                    // With at most one selection, only the focused item is acted on.
                    DialogResult = System.Windows.Forms.MessageBox.Show("Vuoi eliminare il file: \"" + listView2.FocusedItem.Text + "\" dai preferiti ?", "Conferma eliminazione", System.Windows.Forms.MessageBoxButtons.OKCancel);
                    if (DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        try
                        {
                            System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti\" + listView2.FocusedItem.Text);
                            // Only this row is removed, leaving the rest of the list as it is
                            // rather than reloading it.
                            listView2.Items.Remove(listView2.FocusedItem);
                        }
                        catch (System.Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Nessun elemento selezionato...", "Attenzione");
            }
        }

        /// <summary>
        /// Opens the focused favorite in the owner's current tab, or, when the file can't be read,
        /// offers to open the `Favorites` file of the same name with the default program.
        /// </summary>
        public void Vai_a_URL()
        {
            if (listView2.FocusedItem == null)
            {
                System.Windows.Forms.MessageBox.Show("Nessun elemento selezionato...", "Attenzione");
                return;
            }
            Form1 f1 = (Form1)Owner;
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti\" + listView2.FocusedItem.Text))
                {
                    // The handler is detached from the previously used browser before `wb` is
                    // reassigned, so only the current tab's browser updates the owner on
                    // navigation.
                    if (wb != null)
                    {
                        wb.Navigated -= wb_Navigated;
                    }
                    // The browser is taken to be the first control of the selected tab page.
                    wb = (System.Windows.Forms.WebBrowser)f1.tabControl1.TabPages[f1.tabControl1.SelectedIndex].Controls[0];
                    wb.Navigated += wb_Navigated;
                    // The URL is the file's first line; `Form1` navigates from `urltext` when
                    // `Vai_a_url` is called.
                    f1.urltext = sr.ReadLine();
                    f1.Vai_a_url(wb);
                }
            }
            catch (System.Exception)
            {
                if (System.Windows.Forms.MessageBox.Show("Impossibile aprire il file, Aprire il File con Il Browser Predefinito ?", "Attenzione", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    // In the IE view, items are `.url` names that don't exist under `Preferiti`,
                    // so opening the `StreamReader` fails and lands here, where the same name
                    // resolves inside the user's `Favorites` folder.
                    System.Diagnostics.Process.Start(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile) + @"\Favorites\" + listView2.FocusedItem.Text);
                }
            }
        }

        /// <summary>
        /// Reloads the list with the names of the `.prefWS` files, creating the folder when it is
        /// missing, in which case the list stays empty.
        /// </summary>
        public void Aggiorna()
        {
            listView2.Items.Clear();
            try
            {
                System.IO.DirectoryInfo cartella = new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti");
                System.IO.FileInfo[] files = cartella.GetFiles("*.prefWS");
                foreach (System.IO.FileInfo file in files)
                {
                    listView2.Items.Add(file.Name);
                }
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti");
                System.IO.DirectoryInfo cartella = new System.IO.DirectoryInfo(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti");
                System.IO.FileInfo[] files = cartella.GetFiles("*.prefWS");
                foreach (System.IO.FileInfo file in files)
                {
                    listView2.Items.Add(file.Name);
                }
            }
        }

        /// <summary>
        /// After each navigation, copies the browser's absolute URL into the owner's address box
        /// and its document title into the selected tab's caption.
        /// </summary>
        private void wb_Navigated(object sender, System.Windows.Forms.WebBrowserNavigatedEventArgs e)
        {
            Form1 f1 = (Form1)Owner;
            f1.toolStripTextBox1.Text = wb.Url.AbsoluteUri;
            f1.tabControl1.SelectedTab.Text = wb.DocumentTitle;
        }

        private void Preferiti_Load(object sender, System.EventArgs e)
        {
            Aggiorna();
        }

        private void listView2_DoubleClick(object sender, System.EventArgs e)
        {
            Vai_a_URL();
        }

        private void toolStripButton4_Click(object sender, System.EventArgs e)
        {
            Elimina_tutti_i_file();
        }

        private void toolStripButton3_Click(object sender, System.EventArgs e)
        {
            Aggiorna();
        }

        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            Elimina_uno_o_piu_file();
        }

        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            Visualizza_pref_IE();
        }

        private void vaiToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Vai_a_URL();
        }

        private void eliminaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Elimina_uno_o_piu_file();
        }

        private void rinominaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            rinomina_pref();
        }

        /// <summary>
        /// Accepts only dragged files; any other data shows the no-drop cursor.
        /// </summary>
        private void listView2_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
            {
                e.Effect = System.Windows.Forms.DragDropEffects.All;
                return;
            }
            e.Effect = System.Windows.Forms.DragDropEffects.None;
        }

        private void listView2_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Dropped items are added as full paths and are not copied into the favorites folder,
            // so they vanish at the next `Aggiorna`, for example when the form is next activated.
            string[] files = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
            for (int i = 0; i < files.Length; i++)
            {
                listView2.Items.Add(files[i]);
            }
        }

        /// <summary>
        /// Reloads the list each time the window gains focus, so changes made from elsewhere show
        /// up at once.
        /// </summary>
        private void Preferiti_Activated(object sender, System.EventArgs e)
        {
            Aggiorna();
        }
    }
}
