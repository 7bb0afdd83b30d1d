/*
 * Shows a desktop-like surface inside an MDI application. A borderless form holds a list view with
 * two fixed entries, the folders and files in the Desktop folder next to the executable, and the
 * .lnk shortcuts in Accessori. GeneraListView is the one path that rebuilds the list. The create,
 * delete, rename, drop and refresh handlers change the disk first and then call it, so the list is
 * reloaded from the folders rather than edited in place. Icons live in largeImageList: the
 * designer stream supplies the fixed images, and file icons are appended at run time and cached
 * per extension in dsDati. The background comes from back.txt in System. Opening an item sends it,
 * by its text and image index, either to a child form of the same MDI parent or to the shell.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.IO;
using IWshRuntimeLibrary;
namespace SolviTra
{
    /// <summary>
    /// Descrizione di riepilogo per desktop.
    /// </summary>
    public class desktop : Form
    {
        /// <summary>
        /// Only builds the controls; the list is first filled when Load runs desktop_Load.
        /// </summary>
        public desktop()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, the image list and both timers, so disposing it
            // releases them together with the form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form
        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(desktop));
            this.lvdesktop = new System.Windows.Forms.ListView();
            this.Azioni = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eliminaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuovoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileDiTestoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.immagineBitmapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cartellaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiornaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informazioniSuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taskManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proprietàToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeImageList = new System.Windows.Forms.ImageList(this.components);
            this.dsDati = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.lbltesto = new System.Windows.Forms.Label();
            this.tmraggiorna = new System.Windows.Forms.Timer(this.components);
            this.lblrinomina = new System.Windows.Forms.Label();
            this.tmrridimensiona = new System.Windows.Forms.Timer(this.components);
            this.Azioni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsDati)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.SuspendLayout();
            // 
            // lvdesktop
            // 
            resources.ApplyResources(this.lvdesktop, "lvdesktop");
            this.lvdesktop.AllowDrop = true;
            this.lvdesktop.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lvdesktop.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvdesktop.ContextMenuStrip = this.Azioni;
            this.lvdesktop.ForeColor = System.Drawing.Color.White;
            this.lvdesktop.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvdesktop.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvdesktop.Items1")))});
            this.lvdesktop.LabelEdit = true;
            this.lvdesktop.LargeImageList = this.largeImageList;
            this.lvdesktop.Name = "lvdesktop";
            this.lvdesktop.Scrollable = false;
            this.lvdesktop.UseCompatibleStateImageBehavior = false;
            this.lvdesktop.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvdesktop_DragEnter);
            this.lvdesktop.ItemActivate += new System.EventHandler(this.lvdesktop_ItemActivate);
            this.lvdesktop.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvdesktop_DragDrop);
            this.lvdesktop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvdesktop_MouseDown);
            this.lvdesktop.SelectedIndexChanged += new System.EventHandler(this.lvdesktop_SelectedIndexChanged);
            this.lvdesktop.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvdesktop_AfterLabelEdit);
            this.lvdesktop.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvdesktop_BeforeLabelEdit_2);
            this.lvdesktop.MouseHover += new System.EventHandler(this.lvdesktop_MouseHover);
            this.lvdesktop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvdesktop_MouseDown);
            // 
            // Azioni
            // 
            this.Azioni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eliminaToolStripMenuItem,
            this.nuovoToolStripMenuItem,
            this.aggiornaToolStripMenuItem,
            this.informazioniSuToolStripMenuItem,
            this.taskManagerToolStripMenuItem,
            this.proprietàToolStripMenuItem});
            this.Azioni.Name = "Azioni";
            resources.ApplyResources(this.Azioni, "Azioni");
            this.Azioni.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.Azioni_ItemClicked);
            // 
            // eliminaToolStripMenuItem
            // 
            this.eliminaToolStripMenuItem.Image = global::SolviTra.Properties.Resources.recycled;
            this.eliminaToolStripMenuItem.Name = "eliminaToolStripMenuItem";
            resources.ApplyResources(this.eliminaToolStripMenuItem, "eliminaToolStripMenuItem");
            this.eliminaToolStripMenuItem.Click += new System.EventHandler(this.eliminaToolStripMenuItem_Click);
            // 
            // nuovoToolStripMenuItem
            // 
            this.nuovoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileDiTestoToolStripMenuItem,
            this.immagineBitmapToolStripMenuItem,
            this.cartellaToolStripMenuItem});
            this.nuovoToolStripMenuItem.Image = global::SolviTra.Properties.Resources.filenew;
            this.nuovoToolStripMenuItem.Name = "nuovoToolStripMenuItem";
            resources.ApplyResources(this.nuovoToolStripMenuItem, "nuovoToolStripMenuItem");
            this.nuovoToolStripMenuItem.Click += new System.EventHandler(this.nuovoToolStripMenuItem_Click);
            // 
            // fileDiTestoToolStripMenuItem
            // 
            this.fileDiTestoToolStripMenuItem.Image = global::SolviTra.Properties.Resources.text;
            this.fileDiTestoToolStripMenuItem.Name = "fileDiTestoToolStripMenuItem";
            resources.ApplyResources(this.fileDiTestoToolStripMenuItem, "fileDiTestoToolStripMenuItem");
            this.fileDiTestoToolStripMenuItem.Click += new System.EventHandler(this.fileDiTestoToolStripMenuItem_Click);
            // 
            // immagineBitmapToolStripMenuItem
            // 
            this.immagineBitmapToolStripMenuItem.Image = global::SolviTra.Properties.Resources.image;
            resources.ApplyResources(this.immagineBitmapToolStripMenuItem, "immagineBitmapToolStripMenuItem");
            this.immagineBitmapToolStripMenuItem.Name = "immagineBitmapToolStripMenuItem";
            this.immagineBitmapToolStripMenuItem.Click += new System.EventHandler(this.immagineBitmapToolStripMenuItem_Click);
            // 
            // cartellaToolStripMenuItem
            // 
            this.cartellaToolStripMenuItem.Image = global::SolviTra.Properties.Resources.folder_new;
            this.cartellaToolStripMenuItem.Name = "cartellaToolStripMenuItem";
            resources.ApplyResources(this.cartellaToolStripMenuItem, "cartellaToolStripMenuItem");
            this.cartellaToolStripMenuItem.Click += new System.EventHandler(this.cartellaToolStripMenuItem_Click);
            // 
            // aggiornaToolStripMenuItem
            // 
            this.aggiornaToolStripMenuItem.Image = global::SolviTra.Properties.Resources.refresh;
            this.aggiornaToolStripMenuItem.Name = "aggiornaToolStripMenuItem";
            resources.ApplyResources(this.aggiornaToolStripMenuItem, "aggiornaToolStripMenuItem");
            this.aggiornaToolStripMenuItem.Click += new System.EventHandler(this.aggiornaToolStripMenuItem_Click);
            // 
            // informazioniSuToolStripMenuItem
            // 
            this.informazioniSuToolStripMenuItem.Image = global::SolviTra.Properties.Resources.Vista_icons_07;
            this.informazioniSuToolStripMenuItem.Name = "informazioniSuToolStripMenuItem";
            resources.ApplyResources(this.informazioniSuToolStripMenuItem, "informazioniSuToolStripMenuItem");
            this.informazioniSuToolStripMenuItem.Click += new System.EventHandler(this.informazioniSuToolStripMenuItem_Click);
            // 
            // taskManagerToolStripMenuItem
            // 
            this.taskManagerToolStripMenuItem.Image = global::SolviTra.Properties.Resources.medium_154;
            this.taskManagerToolStripMenuItem.Name = "taskManagerToolStripMenuItem";
            resources.ApplyResources(this.taskManagerToolStripMenuItem, "taskManagerToolStripMenuItem");
            this.taskManagerToolStripMenuItem.Click += new System.EventHandler(this.taskManagerToolStripMenuItem_Click);
            // 
            // proprietàToolStripMenuItem
            // 
            this.proprietàToolStripMenuItem.Image = global::SolviTra.Properties.Resources.Service_Manager;
            this.proprietàToolStripMenuItem.Name = "proprietàToolStripMenuItem";
            resources.ApplyResources(this.proprietàToolStripMenuItem, "proprietàToolStripMenuItem");
            this.proprietàToolStripMenuItem.Click += new System.EventHandler(this.proprietàToolStripMenuItem_Click);
            // 
            // largeImageList
            // 
            this.largeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("largeImageList.ImageStream")));
            this.largeImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.largeImageList.Images.SetKeyName(0, "");
            this.largeImageList.Images.SetKeyName(1, "");
            this.largeImageList.Images.SetKeyName(2, "");
            this.largeImageList.Images.SetKeyName(3, "");
            this.largeImageList.Images.SetKeyName(4, "");
            this.largeImageList.Images.SetKeyName(5, "usbpendrive_unmount.png");
            // 
            // dsDati
            // 
            this.dsDati.DataSetName = "NewDataSet";
            this.dsDati.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.dataTable1.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ID"}, true)});
            this.dataTable1.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn1};
            this.dataTable1.TableName = "Gerarchia";
            // 
            // dataColumn1
            // 
            this.dataColumn1.AllowDBNull = false;
            this.dataColumn1.AutoIncrement = true;
            this.dataColumn1.AutoIncrementSeed = 1;
            this.dataColumn1.ColumnName = "ID";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "IDPadre";
            this.dataColumn2.DataType = typeof(int);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Cartella";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Path";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6});
            this.dataTable2.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Codice"}, true)});
            this.dataTable2.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumn5};
            this.dataTable2.TableName = "Estensione";
            // 
            // dataColumn5
            // 
            this.dataColumn5.AllowDBNull = false;
            this.dataColumn5.ColumnName = "Codice";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "NumeroBitmap";
            this.dataColumn6.DataType = typeof(int);
            // 
            // lbltesto
            // 
            resources.ApplyResources(this.lbltesto, "lbltesto");
            this.lbltesto.Name = "lbltesto";
            // 
            // tmraggiorna
            // 
            this.tmraggiorna.Interval = 500;
            this.tmraggiorna.Tick += new System.EventHandler(this.tmraggiorna_Tick);
            // 
            // lblrinomina
            // 
            resources.ApplyResources(this.lblrinomina, "lblrinomina");
            this.lblrinomina.Name = "lblrinomina";
            // 
            // tmrridimensiona
            // 
            this.tmrridimensiona.Enabled = true;
            this.tmrridimensiona.Tick += new System.EventHandler(this.tmrridimensiona_Tick);
            // 
            // desktop
            // 
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lvdesktop);
            this.Controls.Add(this.lblrinomina);
            this.Controls.Add(this.lbltesto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "desktop";
            this.Click += new System.EventHandler(this.desktop_Click);
            this.Load += new System.EventHandler(this.desktop_Load);
            this.Azioni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsDati)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The fixed images come from the designer stream. The code uses index 0 for folders, 2 for
        /// Run and 5 for My Pen-Drive, and appends icons found at run time after them.
        /// </summary>
        private System.Windows.Forms.ImageList largeImageList;
        /// <summary>
        /// Holds two in-memory tables: Gerarchia, with an ID numbered from 1, IDPadre, Cartella and
        /// Path, and Estensione, keyed by Codice, which maps a file extension to its image index in
        /// largeImageList.
        /// </summary>
        private System.Data.DataSet dsDati;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        /// <summary>
        /// Text of the focused item, set on selection change and after a rename; EliminaFile and
        /// the folder branch of item activation read it.
        /// </summary>
        private System.Windows.Forms.Label lbltesto;
        /// <summary>
        /// One-shot refresh: a rename enables it, and its first tick, 500 ms later, rebuilds the
        /// list and disables it again.
        /// </summary>
        private System.Windows.Forms.Timer tmraggiorna;
        /// <summary>
        /// Holds an item's name during a rename; lvdesktop_AfterLabelEdit puts the new label here.
        /// </summary>
        private System.Windows.Forms.Label lblrinomina;
        private System.Windows.Forms.ContextMenuStrip Azioni;
        private System.Windows.Forms.ToolStripMenuItem eliminaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nuovoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileDiTestoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem immagineBitmapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cartellaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aggiornaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem informazioniSuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem taskManagerToolStripMenuItem;
        /// <summary>
        /// Enabled from the start at the default interval, so its tick keeps pinning the form and
        /// the list to the top-left corner.
        /// </summary>
        private System.Windows.Forms.Timer tmrridimensiona;
        public System.Windows.Forms.ListView lvdesktop;
        private System.Windows.Forms.ToolStripMenuItem proprietàToolStripMenuItem;
        // The image index of each Accessori shortcut's icon, by the shortcut's path.
        private System.Collections.Generic.Dictionary<string, int> iconeAccessori = new System.Collections.Generic.Dictionary<string, int>();
        /// <summary>
        /// Asks once for confirmation, then tries each name as a file and, if that throws, as a
        /// folder deleted with all its contents. With a single selection it acts on the focused
        /// item's name.
        /// </summary>
        private void EliminaSelezionati()
        {
            if (this.lvdesktop.SelectedItems.Count != 0 && this.lvdesktop.SelectedItems.Count == 1)
            {
                DialogResult result = MessageBox.Show("Do you want delete this file?", "Deleting file...", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {

                    try
                    {
                        FileInfo fi = new FileInfo(Application.StartupPath + "\\Desktop\\" + this.lvdesktop.FocusedItem.Text);
                        fi.Delete();
                        GeneraListView(Application.StartupPath + "\\Desktop\\");
                    }
                    catch
                    {
                        try
                        {
                            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Desktop\\" + this.lvdesktop.FocusedItem.Text);
                            di.Delete(true);
                            GeneraListView(Application.StartupPath + "\\Desktop\\");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                // Runs whether or not the user confirmed, so the list is reloaded from disk either
                // way.
                GeneraListView(Application.StartupPath + "\\Desktop\\");
            }
            else if (this.lvdesktop.SelectedItems.Count != 0 && this.lvdesktop.SelectedItems.Count > 1)
            {
                // Builds one name per line for the confirmation text, each preceded by a newline.
                string elenco = "";
                foreach (ListViewItem lvi in this.lvdesktop.SelectedItems)
                {
                    elenco = elenco + Environment.NewLine + lvi.Text;
                }
                DialogResult result = MessageBox.Show("Do you want delete this files: ?" + Environment.NewLine + elenco, "Deleting files...", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    foreach (ListViewItem lvi in this.lvdesktop.SelectedItems)
                    {
                        
                            try
                            {
                                FileInfo fi = new FileInfo(Application.StartupPath + "\\Desktop\\" + lvi.Text);
                                fi.Delete();
                            }
                            catch
                            {
                                try
                                {
                                    DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Desktop\\" + lvi.Text);
                                    di.Delete(true);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                            }
                            GeneraListView(Application.StartupPath + "\\Desktop\\");
                        
                    }
                }
            }
            else if (this.lvdesktop.FocusedItem == null)
            {
                MessageBox.Show("Nessun elemento selezionato.. Impossibile eseguire l'eliminazione.",
       "Error");
            }
        }
        /// <summary>
        /// Uses the same confirm-then-file-then-folder deletion as the single-item case above, but
        /// for the name stored in lbltesto.
        /// </summary>
        private void EliminaFile()
        {
            DialogResult result = MessageBox.Show("Do you want delete this file?", "Deleting file...", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {

                try
                {
                    FileInfo fi = new FileInfo(Application.StartupPath + "\\Desktop\\" + this.lbltesto.Text);
                    fi.Delete();
                    GeneraListView(Application.StartupPath + "\\Desktop\\");
                }
                catch
                {
                    try
                    {
                        DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Desktop\\" + this.lbltesto.Text);
                        di.Delete(true);
                        GeneraListView(Application.StartupPath + "\\Desktop\\");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Shared by apriCollegamento; each call replaces both objects with new ones.
        /// </summary>
        IWshRuntimeLibrary.WshShell wsh;
        IWshRuntimeLibrary.WshShortcut wshsc;
        /// <summary>
        /// GetThumbnailImage requires this abort delegate, and sfondo passes it when it scales the
        /// background.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return true;
        }
        /// <summary>
        /// Reads the .lnk through the Windows Script Host shell. CreateShortcut on an existing path
        /// loads that shortcut, and its TargetPath is then started as a process.
        /// </summary>
        public void apriCollegamento(string nomefilelnk)
        {
            wsh = new IWshRuntimeLibrary.WshShellClass();
            wshsc = (IWshRuntimeLibrary.WshShortcut)wsh.CreateShortcut(nomefilelnk);
            System.Diagnostics.Process.Start(wshsc.TargetPath);
        }
        /// <summary>
        /// back.txt holds either "false" followed by an ARGB integer, or an image name in System
        /// followed by the mode "Estesa" or "Affiancata".
        /// </summary>
        public void aggiorna_sfondo()
        {
            // A missing file is created empty. Its first line then reads as null, which takes the
            // else branch with a null mode, so neither mode matches and the background stays as it
            // is.
            if (!File.Exists(Application.StartupPath + "\\System\\back.txt"))
            {
                File.Create(Application.StartupPath + "\\System\\back.txt").Close();
            }
            using (StreamReader reader = new StreamReader(Application.StartupPath + "\\System\\back.txt"))
            {
                string nomebitmap = reader.ReadLine();
                if (nomebitmap == "false")
                {
                    // The second line is parsed as a signed ARGB value; for example -16777216
                    // (0xFF000000) gives opaque black.
                    this.lvdesktop.BackColor = Color.FromArgb(int.Parse(reader.ReadLine()));
                }
                else
                {
                    string modalità = reader.ReadLine();
                    if (modalità == "Estesa")
                    {
                        // The path is built with backslashes and then converted to the platform's
                        // separator before the image is loaded.
                        sfondo(lvdesktop, Image.FromFile((Application.StartupPath + "\\System\\" + nomebitmap).Replace('\\', Path.DirectorySeparatorChar)), "Estesa");
                    }
                    else if (modalità == "Affiancata")
                    {
                        sfondo(lvdesktop, Image.FromFile((Application.StartupPath + "\\System\\" + nomebitmap).Replace('\\', Path.DirectorySeparatorChar)), "Affiancata");
                    }
                }
            }
        }
        /// <summary>
        /// "Estesa" stretches the image by making a thumbnail at the list's current size, so a
        /// later resize does not rescale it. "Affiancata" tiles the image at its own size. Any
        /// other mode leaves the background unchanged.
        /// </summary>
        public void sfondo(ListView listview, Image img, string modalita)
        {
            if (modalita == "Estesa")
            {
                listview.BackgroundImage = img.GetThumbnailImage(listview.Width, listview.Height, new Image.GetThumbnailImageAbort(this.ThumbnailCallback), IntPtr.Zero);

            }
            if (modalita == "Affiancata")
            {
                listview.BackgroundImageTiled = true;
                listview.BackgroundImage = img;
            }
        }
        /// <summary>
        /// Returns the image index for a file's icon and reuses the index cached for its extension.
        /// Every file with that extension therefore shows the icon fetched for the first one.
        /// Returns -1 when no icon is found.
        /// </summary>
        private int AggiornaTabellaEstensioni(string nomeFile)
        {
            // Takes the last dot, so "a.b.txt" gives the extension ".txt", dot included.
            int indiceExt = nomeFile.LastIndexOf(".");
            string Estensione = string.Empty;
            if (indiceExt != -1)
            {
                Estensione = nomeFile.Substring(indiceExt);
                // Reset here so that a missing row and a name without a dot both lead into the
                // icon lookup below.
                indiceExt = -1;
                DataRow RiCerca = this.dsDati.Tables["Estensione"].Rows.Find(Estensione);
                if (RiCerca != null)
                {
                    indiceExt = (int)RiCerca["NumeroBitmap"];
                }
            }
            if (indiceExt == -1)
            {
                Win32Helper w32 = new Win32Helper();
                Icon recuperaIcona = w32.getIcon(nomeFile);
                if (recuperaIcona != null)
                {
                    // The first call only checks that an icon exists; this second call, with true,
                    // returns the icon that is added. When the list already holds 7 images, the
                    // new one gets index 7.
                    Icon icon = w32.getIcon(nomeFile, true);
                    this.largeImageList.Images.Add(icon);
                    indiceExt = this.largeImageList.Images.Count - 1;
                    // Names without a dot are not cached, so each rebuild fetches their icon again
                    // and appends another image.
                    if (Estensione != string.Empty)
                    {
                        DataRow newRow = this.dsDati.Tables["Estensione"].NewRow();
                        newRow["Codice"] = Estensione;
                        newRow["NumeroBitmap"] = indiceExt;
                        this.dsDati.Tables["Estensione"].Rows.Add(newRow);
                    }
                }
            }
            return indiceExt;
        }
        /// <summary>
        /// Clear removes all items before the fixed entries are added again. The folder pass always
        /// reads the Desktop folder under StartupPath, whatever folderPath is; only the file pass
        /// uses folderPath.
        /// </summary>
        public void GeneraListView(string folderPath)
        {
            this.lvdesktop.Clear();
            this.lvdesktop.Items.Add("My Pen-Drive", 5);
            this.lvdesktop.Items.Add("Run", 2);
            // This call and the Accessori listing are outside the try below, so a missing folder
            // throws to the caller.
            string[] dirs = Directory.GetDirectories(Application.StartupPath + "\\Desktop\\");
            foreach (string dir in dirs)
            {
                DirectoryInfo di = new DirectoryInfo(dir);
                this.AggiungiElementoListView(di.Name, 0);
            }
            // Collapses doubled backslashes; for example C:\App\\Desktop\ becomes C:\App\Desktop\
            // before it is listed.
            if (folderPath.Contains(@"\\"))
            {
                folderPath = folderPath.Replace(@"\\", @"\");
            }
            string[] files = Directory.GetFiles(Application.StartupPath + "\\Accessori\\");
            foreach (string file in files)
            {
                FileInfo fi = new FileInfo(file);
                // Only .lnk files get an item, and each shortcut's icon is appended once, on the
                // first rebuild that lists it; images are only ever appended, so indexes stored
                // earlier stay valid.
                if (fi.Extension == ".lnk")
                {
                    if (!this.iconeAccessori.ContainsKey(file))
                    {
                        Win32Helper w32 = new Win32Helper();
                        Icon recuperaIcona = w32.getIcon(file, true);
                        this.largeImageList.Images.Add(recuperaIcona);
                        this.iconeAccessori[file] = this.largeImageList.Images.Count - 1;
                    }
                    this.lvdesktop.Items.Add(fi.Name, this.iconeAccessori[file]);
                }
            }
            // Only the listing of folderPath is guarded here. A failure shows the message and
            // stack trace and keeps the entries added so far.
            try
            {
                string[] files1 = Directory.GetFiles(folderPath);
                foreach (string file in files1)
                {
                    FileInfo fi = new FileInfo(file);
                    this.AggiungiElementoListView(fi.Name, this.AggiornaTabellaEstensioni(file));
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
            }
        }
        /// <summary>
        /// An index of -1, as returned when no icon is found, shows the item with no image.
        /// </summary>
        private void AggiungiElementoListView(string Testo, int indice)
        {
            ListViewItem lis = new ListViewItem();
            lis.Text = Testo;
            lis.ImageIndex = indice;
            this.lvdesktop.Items.Add(lis);
        }
        /// <summary>
        /// Any exception from the first fill or from the background load is swallowed. A missing
        /// Desktop folder therefore leaves only the two fixed entries, and the form still opens.
        /// </summary>
        private void desktop_Load(object sender, System.EventArgs e)
        {
            try
            {
            GeneraListView(Application.StartupPath + "\\Desktop\\");
            // System must exist before aggiorna_sfondo, which creates back.txt inside it.
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\System\\"))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\System\\");
            }
            aggiorna_sfondo();
            }
            catch
            {
            }
        }
        private void desktop_Click(object sender, System.EventArgs e)
        {
            // Keeps the desktop behind the other MDI child windows.
            this.SendToBack();
        }
        /// <summary>
        /// The checks run in order: fixed entries by text, then folders by image index 0, then
        /// shortcuts, then everything else through the shell. A Desktop file named "Run" therefore
        /// opens the Run form.
        /// </summary>
        private void lvdesktop_ItemActivate(object sender, System.EventArgs e)
        {
            FileInfo fi = null;
            try
            {
                fi = new FileInfo(Application.StartupPath + "\\Desktop\\" + this.lvdesktop.FocusedItem.Text);
            }
            catch (System.IO.FileNotFoundException)
            {
                fi = new FileInfo(Application.StartupPath + "\\Accessori\\" + this.lvdesktop.FocusedItem.Text);
            }
            if (this.lvdesktop.FocusedItem.Text == "My Pen-Drive")
            {
                Form risorse = new RisorsePenDrive();
                risorse.MdiParent = this.MdiParent;
                risorse.Show();
            }
            else if (this.lvdesktop.FocusedItem.Text == "Run")
            {
                Form esegui = new Esegui();
                esegui.MdiParent = this.MdiParent;
                esegui.Show();
            }

            else if (this.lvdesktop.FocusedItem.ImageIndex == 0)
            {
                Form explorerForm = new Esplora();
                explorerForm.MdiParent = this.MdiParent;
                // Passes the name from lbltesto, which selection changes keep in step with the
                // focused item.
                explorerForm.Tag = this.lbltesto.Text;
                explorerForm.Show();
            }
            else if (fi.Extension == ".lnk")
            {
                try
                {
                    // A shortcut on the Desktop takes precedence; otherwise the same name is
                    // looked up in Accessori.
                    if (System.IO.File.Exists(Application.StartupPath + "\\Desktop\\" + this.lvdesktop.FocusedItem.Text))
                    {
                        apriCollegamento(Application.StartupPath + "\\Desktop\\" + this.lvdesktop.FocusedItem.Text);
                    }
                    else
                    {
                        apriCollegamento(Application.StartupPath + "\\Accessori\\" + this.lvdesktop.FocusedItem.Text);
                        System.Diagnostics.Process.Start(fi.FullName);
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            }
            else
            {
                // Starting the full path lets the shell open the file with its associated program.
                System.Diagnostics.Process.Start(fi.FullName);
            }
        }
        private void eliminaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            EliminaSelezionati();
        }
        /// <summary>
        /// Repeats the item-activation logic step by step, so a change to either handler needs the
        /// same change in the other.
        /// </summary>
        private void apriToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FileInfo fi = null;
            try
            {
                fi = new FileInfo(Application.StartupPath + "\\Desktop\\" + this.lvdesktop.FocusedItem.Text);
            }
            catch (System.IO.FileNotFoundException)
            {
                fi = new FileInfo(Application.StartupPath + "\\Accessori\\" + this.lvdesktop.FocusedItem.Text);
            }
            if (this.lvdesktop.FocusedItem.Text == "My Pen-Drive")
            {
                Form risorse = new RisorsePenDrive();
                risorse.MdiParent = this.MdiParent;
                risorse.Show();
            }
            else if (this.lvdesktop.FocusedItem.Text == "Run")
            {
                Form esegui = new Esegui();
                esegui.MdiParent = this.MdiParent;
                esegui.Show();
            }
            else if (this.lvdesktop.FocusedItem.ImageIndex == 0)
            {
                Form explorerForm = new Esplora();
                explorerForm.MdiParent = this.MdiParent;
                explorerForm.Tag = this.lbltesto.Text;
                explorerForm.Show();
            }
            else if (fi.Extension == ".lnk")
            {
                try
                {
                    if (System.IO.File.Exists(Application.StartupPath + "\\Desktop\\" + this.lvdesktop.FocusedItem.Text))
                    {
                        apriCollegamento(Application.StartupPath + "\\Desktop\\" + this.lvdesktop.FocusedItem.Text);
                    }
                    else
                    {
                        apriCollegamento(Application.StartupPath + "\\Accessori\\" + this.lvdesktop.FocusedItem.Text);
                        System.Diagnostics.Process.Start(fi.FullName);
                    }
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            }
            else
            {
                System.Diagnostics.Process.Start(fi.FullName);
            }
        }
        private void archivioZipToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Desktop\\");
            FileInfo[] fi = di.GetFiles("*.zip");
            // The number starts at the count of existing .zip files and skips names already
            // taken, so one existing archive gives "Zip file 1.zip".
            int numero = fi.Length;
            while (File.Exists(Application.StartupPath + "\\Desktop\\" + "Zip file " + numero + ".zip"))
            {
                numero++;
            }
            FileInfo nuovo = new FileInfo(Application.StartupPath + "\\Desktop\\" + "Zip file " + numero + ".zip");
            // Create returns an open stream. Closing it at once leaves an empty file and frees the
            // handle before the list is rebuilt.
            nuovo.Create().Close();
            GeneraListView(Application.StartupPath + "\\Desktop\\");
        }
        private void fileDiTestoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Desktop\\");
            FileInfo[] fi = di.GetFiles("*.txt");
            // The number starts at the count of existing .txt files and skips names already
            // taken, so three of them give "Txt file 3.txt" unless that one exists.
            int numero = fi.Length;
            while (File.Exists(Application.StartupPath + "\\Desktop\\" + "Txt file " + numero + ".txt"))
            {
                numero++;
            }
            FileInfo txt = new FileInfo(Application.StartupPath + "\\Desktop\\" + "Txt file " + numero + ".txt");
            txt.Create().Close();
            GeneraListView(Application.StartupPath + "\\Desktop\\");
        }
        private void immagineBitmapToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Desktop\\");
            FileInfo[] fi = di.GetFiles("*.bmp");
            // The number starts at the count of existing .bmp files and skips names already
            // taken, so with none the new file is "Bitmap image 0.bmp".
            int numero = fi.Length;
            while (File.Exists(Application.StartupPath + "\\Desktop\\" + "Bitmap image " + numero + ".bmp"))
            {
                numero++;
            }
            FileInfo nuovo = new FileInfo(Application.StartupPath + "\\Desktop\\" + "Bitmap image " + numero + ".bmp");
            nuovo.Create().Close();
            GeneraListView(Application.StartupPath + "\\Desktop\\");
        }
        private void taskManagerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens the Task form as a child of the same MDI parent as the desktop.
            Form task = new Task();
            task.MdiParent = this.MdiParent;
            task.Show();
        }
        private void lvdesktop_MouseClick(object sender, MouseEventArgs e)
        {
            this.SendToBack();
        }
        /// <summary>
        /// Copies each dropped path into Desktop under its own file name. File.Copy does not
        /// overwrite, so an existing name throws: the loop stops, the message shows, and the
        /// rebuild is skipped.
        /// </summary>
        private void lvdesktop_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                int i;
                for (i = 0; i < FileList.Length; i++)
                {
                    string nomefile = System.IO.Path.GetFileName(FileList[i]);
                    // Added by name only, with no icon, before the copy; the rebuild below
                    // replaces it.
                    lvdesktop.Items.Add(nomefile);
                    File.Copy(FileList[i], Application.StartupPath + "\\Desktop\\" + nomefile);
                }
                GeneraListView(Application.StartupPath + "\\Desktop\\");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        private void lvdesktop_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other data gets no drop effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Reads desktop.ini. If the first line is "nessuno", the second line is a color string
        /// ColorConverter understands, such as "Red" or "#FF0000". Otherwise a color, an image path
        /// and a mode follow on the next three lines. A missing or malformed file is ignored.
        /// </summary>
        private void lvdesktop_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Normal;
                using (StreamReader reader = new StreamReader(Application.StartupPath + "\\System\\desktop.ini"))
                {
                    string bit = reader.ReadLine();
                    if (bit == "nessuno")
                    {
                        ColorConverter cb = new ColorConverter();
                        this.lvdesktop.BackColor = (Color)cb.ConvertFromString(reader.ReadLine());
                    }
                    else
                    {
                        ColorConverter cb = new ColorConverter();
                        this.lvdesktop.BackColor = (Color)cb.ConvertFromString(reader.ReadLine());
                        sfondo(lvdesktop, Image.FromFile(reader.ReadLine()), reader.ReadLine());
                    }
                }
            }
            catch
            {
            }
            try
            {
                // With no focused item this throws and is swallowed, so lbltesto keeps its
                // previous text.
                this.lbltesto.Text = lvdesktop.FocusedItem.Text;
                this.SendToBack();
            }
            catch
            {
            }
        }
        private void Azioni_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any click on the context menu but Delete rebuilds the list from disk: Delete acts on
            // the selection, which a rebuild would clear, and rebuilds the list itself.
            if (e.ClickedItem != this.eliminaToolStripMenuItem)
                GeneraListView(Application.StartupPath + "\\Desktop\\");
        }
        private void lvdesktop_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Saves the focused item's current name before the edit starts.
            lblrinomina.Text = lvdesktop.FocusedItem.Text;
        }

        private void aggiornaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            GeneraListView(Application.StartupPath + "\\Desktop\\");
        }
        /// <summary>
        /// During this event the item still shows its old text and e.Label holds the new one. For
        /// example, renaming "a.txt" to "b.txt" moves Desktop\a.txt to Desktop\b.txt.
        /// </summary>
        private void lvdesktop_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                this.lblrinomina.Text = e.Label;
                this.lbltesto.Text = this.lvdesktop.FocusedItem.Text;
                // Folders have image index 0 and are moved as folders.
                if (this.lvdesktop.FocusedItem.ImageIndex == 0)
                {
                    Directory.Move(Application.StartupPath + "\\Desktop\\" + lbltesto.Text, Application.StartupPath + "\\Desktop\\" + lblrinomina.Text);
                }
                else
                {
                    FileInfo fi = new FileInfo(Application.StartupPath + "\\Desktop\\" + lbltesto.Text);
                    fi.MoveTo(Application.StartupPath + "\\Desktop\\" + lblrinomina.Text);
                }
                GeneraListView(Application.StartupPath + "\\Desktop\\");
                try
                {
                    GeneraListView(Application.StartupPath + "\\Desktop\\");
                    if (!System.IO.Directory.Exists(Application.StartupPath + "\\System\\"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\System\\");
                    }
                    // back.txt is read as aggiorna_sfondo reads it: "false" and a Color.ToArgb
                    // value, or an image's name in System and its mode.
                    using (StreamReader reader = new StreamReader(Application.StartupPath + "\\System\\back.txt"))
                    {
                        string nomebitmap = reader.ReadLine();
                        if (nomebitmap == "false")
                        {
                            this.lvdesktop.BackColor = Color.FromArgb(int.Parse(reader.ReadLine()));
                        }
                        else
                        {
                            sfondo(lvdesktop, Image.FromFile((Application.StartupPath + "\\System\\" + nomebitmap).Replace('\\', Path.DirectorySeparatorChar)), reader.ReadLine());
                        }
                    }
                }
                catch
                {
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                MessageBox.Show("Access to file denied!");
            }
            catch (System.IO.IOException)
            {
            }
            // Schedules one more rebuild through tmraggiorna after the list view has applied the
            // edited label, so the list matches the disk.
            this.tmraggiorna.Enabled = true;
            // Restores Delete as the menu's shortcut, which lvdesktop_BeforeLabelEdit_2 cleared
            // for the edit.
            this.eliminaToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
        }
        private void cartellaToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Desktop\\");
            DirectoryInfo[] cartelle = di.GetDirectories();
            // The name uses the current folder count; for example, three folders give "New
            // folder3". If that folder exists, Create leaves it alone and nothing new appears.
            DirectoryInfo nuovaCartella = new DirectoryInfo(Application.StartupPath + "\\Desktop\\" + "New folder" + cartelle.Length);
            nuovaCartella.Create();
            GeneraListView(Application.StartupPath + "\\Desktop\\");
        }
        /// <summary>
        /// Copies the size of a temporary MiniSO form, given the MDI parent's window state, to this
        /// form and the list. The temporary form is then closed and disposed.
        /// </summary>
        private void tmrridimensiona_Tick_1(object sender, EventArgs e)
        {
            Form miniso = new MiniSO();
            miniso.WindowState = this.MdiParent.WindowState;
            this.Height = miniso.Height;
            this.Width = miniso.Width;
            this.lvdesktop.Height = miniso.Height;
            this.lvdesktop.Width = miniso.Width;
            miniso.Close(); miniso.Dispose();
        }
        private void informazioniSuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form informazioni = new AboutBox();
            informazioni.MdiParent = this.MdiParent;
            informazioni.Show();
        }
        private void taskManagerToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Form task = new Task();
            task.MdiParent = this.MdiParent;
            task.Show();
        }
        private void tmrorologio_Tick(object sender, EventArgs e)
        {
            // Keeps the form in normal state with no scroll bars.
            this.WindowState = FormWindowState.Normal;
            this.HScroll = false;
            this.VScroll = false;
        }
        /// <summary>
        /// Opens the Task form under the same MDI parent.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Form task = new Task();
            task.MdiParent = this.MdiParent;
            task.Show();
        }
        /// <summary>
        /// Opens the pen-drive resources form under the same MDI parent, as the My Pen-Drive entry
        /// does.
        /// </summary>
        private void pbrisorse_Click(object sender, EventArgs e)
        {
            Form risorse = new RisorsePenDrive();
            risorse.MdiParent = this.MdiParent;
            risorse.Show();
        }
        private void btntaskmngr_Click(object sender, EventArgs e)
        {
            Form task = new Task();
            task.MdiParent = this.MdiParent;
            task.Show();
        }
        /// <summary>
        /// Opening the New submenu also rebuilds the list from disk.
        /// </summary>
        private void nuovoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneraListView(Application.StartupPath + "\\Desktop\\");
        }
        private void lvdesktop_BeforeLabelEdit_1(object sender, LabelEditEventArgs e)
        {
            // Saves the focused item's name into lblrinomina before the edit.
            this.lblrinomina.Text = this.lvdesktop.FocusedItem.Text;
        }
        /// <summary>
        /// Runs on every tick. The list is 30 pixels shorter than the form; for example, a form 768
        /// high gives a list 738 high.
        /// </summary>
        private void tmrridimensiona_Tick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Top = 0;
            this.Left = 0;
            this.lvdesktop.Height = this.Height -30;
            this.lvdesktop.Width = this.Width;
            this.lvdesktop.Left = 0;
            this.lvdesktop.Top = 0;
        }
        private void tmraggiorna_Tick(object sender, EventArgs e)
        {
            // Rebuilds once; disabling the timer right after makes this a single delayed refresh.
            GeneraListView(Application.StartupPath + "\\Desktop\\");
            this.tmraggiorna.Enabled = false;
        }
        private void lvdesktop_MouseDown(object sender, MouseEventArgs e)
        {
            // Wired to both MouseDown and MouseClick, so any press on the list brings this form to
            // the front of the MDI children.
            this.Activate();
        }
        private void lvdesktop_BeforeLabelEdit_2(object sender, LabelEditEventArgs e)
        {
            this.eliminaToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
        }
        private void lvdesktop_MouseHover(object sender, EventArgs e)
        {
            // With no focused item, hovering over the list reloads it from disk.
            if (lvdesktop.FocusedItem == null)
            {
                GeneraListView(Application.StartupPath + "\\Desktop\\");
            }
        }
        private void proprietàToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the desktop properties form under the same MDI parent.
            Form prop = new prop_desk();
            prop.MdiParent = this.MdiParent;
            prop.Show();

        }
    }
}
