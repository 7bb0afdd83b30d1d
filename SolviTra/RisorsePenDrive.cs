/*
 * A Windows Forms file browser that starts on a list of the machine's logical drives and lets the
 * user step into drives and folders, open files and shortcuts, rename, delete, create empty files
 * and folders, and copy files in by drag and drop. The folder being shown is held only as text in
 * txtpercorso, and GeneraListView rebuilds lvesplora from that text after every change. Each
 * item's ImageIndex tells what it is: 0 is a folder, 6 to 9 are drives by type, and 10 or more is
 * a file whose icon was added for the current listing. Selecting an item runs info, which copies
 * its name and index into hidden labels; the delete handlers read those labels, so they act on the
 * last selection that info recorded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

using IWshRuntimeLibrary;


using System.Management;


namespace SolviTra
{
	/// <summary>
	/// Descrizione di riepilogo per Risorse.
	/// </summary>
	public class RisorsePenDrive : System.Windows.Forms.Form
	{
		/// <summary>
		/// Variabile di progettazione necessaria.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shows the drives, or the folders and files of the current path. Label editing renames
		/// the item on disk in lvesplora_AfterLabelEdit.
		/// </summary>
		private System.Windows.Forms.ListView lvesplora;
		/// <summary>
		/// The first ten images come from the form's resources and are keyed in
		/// InitializeComponent, with 6 to 9 used for drive types. GeneraListView cuts the list back
		/// to those ten before it adds one icon per file.
		/// </summary>
		private System.Windows.Forms.ImageList largeImageList;
        /// <summary>
        /// Holds two in-memory tables and nothing is loaded from a database. Its Estensione table
        /// lets AggiornaTabellaEstensioni reuse one image per file extension.
        /// </summary>
        private System.Data.DataSet dsDati;
        /// <summary>
        /// Gerarchia table: ID is an auto-increment primary key starting at 1, and IDPadre,
        /// Cartella and Path are plain columns.
        /// </summary>
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        /// <summary>
        /// Estensione table: Codice, the extension including its dot, is the primary key, and
        /// NumeroBitmap is the matching index in largeImageList.
        /// </summary>
        private System.Data.DataTable dataTable2;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private Label lblnome;
        private ToolStrip toolStrip1;
        private Label lblsolonome;
        private ContextMenuStrip Azioni;
        private ToolStripMenuItem eliminaToolStripMenuItem;
        private ToolStripMenuItem nuovoToolStripMenuItem;
        private ToolStripMenuItem fileDiTestoToolStripMenuItem;
        private ToolStripMenuItem immagineBitmapToolStripMenuItem;
        private ToolStripMenuItem cartellaToolStripMenuItem;
        private ToolStripMenuItem aggiornaToolStripMenuItem;
        /// <summary>
        /// Hidden. Holds the name of the last selected folder and is updated only when a folder is
        /// selected, so it can still hold an older name while a file is selected.
        /// </summary>
        private Label lblcartella;
        /// <summary>
        /// Hidden. Holds the name of the last selected item. The delete handlers combine it with
        /// txtpercorso.
        /// </summary>
        private Label lblfile;
        /// <summary>
        /// Hidden. Holds the selected item's ImageIndex as text. The delete handlers compare it
        /// with "0" to choose between deleting a folder and deleting a file.
        /// </summary>
        private Label lblindex;
        /// <summary>
        /// Hidden. Holds the new name typed during a label edit.
        /// </summary>
        private Label lblrinomina;
        /// <summary>
        /// Hidden. Holds the item's name from before the rename.
        /// </summary>
        private Label lbltesto;
        private Button btnproprieta;
        private Button btnhome;
        private ToolTip toolTip1;
        /// <summary>
        /// Shows the creation time for files and folders, but the free space for drives.
        /// </summary>
        private Label lblcreazionelibero;
        /// <summary>
        /// Shows the size of a file or the total size of a drive. Folders leave the previous text
        /// in place.
        /// </summary>
        private Label lbldimensione;
        private Label lblimmagine;
        private LinkLabel llapri;
        private Salamander.Windows.Forms.CollapsiblePanelBar collapsiblePanelBar1;
        private Salamander.Windows.Forms.CollapsiblePanel collapsiblePanel1;
        private PictureBox pbanteprima;
        private LinkLabel linkLabel1;
        private LinkLabel lldel;
        private Label label1;
        private Label label2;
        private Label label3;
        private LinkLabel llelimina;
        /// <summary>
        /// Shows the last write time of files and folders. Drives leave it unchanged.
        /// </summary>
        private Label lblmodificaoccupato;
        private ToolStripButton btnsuperiore;
        /// <summary>
        /// Current folder path. It is cleared when the up button goes back to the drive list. Many
        /// handlers join it with "\\" and a name, so the text must name a real folder for those
        /// paths to be valid.
        /// </summary>
        private ToolStripTextBox txtpercorso;
        private ToolStripButton btnvai;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Set on each apriCollegamento call and then used only inside that call.
        /// </summary>
        WshShell wsh;
        WshShortcut wshsc;
		
	    
		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the context menu, the image lists and the tooltip that were created
			// with it, so disposing it releases them together.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RisorsePenDrive));
            this.lvesplora = new System.Windows.Forms.ListView();
            this.Azioni = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eliminaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nuovoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileDiTestoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.immagineBitmapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cartellaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aggiornaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.lblnome = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnsuperiore = new System.Windows.Forms.ToolStripButton();
            this.txtpercorso = new System.Windows.Forms.ToolStripTextBox();
            this.btnvai = new System.Windows.Forms.ToolStripButton();
            this.lblsolonome = new System.Windows.Forms.Label();
            this.lblcartella = new System.Windows.Forms.Label();
            this.lblfile = new System.Windows.Forms.Label();
            this.lblindex = new System.Windows.Forms.Label();
            this.lblrinomina = new System.Windows.Forms.Label();
            this.lbltesto = new System.Windows.Forms.Label();
            this.btnhome = new System.Windows.Forms.Button();
            this.btnproprieta = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.llapri = new System.Windows.Forms.LinkLabel();
            this.lblimmagine = new System.Windows.Forms.Label();
            this.lblcreazionelibero = new System.Windows.Forms.Label();
            this.lbldimensione = new System.Windows.Forms.Label();
            this.collapsiblePanelBar1 = new Salamander.Windows.Forms.CollapsiblePanelBar();
            this.collapsiblePanel1 = new Salamander.Windows.Forms.CollapsiblePanel();
            this.lblmodificaoccupato = new System.Windows.Forms.Label();
            this.pbanteprima = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.llelimina = new System.Windows.Forms.LinkLabel();
            this.lldel = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Azioni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsDati)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar1)).BeginInit();
            this.collapsiblePanelBar1.SuspendLayout();
            this.collapsiblePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbanteprima)).BeginInit();
            this.SuspendLayout();
            // 
            // lvesplora
            // 
            this.lvesplora.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lvesplora.AllowDrop = true;
            this.lvesplora.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvesplora.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lvesplora.ContextMenuStrip = this.Azioni;
            this.lvesplora.LabelEdit = true;
            this.lvesplora.LargeImageList = this.largeImageList;
            this.lvesplora.Location = new System.Drawing.Point(173, 31);
            this.lvesplora.Name = "lvesplora";
            this.lvesplora.Size = new System.Drawing.Size(411, 386);
            this.lvesplora.TabIndex = 0;
            this.lvesplora.UseCompatibleStateImageBehavior = false;
            this.lvesplora.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvesplora_DragEnter);
            this.lvesplora.ItemActivate += new System.EventHandler(this.lvesplora_ItemActivate);
            this.lvesplora.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvesplora_DragDrop);
            this.lvesplora.SelectedIndexChanged += new System.EventHandler(this.lvesplora_SelectedIndexChanged);
            this.lvesplora.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvesplora_AfterLabelEdit);
            this.lvesplora.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvesplora_BeforeLabelEdit);
            // 
            // Azioni
            // 
            this.Azioni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eliminaToolStripMenuItem,
            this.nuovoToolStripMenuItem,
            this.aggiornaToolStripMenuItem});
            this.Azioni.Name = "Azioni";
            this.Azioni.Size = new System.Drawing.Size(124, 70);
            this.Azioni.Text = "Azioni";
            this.Azioni.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.Azioni_ItemClicked);
            // 
            // eliminaToolStripMenuItem
            // 
            this.eliminaToolStripMenuItem.Image = global::SolviTra.Properties.Resources.recycled;
            this.eliminaToolStripMenuItem.Name = "eliminaToolStripMenuItem";
            this.eliminaToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.eliminaToolStripMenuItem.Text = "Delete";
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
            this.nuovoToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.nuovoToolStripMenuItem.Text = "New";
            // 
            // fileDiTestoToolStripMenuItem
            // 
            this.fileDiTestoToolStripMenuItem.Image = global::SolviTra.Properties.Resources.text;
            this.fileDiTestoToolStripMenuItem.Name = "fileDiTestoToolStripMenuItem";
            this.fileDiTestoToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.fileDiTestoToolStripMenuItem.Text = "Txt file";
            this.fileDiTestoToolStripMenuItem.Click += new System.EventHandler(this.fileDiTestoToolStripMenuItem_Click);
            // 
            // immagineBitmapToolStripMenuItem
            // 
            this.immagineBitmapToolStripMenuItem.Image = global::SolviTra.Properties.Resources.image;
            this.immagineBitmapToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.immagineBitmapToolStripMenuItem.Name = "immagineBitmapToolStripMenuItem";
            this.immagineBitmapToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.immagineBitmapToolStripMenuItem.Text = "Bitmap image";
            this.immagineBitmapToolStripMenuItem.Click += new System.EventHandler(this.immagineBitmapToolStripMenuItem_Click);
            // 
            // cartellaToolStripMenuItem
            // 
            this.cartellaToolStripMenuItem.Image = global::SolviTra.Properties.Resources.folder_new;
            this.cartellaToolStripMenuItem.Name = "cartellaToolStripMenuItem";
            this.cartellaToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.cartellaToolStripMenuItem.Text = "Folder";
            this.cartellaToolStripMenuItem.Click += new System.EventHandler(this.cartellaToolStripMenuItem_Click);
            // 
            // aggiornaToolStripMenuItem
            // 
            this.aggiornaToolStripMenuItem.Image = global::SolviTra.Properties.Resources.refresh;
            this.aggiornaToolStripMenuItem.Name = "aggiornaToolStripMenuItem";
            this.aggiornaToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.aggiornaToolStripMenuItem.Text = "Refresh";
            this.aggiornaToolStripMenuItem.Click += new System.EventHandler(this.aggiornaToolStripMenuItem_Click);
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
            this.largeImageList.Images.SetKeyName(5, "");
            this.largeImageList.Images.SetKeyName(6, "hdd_mount.png");
            this.largeImageList.Images.SetKeyName(7, "yast_CD-Rom.png");
            this.largeImageList.Images.SetKeyName(8, "network.png");
            this.largeImageList.Images.SetKeyName(9, "removable-usb.png");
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
            // lblnome
            // 
            this.lblnome.AutoSize = true;
            this.lblnome.Location = new System.Drawing.Point(436, 124);
            this.lblnome.Name = "lblnome";
            this.lblnome.Size = new System.Drawing.Size(30, 13);
            this.lblnome.TabIndex = 3;
            this.lblnome.Text = "testo";
            this.lblnome.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnsuperiore,
            this.txtpercorso,
            this.btnvai});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(584, 32);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnsuperiore
            // 
            this.btnsuperiore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnsuperiore.Image = ((System.Drawing.Image)(resources.GetObject("btnsuperiore.Image")));
            this.btnsuperiore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnsuperiore.Name = "btnsuperiore";
            this.btnsuperiore.Size = new System.Drawing.Size(23, 29);
            this.btnsuperiore.Text = "Indietro";
            this.btnsuperiore.Click += new System.EventHandler(this.btnsuperiore_Click);
            // 
            // txtpercorso
            // 
            this.txtpercorso.Name = "txtpercorso";
            this.txtpercorso.Size = new System.Drawing.Size(505, 32);
            this.txtpercorso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtpercorso_KeyPress);
            this.txtpercorso.TextChanged += new System.EventHandler(this.txtpercorso_TextChanged);
            // 
            // btnvai
            // 
            this.btnvai.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnvai.Image = global::SolviTra.Properties.Resources.go_next;
            this.btnvai.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnvai.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
            this.btnvai.Name = "btnvai";
            this.btnvai.Size = new System.Drawing.Size(23, 29);
            this.btnvai.Text = "Vai";
            this.btnvai.Click += new System.EventHandler(this.btnvai_Click);
            // 
            // lblsolonome
            // 
            this.lblsolonome.AutoSize = true;
            this.lblsolonome.Location = new System.Drawing.Point(272, 196);
            this.lblsolonome.Name = "lblsolonome";
            this.lblsolonome.Size = new System.Drawing.Size(52, 13);
            this.lblsolonome.TabIndex = 5;
            this.lblsolonome.Text = "solonome";
            this.lblsolonome.Visible = false;
            // 
            // lblcartella
            // 
            this.lblcartella.AutoSize = true;
            this.lblcartella.Location = new System.Drawing.Point(226, 227);
            this.lblcartella.Name = "lblcartella";
            this.lblcartella.Size = new System.Drawing.Size(41, 13);
            this.lblcartella.TabIndex = 7;
            this.lblcartella.Text = "cartella";
            this.lblcartella.Visible = false;
            // 
            // lblfile
            // 
            this.lblfile.AutoSize = true;
            this.lblfile.Location = new System.Drawing.Point(430, 203);
            this.lblfile.Name = "lblfile";
            this.lblfile.Size = new System.Drawing.Size(20, 13);
            this.lblfile.TabIndex = 8;
            this.lblfile.Text = "file";
            this.lblfile.Visible = false;
            // 
            // lblindex
            // 
            this.lblindex.AutoSize = true;
            this.lblindex.Location = new System.Drawing.Point(324, 302);
            this.lblindex.Name = "lblindex";
            this.lblindex.Size = new System.Drawing.Size(32, 13);
            this.lblindex.TabIndex = 9;
            this.lblindex.Text = "index";
            this.lblindex.Visible = false;
            // 
            // lblrinomina
            // 
            this.lblrinomina.AutoSize = true;
            this.lblrinomina.Location = new System.Drawing.Point(322, 289);
            this.lblrinomina.Name = "lblrinomina";
            this.lblrinomina.Size = new System.Drawing.Size(46, 13);
            this.lblrinomina.TabIndex = 10;
            this.lblrinomina.Text = "rinomina";
            this.lblrinomina.Visible = false;
            // 
            // lbltesto
            // 
            this.lbltesto.AutoSize = true;
            this.lbltesto.Location = new System.Drawing.Point(226, 146);
            this.lbltesto.Name = "lbltesto";
            this.lbltesto.Size = new System.Drawing.Size(30, 13);
            this.lbltesto.TabIndex = 11;
            this.lbltesto.Text = "testo";
            this.lbltesto.Visible = false;
            // 
            // btnhome
            // 
            this.btnhome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnhome.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnhome.FlatAppearance.BorderSize = 0;
            this.btnhome.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnhome.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnhome.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnhome.Location = new System.Drawing.Point(35, 320);
            this.btnhome.Name = "btnhome";
            this.btnhome.Size = new System.Drawing.Size(96, 28);
            this.btnhome.TabIndex = 23;
            this.btnhome.Text = "Pen-Drive";
            this.btnhome.UseVisualStyleBackColor = false;
            this.btnhome.Click += new System.EventHandler(this.btnhome_Click);
            // 
            // btnproprieta
            // 
            this.btnproprieta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnproprieta.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.btnproprieta.FlatAppearance.BorderSize = 0;
            this.btnproprieta.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnproprieta.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnproprieta.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnproprieta.Location = new System.Drawing.Point(35, 349);
            this.btnproprieta.Name = "btnproprieta";
            this.btnproprieta.Size = new System.Drawing.Size(96, 29);
            this.btnproprieta.TabIndex = 17;
            this.btnproprieta.Text = "Properties";
            this.btnproprieta.UseVisualStyleBackColor = false;
            this.btnproprieta.Click += new System.EventHandler(this.btnproprieta_Click);
            // 
            // llapri
            // 
            this.llapri.AutoSize = true;
            this.llapri.Location = new System.Drawing.Point(7, 38);
            this.llapri.Name = "llapri";
            this.llapri.Size = new System.Drawing.Size(119, 13);
            this.llapri.TabIndex = 0;
            this.llapri.TabStop = true;
            this.llapri.Text = "Open the selected file...";
            this.llapri.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llapri_LinkClicked);
            // 
            // lblimmagine
            // 
            this.lblimmagine.BackColor = System.Drawing.Color.Transparent;
            this.lblimmagine.ForeColor = System.Drawing.Color.Transparent;
            this.lblimmagine.ImageIndex = 5;
            this.lblimmagine.ImageList = this.largeImageList;
            this.lblimmagine.Location = new System.Drawing.Point(4, -7);
            this.lblimmagine.Name = "lblimmagine";
            this.lblimmagine.Size = new System.Drawing.Size(46, 49);
            this.lblimmagine.TabIndex = 22;
            // 
            // lblcreazionelibero
            // 
            this.lblcreazionelibero.BackColor = System.Drawing.Color.Transparent;
            this.lblcreazionelibero.ForeColor = System.Drawing.Color.Black;
            this.lblcreazionelibero.Location = new System.Drawing.Point(4, 230);
            this.lblcreazionelibero.Name = "lblcreazionelibero";
            this.lblcreazionelibero.Size = new System.Drawing.Size(150, 31);
            this.lblcreazionelibero.TabIndex = 24;
            this.lblcreazionelibero.Text = "Created: ";
            // 
            // lbldimensione
            // 
            this.lbldimensione.BackColor = System.Drawing.Color.Transparent;
            this.lbldimensione.ForeColor = System.Drawing.Color.Black;
            this.lbldimensione.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbldimensione.Location = new System.Drawing.Point(4, 196);
            this.lbldimensione.Name = "lbldimensione";
            this.lbldimensione.Size = new System.Drawing.Size(150, 29);
            this.lbldimensione.TabIndex = 23;
            this.lbldimensione.Text = "Occuped space: ";
            // 
            // collapsiblePanelBar1
            // 
            this.collapsiblePanelBar1.BackColor = System.Drawing.Color.CornflowerBlue;
            this.collapsiblePanelBar1.Border = 8;
            this.collapsiblePanelBar1.Controls.Add(this.btnproprieta);
            this.collapsiblePanelBar1.Controls.Add(this.btnhome);
            this.collapsiblePanelBar1.Controls.Add(this.collapsiblePanel1);
            this.collapsiblePanelBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.collapsiblePanelBar1.Location = new System.Drawing.Point(0, 32);
            this.collapsiblePanelBar1.Name = "collapsiblePanelBar1";
            this.collapsiblePanelBar1.Size = new System.Drawing.Size(175, 385);
            this.collapsiblePanelBar1.Spacing = 8;
            this.collapsiblePanelBar1.TabIndex = 25;
            // 
            // collapsiblePanel1
            // 
            this.collapsiblePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.collapsiblePanel1.BackColor = System.Drawing.Color.AliceBlue;
            this.collapsiblePanel1.Controls.Add(this.lblmodificaoccupato);
            this.collapsiblePanel1.Controls.Add(this.lbldimensione);
            this.collapsiblePanel1.Controls.Add(this.pbanteprima);
            this.collapsiblePanel1.Controls.Add(this.linkLabel1);
            this.collapsiblePanel1.Controls.Add(this.llelimina);
            this.collapsiblePanel1.Controls.Add(this.lldel);
            this.collapsiblePanel1.Controls.Add(this.llapri);
            this.collapsiblePanel1.Controls.Add(this.lblcreazionelibero);
            this.collapsiblePanel1.Controls.Add(this.label1);
            this.collapsiblePanel1.Controls.Add(this.label2);
            this.collapsiblePanel1.Controls.Add(this.label3);
            this.collapsiblePanel1.EndColour = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
            this.collapsiblePanel1.Image = null;
            this.collapsiblePanel1.Location = new System.Drawing.Point(8, 8);
            this.collapsiblePanel1.Name = "collapsiblePanel1";
            this.collapsiblePanel1.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
            this.collapsiblePanel1.Size = new System.Drawing.Size(159, 306);
            this.collapsiblePanel1.StartColour = System.Drawing.Color.White;
            this.collapsiblePanel1.TabIndex = 0;
            this.collapsiblePanel1.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collapsiblePanel1.TitleFontColour = System.Drawing.Color.Navy;
            this.collapsiblePanel1.TitleText = "Azioni sui file";
            // 
            // lblmodificaoccupato
            // 
            this.lblmodificaoccupato.Location = new System.Drawing.Point(4, 268);
            this.lblmodificaoccupato.Name = "lblmodificaoccupato";
            this.lblmodificaoccupato.Size = new System.Drawing.Size(152, 38);
            this.lblmodificaoccupato.TabIndex = 27;
            this.lblmodificaoccupato.Text = "Modified:";
            // 
            // pbanteprima
            // 
            this.pbanteprima.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbanteprima.Image = ((System.Drawing.Image)(resources.GetObject("pbanteprima.Image")));
            this.pbanteprima.Location = new System.Drawing.Point(8, 83);
            this.pbanteprima.Name = "pbanteprima";
            this.pbanteprima.Size = new System.Drawing.Size(143, 103);
            this.pbanteprima.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbanteprima.TabIndex = 3;
            this.pbanteprima.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(0, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(100, 23);
            this.linkLabel1.TabIndex = 4;
            // 
            // llelimina
            // 
            this.llelimina.AutoSize = true;
            this.llelimina.Location = new System.Drawing.Point(7, 61);
            this.llelimina.Name = "llelimina";
            this.llelimina.Size = new System.Drawing.Size(124, 13);
            this.llelimina.TabIndex = 26;
            this.llelimina.TabStop = true;
            this.llelimina.Text = "Delete the selected file...";
            this.llelimina.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llelimina_LinkClicked_1);
            // 
            // lldel
            // 
            this.lldel.Location = new System.Drawing.Point(0, 0);
            this.lldel.Name = "lldel";
            this.lldel.Size = new System.Drawing.Size(100, 23);
            this.lldel.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 8;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // RisorsePenDrive
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(584, 417);
            this.Controls.Add(this.lvesplora);
            this.Controls.Add(this.lbltesto);
            this.Controls.Add(this.lblcartella);
            this.Controls.Add(this.lblsolonome);
            this.Controls.Add(this.collapsiblePanelBar1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "RisorsePenDrive";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "My Pen-drive";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.RisorsePenDrive_Load);
            this.Azioni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsDati)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsiblePanelBar1)).EndInit();
            this.collapsiblePanelBar1.ResumeLayout(false);
            this.collapsiblePanel1.ResumeLayout(false);
            this.collapsiblePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbanteprima)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
        /// <summary>
        /// Opens the target of a .lnk file. Windows Script Host reads the shortcut and
        /// Process.Start runs what it points to. Exceptions are not caught here and pass to the
        /// caller; apri catches them and shows the message.
        /// </summary>
        public void apriCollegamento(String nomefilelnk)
        {
                //Dichiaro due oggetti: wsh e wshsc.
                //L'oggetto wsh è quello generico
                //mentre l'oggetto wshsc è specifico per i collegamenti.
                wsh = new WshShellClass();
                // For an existing .lnk path, CreateShortcut returns an object whose TargetPath is
                // read from that file.
                wshsc = (WshShortcut)wsh.CreateShortcut(nomefilelnk);
                Process.Start(wshsc.TargetPath);
        }
        /// <summary>
        /// Acts on the focused item according to its image index. A folder is entered, a drive is
        /// opened at its root, a shortcut has its target started, and any other file is passed to
        /// Process.Start. Any error is shown in a message box.
        /// </summary>
        private void apri()
        {
            try
            {
                if (lvesplora.FocusedItem != null)
                {

                    // fi stays null if the combined path cannot form a FileInfo. Only the file
                    // branch below reads it.
                    FileInfo fi = null;
                    try
                    {
                        fi = new FileInfo(txtpercorso.Text + "\\" + lvesplora.FocusedItem.Text);
                    }
                    catch { }
                    if (lvesplora.FocusedItem.ImageIndex == 0)
                    {
                        // A drive root such as "E:\" already ends in a separator. Without this
                        // check, entering Docs would give "E:\\Docs" instead of "E:\Docs".
                        if (txtpercorso.Text.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        {
                            txtpercorso.Text = txtpercorso.Text + lvesplora.FocusedItem.Text;
                        }
                        else
                        {
                            txtpercorso.Text = txtpercorso.Text + "\\" + lvesplora.FocusedItem.Text;
                        }
                        GeneraListView(txtpercorso.Text);
                    }
                    else if (lvesplora.FocusedItem.ImageIndex == 6
                          || lvesplora.FocusedItem.ImageIndex == 7
                          || lvesplora.FocusedItem.ImageIndex == 8
                          || lvesplora.FocusedItem.ImageIndex == 9)
                    {
                        // A drive item's text is its device ID, for example "E:", and
                        // RootDirectory turns that into "E:\".
                        DriveInfo di = new DriveInfo(lvesplora.FocusedItem.Text);
                        GeneraListView(di.RootDirectory.ToString());
                        txtpercorso.Text = di.RootDirectory.ToString();


                    }
                    else
                    {

                        // The comparison is case-sensitive, so ".LNK" goes to the Process.Start
                        // branch. If fi is null this throws, and the outer catch shows the
                        // message.
                        if (fi.Extension == ".lnk")
                        {
                            try
                            {
                                apriCollegamento(txtpercorso.Text + "\\" + lvesplora.FocusedItem.Text);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        else
                        {
                            Process.Start(txtpercorso.Text + "\\" + lvesplora.FocusedItem.Text);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills the side panel for the focused item, then records its name and index in the hidden
        /// labels that the delete handlers read. The first try block puts "N/A" in all three detail
        /// labels on any failure, for example when nothing is focused or a drive has no media. The
        /// second try block is separate, so the hidden labels are still set after a detail failure.
        /// </summary>
        private void info()
        {
            try
            {
                // Indexes of 10 and up point to icons of the current listing only, since each
                // listing replaces them.
                lblimmagine.ImageIndex = lvesplora.FocusedItem.ImageIndex;
                if (lvesplora.FocusedItem.ImageIndex == 0)
                {
                    DirectoryInfo di = new DirectoryInfo(txtpercorso.Text + "\\" + lvesplora.FocusedItem.Text);


                    lblcreazionelibero.Text = "Created: " + di.CreationTime;
                    lblmodificaoccupato.Text = "Modified:" + di.LastWriteTime;
                }
                else if (lvesplora.FocusedItem.ImageIndex >= 6 && lvesplora.FocusedItem.ImageIndex <= 9)
                {
                    // For drives, lbldimensione gets the total size and lblcreazionelibero the
                    // free space. Units use powers of 1000 and are chosen by the total size, so
                    // the free space is shown in the same unit.
                    DriveInfo di = new DriveInfo(lvesplora.FocusedItem.Text);


                    decimal GByte1 = Math.Round((decimal)di.TotalSize / 1000000000, 2);
                    decimal GByte2 = Math.Round((decimal)di.TotalFreeSpace / 1000000000, 2);

                    decimal MByte1 = Math.Round((decimal)di.TotalSize / 1000000, 2);
                    decimal MByte2 = Math.Round((decimal)di.TotalFreeSpace / 1000000, 2);

                    decimal KByte1 = Math.Round((decimal)di.TotalSize / 1000, 2);
                    decimal KByte2 = Math.Round((decimal)di.TotalFreeSpace / 1000, 2);

                    decimal Byte1 = di.TotalSize;
                    decimal Byte2 = di.TotalFreeSpace;


                    // The ranges overlap at their ends, and the first match wins. Exactly 1000
                    // bytes prints "1000Byte", and exactly 1,000,000 bytes prints "1000KB". A
                    // 15,500,000,000-byte drive falls in the last branch and shows "15.5GB".
                    if (di.TotalSize <= 1000)
                    {
                        lbldimensione.Text = "Occuped space: " + Byte1 + "Byte";
                        lblcreazionelibero.Text = "Free space: " + Byte2 + "Byte";
                    }
                    else if (di.TotalSize >= 1000 && di.TotalSize <= 1000000)
                    {
                        lbldimensione.Text = "Occuped space: " + KByte1 + "KB";
                        lblcreazionelibero.Text = "Free space: " + KByte2 + "KB";
                    }
                    else if (di.TotalSize >= 1000000 && di.TotalSize <= 1000000000)
                    {
                        lbldimensione.Text = "Occuped space: " + MByte1 + "MB";
                        lblcreazionelibero.Text = "Free space: " + MByte2 + "MB";
                    }
                    else if (di.TotalSize >= 1000000000)
                    {
                        lbldimensione.Text = "Occuped space: " + GByte1 + "GB";
                        lblcreazionelibero.Text = "Free space: " + GByte2 + "GB";
                    }

                }
                else
                {
                    // A file's path is rebuilt from txtpercorso and the item text, in the same way
                    // that apri builds it.
                    FileInfo fi = new FileInfo(txtpercorso.Text + "\\" + lvesplora.FocusedItem.Text);


                    decimal GByte = Math.Round((decimal)fi.Length / 1000000000, 2);
                    decimal MByte = Math.Round((decimal)fi.Length / 1000000, 2);
                    decimal KByte = Math.Round((decimal)fi.Length / 1000, 2);
                    decimal Byte = fi.Length;
                    lblmodificaoccupato.Text = "Modified:" + fi.LastWriteTime;


                    // These are the same thresholds as for drives. A file of 2,345,678 bytes goes
                    // to the MB branch, and Math.Round to two places gives "2.35MB".
                    if (fi.Length <= 1000)
                    {
                        lbldimensione.Text = "Occuped space: " + Byte + "Byte";
                        lblcreazionelibero.Text = "Created: " + fi.CreationTime;
                    }
                    else if (fi.Length >= 1000 && fi.Length <= 1000000)
                    {
                        lbldimensione.Text = "Occuped space: " + KByte + "KB";
                        lblcreazionelibero.Text = "Created: " + fi.CreationTime;
                    }
                    else if (fi.Length >= 1000000 && fi.Length <= 1000000000)
                    {
                        lbldimensione.Text = "Occuped space: " + MByte + "MB";
                        lblcreazionelibero.Text = "Created: " + fi.CreationTime;
                    }
                    else if (fi.Length >= 1000000000)
                    {
                        lbldimensione.Text = "Occuped space: " + GByte + "GB";
                        lblcreazionelibero.Text = "Created: " + fi.CreationTime;
                    }

                }
            }
            catch (Exception)
            {
                lblmodificaoccupato.Text = "N/A";
                lblcreazionelibero.Text = "N/A";
                lbldimensione.Text = "N/A";
            }
            // These labels feed the delete handlers. lblcartella changes only for folders.
            try
            {
                if (lvesplora.FocusedItem.ImageIndex == 0)
                {
                    lblcartella.Text = lvesplora.FocusedItem.Text;
                }
                lblfile.Text = lvesplora.FocusedItem.Text;
                lblindex.Text = lvesplora.FocusedItem.ImageIndex.ToString();
            }
            catch
            {
            }
        }
		public RisorsePenDrive()
		{
			//
			// Necessario per il supporto della finestra di progettazione
			//
			InitializeComponent();
		}




        /// <summary>
        /// Returns a largeImageList index for a file's icon and caches it per extension in the
        /// Estensione table. A cached extension reuses its row. Otherwise the icon is fetched
        /// through Win32Helper and appended, and a row is added when the name has an extension. The
        /// result is -1 when no icon is returned.
        /// </summary>
        private int AggiornaTabellaEstensioni(string nomeFile)
        {

            // The text from the last dot onward is the extension, so "a.tar.gz" gives ".gz". A
            // name with no dot keeps an empty extension and is never cached.
            int idx = nomeFile.LastIndexOf(".");
            string estensione = string.Empty;

            if (idx != -1)
            {
                estensione = nomeFile.Substring(idx);
                // Resets idx so that the dot's position is not taken for an image index when no
                // cached row exists.
                idx = -1;

                DataRow rw = dsDati.Tables["Estensione"].Rows.Find(estensione);

                if (rw != null)
                {
                    idx = (int)rw["NumeroBitmap"];
                }
            }

            if (idx == -1)
            {
                // The first getIcon result is only tested for null. The icon that is stored comes
                // from the second call.
                Win32Helper helper = new Win32Helper();
                Icon icone = helper.getIcon(nomeFile);

                if (icone != null)
                {
                    Icon icon = helper.getIcon(nomeFile, true);
                    largeImageList.Images.Add(icon);
                    // Images.Add appends, so the new icon is the last index.
                    idx = largeImageList.Images.Count - 1;

                    if (estensione != string.Empty)
                    {

                        DataRow row = dsDati.Tables["Estensione"].NewRow();

                        row["Codice"] = estensione;
                        row["NumeroBitmap"] = idx;

                        dsDati.Tables["Estensione"].Rows.Add(row);

                    }
                }


            }

            return idx;
        }
        /// <summary>
        /// Rebuilds lvesplora for folderPath. Folders are listed first with image 0, then each file
        /// with its own newly added icon. If the file listing fails, it shows the error and then
        /// falls back to the drive list or to the parent folder.
        /// </summary>
        private void GeneraListView(string folderPath)
        {
            lvesplora.Clear();
            // Each listing appends its files' icons again, after the ten designed images, so the
            // last listing's icons go first.
            while (largeImageList.Images.Count > 10)
            {
                largeImageList.Images.RemoveAt(10);
            }

            #region Add Directory
            try
            {
                // If listing the folders throws, the empty catch skips the rest of the folders and
                // the file listing is still tried.
                foreach (String dir in Directory.GetDirectories(folderPath))
                {
                    DirectoryInfo dinfo = new DirectoryInfo(dir);
                    AggiungiElementoListView(dinfo.Name, 0);
                }
                // Collapses doubled separators that callers produce by appending "\\" to a root.
                // For example, "E:\" + "\\" becomes "E:\". This runs only if the folder listing
                // succeeded, and it runs before the files are read.
                if (folderPath.Contains("\\\\"))
                {
                    folderPath = folderPath.Replace("\\\\", "\\");
                }
            }
            catch (Exception)
            {
            }
            #endregion

            #region Add Files
            try
            {
                // Each file gets its own appended icon and no per-extension cache is consulted, so
                // a folder with 200 files adds 200 images.
                foreach (string file in Directory.GetFiles(folderPath))
                {
                    FileInfo finfo = new FileInfo(file);
                    Win32Helper wh = new Win32Helper();

                    Icon icon = wh.getIcon(file, true);

                    largeImageList.Images.Add(icon);

                    AggiungiElementoListView(finfo.Name, largeImageList.Images.Count - 1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // 0x80070015 is Windows' "The device is not ready": a drive with no media in it.
                if (ex.HResult == unchecked((int)0x80070015))
                {
                    // Goes back to the drive list, because climbing to a parent folder cannot help
                    // when the drive has no media.
                    risorse();
                }
                else
                {

                    try
                    {
                        // A last separator at index 3 means a root written with a doubled
                        // separator, such as "E:\\". That shows the drive list. Otherwise the last
                        // segment is cut off and the listing retried, so "E:\Docs\Gone" climbs to
                        // "E:\Docs". With no separator left, Remove(-1) throws, and the empty
                        // catch stops the climb.
                        if (txtpercorso.Text.LastIndexOf("\\") == 3)
                        {
                            risorse();
                        }

                        else
                        {
                            txtpercorso.Text = txtpercorso.Text.Remove(txtpercorso.Text.LastIndexOf("\\"));
                            GeneraListView(txtpercorso.Text);
                        }

                    }
                    catch { }
                }
            }
            #endregion
        }
        /// <summary>
        /// Adds one item with the given text and image index. It does not touch largeImageList.
        /// </summary>
        private void AggiungiElementoListView(string Testo, int indice)
        {
            ListViewItem lvitem = new ListViewItem();
            lvitem.Text = Testo;
            lvitem.ImageIndex = indice;
            lvesplora.Items.Add(lvitem);
        }

        /// <summary>
        /// GeneraListView handles listing errors itself. This message appears only for an error
        /// that escapes it, such as one from risorse during its fallback.
        /// </summary>
        private void btnvai_Click(object sender, EventArgs e)
        {
            try
            {
                GeneraListView(txtpercorso.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("The path is not valid");
            }
        }

        private void lvesplora_ItemActivate(object sender, EventArgs e)
        {
            apri();
        }

        /// <summary>
        /// Deletes using the hidden labels that info set, not the focused item directly. A folder
        /// is deleted recursively with everything in it. Any failure shows "Access denied!"
        /// whatever its cause.
        /// </summary>
        private void eliminaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult r = MessageBox.Show("Do you want delete this file?", "Deleting file...", MessageBoxButtons.YesNo);

            if (r == DialogResult.Yes)
            {
                try
                {
                    if (lblindex.Text != "0")
                    {
                        FileInfo fi = new FileInfo(txtpercorso.Text + "\\" + lblfile.Text);
                        fi.Delete();

                        GeneraListView(txtpercorso.Text);
                    }
                    else if (lblindex.Text == "0")
                    {



                        DirectoryInfo di = new DirectoryInfo(txtpercorso.Text + "\\" + lblcartella.Text);
                        di.Delete(true);

                        GeneraListView(txtpercorso.Text);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Access denied!");
                }
            }
        }






        /// <summary>
        /// Runs on every selection change. info updates the details and hidden labels first, then
        /// the panel header image and the preview are refreshed. Each step swallows its own errors,
        /// so a folder or a non-image still ends with a valid display.
        /// </summary>
        private void lvesplora_SelectedIndexChanged(object sender, EventArgs e)
        {
            info();

            #region RINOMINARE
            try
            {
                // Both paths are built from the focused item's text, so MoveTo is given the file's
                // current path as its target. Folders and a missing focus end in the empty catch.
                lbltesto.Text = lvesplora.FocusedItem.Text;
                FileInfo FileToRename = new FileInfo(txtpercorso.Text + "\\" + lbltesto.Text);
                FileToRename.MoveTo(txtpercorso.Text + "\\" + lvesplora.FocusedItem.Text);
            }
            catch (Exception)
            {

            }
            #endregion
            #region LBLIMMAGINE
            try
            {
                // Shows the selected item's icon in the panel header. An index outside the list is
                // ignored.
                collapsiblePanel1.Image = largeImageList.Images[lvesplora.FocusedItem.ImageIndex];
            }
            catch (Exception)
            {
            }
            #endregion
            #region PBANTEPRIMA

            // The preview is a copy of the image, so that the file is not kept open, and the last
            // preview is disposed.
            if (pbanteprima.Image != null)
            {
                pbanteprima.Image.Dispose();
            }
            try
            {
                // Root paths already end in a separator, so no extra "\\" is inserted.
                if (txtpercorso.Text.EndsWith("\\"))
                {
                    using (Image anteprima = Image.FromFile((txtpercorso.Text + lvesplora.FocusedItem.Text).Replace('\\', Path.DirectorySeparatorChar)))
                    {
                        pbanteprima.Image = new Bitmap(anteprima);
                    }
                }
                else
                {
                    using (Image anteprima = Image.FromFile((txtpercorso.Text + "\\" + lvesplora.FocusedItem.Text).Replace('\\', Path.DirectorySeparatorChar)))
                    {
                        pbanteprima.Image = new Bitmap(anteprima);
                    }
                }
            }
            catch (Exception)
            {
                // Folders, drives and files that are not images land here and show the built-in
                // placeholder.
                pbanteprima.Image = Properties.Resources.nothumb2;
            }
            #endregion
        }



        /// <summary>
        /// Creates an empty "Zip archive N.zip" in the current folder. N starts at the number of
        /// .zip files already there and goes up until the name is free. With two archives, "Zip
        /// archive 2.zip" is tried first.
        /// </summary>
        private void archivioZipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo cartella = new DirectoryInfo(txtpercorso.Text);
            FileInfo[] esistenti = cartella.GetFiles("*.zip");

            int numero = esistenti.Length;
            while (File.Exists(txtpercorso.Text + "\\Zip archive " + numero + ".zip"))
            {
                numero++;
            }

            FileInfo nuovo = new FileInfo(txtpercorso.Text + "\\Zip archive " + numero + ".zip");
            // Create returns an open stream. Closing it leaves a zero-length file that the listing
            // can read.
            nuovo.Create().Close();
            GeneraListView(txtpercorso.Text + "\\");
        }

        /// <summary>
        /// Same numbering as the zip handler. With three .txt files present, the new file is "Txt
        /// file 3.txt" unless that name is taken.
        /// </summary>
        private void fileDiTestoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo cartella = new DirectoryInfo(txtpercorso.Text);
            FileInfo[] esistenti = cartella.GetFiles("*.txt");

            int numero = esistenti.Length;
            while (File.Exists(txtpercorso.Text + "\\Txt file " + numero + ".txt"))
            {
                numero++;
            }

            FileInfo nuovo = new FileInfo(txtpercorso.Text + "\\Txt file " + numero + ".txt");
            nuovo.Create().Close();
            GeneraListView(txtpercorso.Text + "\\");
        }

        /// <summary>
        /// Same numbering, but the name has no space before the number, for example "Bitmap
        /// image0.bmp". The file is zero bytes.
        /// </summary>
        private void immagineBitmapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo cartella = new DirectoryInfo(txtpercorso.Text);
            FileInfo[] esistenti = cartella.GetFiles("*.bmp");

            int numero = esistenti.Length;
            while (File.Exists(txtpercorso.Text + "\\Bitmap image" + numero + ".bmp"))
            {
                numero++;
            }

            FileInfo nuovo = new FileInfo(txtpercorso.Text + "\\Bitmap image" + numero + ".bmp");
            nuovo.Create().Close();
            GeneraListView(txtpercorso.Text + "\\");
        }

        /// <summary>
        /// Names the new folder "New folder" plus the count of existing subfolders, with no
        /// free-name loop. With three subfolders it tries "New folder3". If that exists, Create
        /// leaves it as it is and no new folder appears.
        /// </summary>
        private void cartellaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo cartella = new DirectoryInfo(txtpercorso.Text);
            DirectoryInfo[] esistenti = cartella.GetDirectories();

            DirectoryInfo nuovo = new DirectoryInfo(txtpercorso.Text + "\\New folder" + esistenti.Length);
            nuovo.Create();

            GeneraListView(txtpercorso.Text + "\\");
        }

        /// <summary>
        /// The added separator is collapsed by GeneraListView for root paths.
        /// </summary>
        private void aggiornaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeneraListView(txtpercorso.Text + "\\");
        }

        /// <summary>
        /// Clears the Delete shortcut while a name is being edited, so that the Delete key edits
        /// text instead of starting a deletion. AfterLabelEdit sets it back to Delete at its end.
        /// </summary>
        private void lvesplora_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            eliminaToolStripMenuItem.ShortcutKeys = Keys.None;
        }

        /// <summary>
        /// Renames the edited item on disk and relists the folder. A null Label means the edit was
        /// cancelled. FocusedItem.Text still holds the old name here, because the new text is
        /// applied only after this event.
        /// </summary>
        private void lvesplora_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                lblrinomina.Text = e.Label;
                lbltesto.Text = lvesplora.FocusedItem.Text;

                // The separator is added unless the folder is a root that ends with one, and
                // folders, with image index 0, are moved as folders.
                string cartella = txtpercorso.Text.EndsWith(Path.DirectorySeparatorChar.ToString()) ? txtpercorso.Text : txtpercorso.Text + "\\";
                if (e.Label == null)
                {
                    e.CancelEdit = true;
                }
                else if (lvesplora.FocusedItem.ImageIndex == 0)
                {
                    Directory.Move(cartella + lbltesto.Text, cartella + lblrinomina.Text);
                }
                else
                {
                    FileInfo FileToRename = new FileInfo(cartella + lbltesto.Text);
                    FileToRename.MoveTo(cartella + lblrinomina.Text);
                }


                GeneraListView(txtpercorso.Text);
            }
            catch (FileNotFoundException)
            {
                // On FileNotFoundException, it retries with "\\" always inserted between folder
                // and name, and always relists, whether or not the retry works.
                try
                {
                    lblrinomina.Text = e.Label;
                    lbltesto.Text = lvesplora.FocusedItem.Text;

                    FileInfo FileToRename = new FileInfo(txtpercorso.Text + "\\" + lbltesto.Text);
                    FileToRename.MoveTo(txtpercorso.Text + "\\" + lblrinomina.Text);


                    GeneraListView(txtpercorso.Text);
                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show("Access to file denied!");
                    GeneraListView(txtpercorso.Text);
                }
                catch (Exception )
                {
                    GeneraListView(txtpercorso.Text);
                }
            }
            catch (Exception ex)
            {
                GeneraListView(txtpercorso.Text);
                MessageBox.Show(ex.Message);
            }
            // Runs on every path, including errors, so the Delete shortcut is active again after
            // any edit.
            eliminaToolStripMenuItem.ShortcutKeys = Keys.Delete;
        }

        private void lvesplora_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts every kind of drag. Whether the data is usable is checked only on drop.
            e.Effect = DragDropEffects.All;
        }

        private void lvesplora_DragDrop(object sender, DragEventArgs e)
        {
            try
            {

                // FileDrop yields full paths. Data that is not files makes path null, and reading
                // its Length throws into the catch below.
                string[] path = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                int i = 0;
                while (i < path.Length)
                {
                    string nomefile = Path.GetFileName(path[i]);

                    // The name is shown at once. The copy does not overwrite, so a name that
                    // already exists throws and stops the remaining files. The relist is then
                    // skipped, and the names already added stay visible.
                    lvesplora.Items.Add(nomefile);
                    System.IO.File.Copy(path[i], txtpercorso.Text + "\\" + nomefile);
                    i++;
                }
                GeneraListView(txtpercorso.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shortens txtpercorso at the last backslash and lists the result with a trailing
        /// separator. Any error is ignored.
        /// </summary>
        private void tssuperiore_Click(object sender, EventArgs e)
        {
            try
            {
                if ((txtpercorso.Text.LastIndexOf(@"\")) == txtpercorso.Text.Length - 1)
                {
                    txtpercorso.Text = txtpercorso.Text.Remove(txtpercorso.Text.LastIndexOf(@"\") - 1);
                    string cartellaSuperiore = txtpercorso.Text.Remove(txtpercorso.Text.LastIndexOf(@"\") - 1);
                    GeneraListView(cartellaSuperiore + "\\");
                    txtpercorso.Text = cartellaSuperiore + "\\";

                }
                else
                {
                    string cartellaSuperiore = txtpercorso.Text.Remove(txtpercorso.Text.LastIndexOf(@"\") - 1);
                    GeneraListView(cartellaSuperiore + "\\");
                    txtpercorso.Text = cartellaSuperiore + "\\";

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The form always opens on the drive list, with txtpercorso empty.
        /// </summary>
        private void RisorsePenDrive_Load(object sender, EventArgs e)
        {
            
            risorse();

        }

        /// <summary>
        /// Builds the same drive list as risorse.
        /// </summary>
        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            lvesplora.Clear();

            SelectQuery sq = new SelectQuery("SELECT * FROM Win32_LogicalDisk");


            using (ManagementObjectSearcher moSearch = new ManagementObjectSearcher(sq))
            {
                foreach (ManagementObject mo in moSearch.Get())
                {
                    string DeviceID = mo.GetPropertyValue("DeviceId").ToString();

                    DriveInfo driveInfo = new DriveInfo(DeviceID);

                    if (driveInfo.DriveType == DriveType.CDRom)
                    {
                        lvesplora.Items.Add(DeviceID, 7);
                    }
                    else if (driveInfo.DriveType == DriveType.Fixed)
                    {
                        lvesplora.Items.Add(DeviceID, 6);
                    }
                    else if (driveInfo.DriveType == DriveType.Network)
                    {
                        lvesplora.Items.Add(DeviceID, 8);
                    }
                    else if (driveInfo.DriveType == DriveType.Removable)
                    {
                        lvesplora.Items.Add(DeviceID, 9);
                    }
                }
            }
        }





        /// <summary>
        /// Each click opens a new prop_desk window as a child of this form's MDI parent.
        /// </summary>
        private void btnproprieta_Click(object sender, EventArgs e)
        {
            prop_desk prop = new prop_desk();
            prop.MdiParent = MdiParent;
            prop.Show();
        }

        /// <summary>
        /// Goes up one level. A path of three characters or fewer, such as "E:\", shows the drive
        /// list and clears the path, which also disables this button through TextChanged. Otherwise
        /// the parent, for example "E:\" for "E:\Docs", is listed. Errors are ignored.
        /// </summary>
        private void btnsuperiore_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtpercorso.Text.Length <= 3)
                {
                    risorse();
                    txtpercorso.Text = "";
                }
                else
                {
                    DirectoryInfo di = new DirectoryInfo(txtpercorso.Text);
                    txtpercorso.Text = di.Parent.FullName;
                    GeneraListView(txtpercorso.Text);
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the drive list but leaves txtpercorso as it was.
        /// </summary>
        private void btnhome_Click(object sender, EventArgs e)
        {
            risorse();
        }
        /// <summary>
        /// Lists every logical disk that WMI reports, by its device ID such as "C:". Optical,
        /// fixed, network and removable drives get images 7, 6, 8 and 9, matching the keys set in
        /// InitializeComponent. Other drive types are left out.
        /// </summary>
        private void risorse()
        {
            lvesplora.Clear();

            SelectQuery sq = new SelectQuery("SELECT * FROM Win32_LogicalDisk");


            using (ManagementObjectSearcher moSearch = new ManagementObjectSearcher(sq))
            {
                foreach (ManagementObject mo in moSearch.Get())
                {
                    string DeviceID = mo.GetPropertyValue("DeviceId").ToString();

                    DriveInfo driveInfo = new DriveInfo(DeviceID);

                    if (driveInfo.DriveType == DriveType.CDRom)
                    {
                        lvesplora.Items.Add(DeviceID, 7);
                    }
                    else if (driveInfo.DriveType == DriveType.Fixed)
                    {
                        lvesplora.Items.Add(DeviceID, 6);
                    }
                    else if (driveInfo.DriveType == DriveType.Network)
                    {
                        lvesplora.Items.Add(DeviceID, 8);
                    }
                    else if (driveInfo.DriveType == DriveType.Removable)
                    {
                        lvesplora.Items.Add(DeviceID, 9);
                    }
                }
            }

        }

        /// <summary>
        /// Relists the current folder whenever any context menu item is clicked, in addition to
        /// that item's own Click handler.
        /// </summary>
        private void Azioni_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            GeneraListView(txtpercorso.Text);
        }

        /// <summary>
        /// The up button works only while a path is shown. An empty path means the drive list.
        /// </summary>
        private void txtpercorso_TextChanged(object sender, EventArgs e)
        {
            if (txtpercorso.Text != "")
            {
                btnsuperiore.Enabled = true;
            }
            else
            {
                btnsuperiore.Enabled = false;
            }
        }

        /// <summary>
        /// Same steps as the menu delete, but without a catch, so a failed delete raises an
        /// exception out of the handler.
        /// </summary>
        private void llelimina_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult r = MessageBox.Show("Do you want delete this file?", "Deleting file...", MessageBoxButtons.YesNo);

            if (r == DialogResult.Yes)
            {
                if (lblindex.Text != "0")
                {
                    FileInfo fi = new FileInfo(txtpercorso.Text + "\\" + lblfile.Text);
                    fi.Delete();

                    GeneraListView(txtpercorso.Text);
                }
                else if (lblindex.Text == "0")
                {



                    DirectoryInfo di = new DirectoryInfo(txtpercorso.Text + "\\" + lblcartella.Text);
                    di.Delete(true);

                    GeneraListView(txtpercorso.Text);
                }
            }
        }

        private void llapri_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            apri();
        }

        /// <summary>
        /// The handler attached to the "Delete the selected file..." link. It works like the menu
        /// delete, including the "Access denied!" message for any failure.
        /// </summary>
        private void llelimina_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult r = MessageBox.Show("Do you want delete this file?", "Deleting file...", MessageBoxButtons.YesNo);

            if (r == DialogResult.Yes)
            {
                try
                {
                    if (lblindex.Text != "0")
                    {
                        FileInfo fi = new FileInfo(txtpercorso.Text + "\\" + lblfile.Text);
                        fi.Delete();

                        GeneraListView(txtpercorso.Text);
                    }
                    else if (lblindex.Text == "0")
                    {



                        DirectoryInfo di = new DirectoryInfo(txtpercorso.Text + "\\" + lblcartella.Text);
                        di.Delete(true);

                        GeneraListView(txtpercorso.Text);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Access denied!");
                }
            }
        }

        private void txtpercorso_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key. It lists the typed path just as btnvai does.
            if (e.KeyChar == '\r')
            {
                try
                {
                    GeneraListView(txtpercorso.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show("The path is not valid");
                }
            }
        }
	}
}
