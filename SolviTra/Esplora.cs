/*
 * A Windows Forms file browser window: it lists a folder's subfolders and files as large icons in
 * lvesplora, and keeps the current folder in the toolbar text box txtpercorso. Navigating,
 * creating, renaming, deleting, dropping files and refreshing all end by calling GeneraListView,
 * which rebuilds both the items and the icon list. Image index 0 means a folder everywhere:
 * directories are added with it, and each file gets its own icon appended after it. The selection
 * handler copies the focused item's name and image index into hidden labels, and the delete and
 * rename handlers later read those labels. The starting folder comes from the form's Tag when it
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Diagnostics;

namespace SolviTra
{
	/// <summary>
	/// Descrizione di riepilogo per Esplora.
	/// </summary>
	public class Esplora : System.Windows.Forms.Form
	{
		#region Campi

		/// <summary>
		/// Windows Script Host COM objects, replaced on every call to apriCollegamento and used
		/// only there.
		/// </summary>
		IWshRuntimeLibrary.WshShell wsh;
		IWshRuntimeLibrary.WshShortcut wshsc;
		
		#endregion
		
		#region Costruttore

		public Esplora()
		{ 
			InitializeComponent();			
		}

		#endregion
		
		#region Utilities
		
		/// <summary>
		/// Reads the shortcut file through Windows Script Host to get its TargetPath and starts
		/// that target, so a .lnk opens what it points to rather than the link file itself.
		/// </summary>
		public void apriCollegamento(string nomefilelnk){
			wsh = new IWshRuntimeLibrary.WshShell();
			wshsc = (IWshRuntimeLibrary.WshShortcut)wsh.CreateShortcut(nomefilelnk);
			Process.Start(wshsc.TargetPath);
		}
		
		/// <summary>
		/// Carica dall'archivio delle estensioni, l'indice dell'immagine da visualizzare per i file
		/// aventi l'estensione specificata come parametro
		/// </summary>
		/// <param name="nomeFile">Nome file</param>
		/// <returns>indice bitmap</returns>
		private  int AggiornaTabellaEstensioni(string nomeFile)
		{
			// The extension keeps its dot, e.g. "report.pdf" gives ".pdf", which is the key looked
			// up in the Estensione table.
			int indice = nomeFile.LastIndexOf(".");
			String ext=string.Empty;
			
			//controlla la presenza di un estensione, 
			//se presenta una ricava il numero della bitmap da visualizzare
			if (indice!= -1)
			{
				ext=nomeFile.Substring(indice);
				indice = -1;
				
				// Rows.Find searches the table's primary key column Codice, so each extension has
				// at most one cached image index.
				DataRow dr = this.dsDati.Tables["Estensione"].Rows.Find(ext);
				if (dr != null)
				{
					indice = (int)dr["NumeroBitmap"];
				}
			}

			//se non trova nessun indice allora effettua la ricerca dell'icona, se la trova
			//gli assegna un nuovo indice e successivamente aggiorna la tabella delle estensioni
			if (indice == -1)
			{
				Win32Helper h = new Win32Helper();
				// The first getIcon call only checks that an icon can be obtained; the icon
				// actually stored comes from the second call with the extra true argument.
				Icon recuperaIcona = h.getIcon(nomeFile);
				
				if (recuperaIcona != null)
				{
					Icon icon = h.getIcon(nomeFile, true);
					this.largeImageList.Images.Add(icon);
					
					// The new icon is the last image, so its index is Count - 1; e.g. with the
					// folder image plus two file icons the new one gets index 3.
					indice = this.largeImageList.Images.Count - 1;

					// A name without a dot gets an icon but no cache row, so the lookup is
					// repeated every time for such names.
					if (ext!= string.Empty)
					{
						DataRow dr = this.dsDati.Tables["Estensione"].NewRow();
						
						dr["Codice"] = ext;
						dr["NumeroBitmap"] = indice;
						
						this.dsDati.Tables["Estensione"].Rows.Add(dr);			
					}
				}
			}
			
			return(indice);
			
		}

		/// <summary>
		/// Metodo utilizzato per generare la visualizzazione dell'elenco del contenuto della cartella
		/// specificata come parametro
		/// </summary>
		/// <param name="folderPath">Nome della cartella di cui visualizzare il contenuto</param>
		private void GeneraListView(String folderPath)
		{
			lvesplora.Clear();
			// Each listing appends its files' icons again, so the last listing's icons go first.
			while (largeImageList.Images.Count > 1)
			{
				// Removing at 1 repeatedly leaves only the image at index 0, the folder image
				// loaded from resources, which every directory entry keeps using.
				largeImageList.Images.RemoveAt(1);
			}
			
			try
			{
				// Subfolders come first and all use image 0; errors while reading them are
				// swallowed so the file listing is still attempted.
				foreach (String d in Directory.GetDirectories(folderPath))
				{
					DirectoryInfo DiInfo = new DirectoryInfo(d);
					
					AggiungiElementoListView(DiInfo.Name, 0);				
				}
				if(folderPath.Contains(@"\\"))
				{
					// Callers such as the refresh and new-item handlers pass the path with an
					// extra trailing backslash, e.g. "C:\dir\" + "\" gives "C:\dir\\", which this
					// collapses to "C:\dir\" before GetFiles.
					folderPath=folderPath.Replace(@"\\",@"\");
				}
			}
			catch{}
			
			
			try
			{
				foreach (String f in Directory.GetFiles(folderPath))
				{
					FileInfo fInfo = new FileInfo(f);	
					Win32Helper h=new Win32Helper();
					Icon icon = h.getIcon(f, true);
					// Each file appends its own icon, even when files share an extension, and the
					// item points at that last image.
					largeImageList.Images.Add(icon);
					
					AggiungiElementoListView(fInfo.Name, (largeImageList.Images.Count)-1);	
				}				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message+Environment.NewLine+ex.StackTrace);
			}						
		}
		
		/// <summary>
		/// The index refers to largeImageList; 0 makes the item a folder for every handler that
		/// checks ImageIndex.
		/// </summary>
		private void AggiungiElementoListView(string Testo, int indice)
		{
			ListViewItem li = new ListViewItem();

			li.Text = Testo;
			li.ImageIndex = indice;

			this.lvesplora.Items.Add(li);
		}
		#endregion
		
		
		#region Eventi
		
		void btnvai_Click(object sender, EventArgs e)
		{	
			try
			{
				this.GeneraListView(txtpercorso.Text);
			}
			catch(Exception)
			{
				MessageBox.Show("The path is not valid");
			}
		}
		
		/// <summary>
		/// Double-click or Enter on an item: a folder is entered by appending its name to the path
		/// (adding a backslash only if one is missing), a .lnk is followed to its target, and any
		/// other file is passed to Process.Start.
		/// </summary>
		void lvesplora_ItemActivate(object sender, EventArgs e)
		{
			if (lvesplora.FocusedItem!=null)
			{
				FileInfo InfoFile= new FileInfo(this.txtpercorso.Text+"\\"+this.lvesplora.FocusedItem.Text);
				
				try
				{
					if (lvesplora.FocusedItem.ImageIndex == 0)
						{
							if (!txtpercorso.Text.EndsWith("\\"))
								this.txtpercorso.Text += "\\" + this.lvesplora.FocusedItem.Text;	
							else
								this.txtpercorso.Text += this.lvesplora.FocusedItem.Text;	
							this.GeneraListView(this.txtpercorso.Text);
							
						}
					else
						{
							if (InfoFile.Extension==".lnk")
							{
								try
								{ this.apriCollegamento(this.txtpercorso.Text + "\\"+ this.lvesplora.FocusedItem.Text);	
								}
								catch(Exception ex)
								{
									MessageBox.Show(ex.Message);
								}
								
							}
							else
								Process.Start(this.txtpercorso.Text + "\\"+ this.lvesplora.FocusedItem.Text);
							
						}
					
					
				}
				catch(Exception ex)
				{
					
					MessageBox.Show(ex.Message);				
				}
			}
			
		}
		
		/// <summary>
		/// Works on the names recorded by lvesplora_SelectedIndexChanged: lblindex "0" means a
		/// folder named by lblcartella, deleted recursively with all its contents, otherwise the
		/// file named by lblfile.
		/// </summary>
		void eliminaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult result=MessageBox.Show("Do you want delete this file?","Deleting file...",MessageBoxButtons.YesNo);
			if (result==DialogResult.Yes)
			{
				try
					{if (lblindex.Text!="0")
					{
						FileInfo InfoFile= new FileInfo(txtpercorso.Text+"\\"+lblfile.Text);
						InfoFile.Delete();
						this.GeneraListView(txtpercorso.Text);
					}
						else if (lblindex.Text=="0")
						{
							DirectoryInfo DirInfo=new DirectoryInfo(txtpercorso.Text+"\\"+lblcartella.Text);
							DirInfo.Delete(true);
							this.GeneraListView(txtpercorso.Text);
						}
					}
				catch(Exception)
				{
					MessageBox.Show("Access denied!");
				}
				
			}
			
		}
		/// <summary>
		/// With no focused item the property accesses throw, so each block falls back to its catch:
		/// the info labels show "N/A" and the preview shows the placeholder image.
		/// </summary>
		void lvesplora_SelectedIndexChanged(object sender, EventArgs e)
		{

			try
			{
				this.lblimmagine.ImageIndex=this.lvesplora.FocusedItem.ImageIndex;
				if (lvesplora.FocusedItem.ImageIndex == 0)
				{
					DirectoryInfo DirInfo=new DirectoryInfo(this.txtpercorso.Text+"\\"+this.lvesplora.FocusedItem.Text);
							
					lblcreazionelibero.Text="Created: "+DirInfo.CreationTime.ToString();
					lblmodificaoccupato.Text="Modified:"+DirInfo.LastWriteTime;
				
				}
				else
				{
					FileInfo InfoFile= new FileInfo(this.txtpercorso.Text+"\\"+this.lvesplora.FocusedItem.Text);
					
					// Sizes use decimal units and are rounded to two places, e.g. 1,500,000 bytes
					// gives 1.5 MB; all three values are computed but only one is shown.
					decimal Gb=Math.Round((decimal)InfoFile.Length/1000000000, 2);
					
					decimal MegaByte=Math.Round((decimal)InfoFile.Length/1000000, 2);
					
					decimal KiloByte=Math.Round((decimal)InfoFile.Length/1000, 2);
					
					decimal Byte=InfoFile.Length;
					lblmodificaoccupato.Text="Modified:"+InfoFile.LastWriteTime;
					
					// Ranges touch at their edges, but the first true branch wins: exactly 1000
					// bytes shows "1000Byte" and exactly 1,000,000 shows "1000KB".
					if (InfoFile.Length<=1000)
					{
						this.lbldimensione.Text="Occuped space: "+Byte.ToString()+"Byte";
						this.lblcreazionelibero.Text="Created: "+InfoFile.CreationTime;
					}
					else if((InfoFile.Length>=1000)&&(InfoFile.Length<=1000000))
					{
						this.lbldimensione.Text="Occuped space: "+KiloByte.ToString()+"KB";
						this.lblcreazionelibero.Text="Created: "+InfoFile.CreationTime;
					}
					else if((InfoFile.Length>=1000000)&&(InfoFile.Length<=1000000000))
					{
						this.lbldimensione.Text="Occuped space: "+MegaByte.ToString()+"MB";
						this.lblcreazionelibero.Text="Created: "+InfoFile.CreationTime;
					}
					else if(InfoFile.Length>=1000000000)
					{
						this.lbldimensione.Text="Occuped space: "+Gb.ToString()+"GB";
						this.lblcreazionelibero.Text="Created: "+InfoFile.CreationTime;
					}
				
				}
				
				
			}
			catch(Exception)
			{
				lblmodificaoccupato.Text="N/A";
				lblcreazionelibero.Text="N/A";
				lbldimensione.Text="N/A";
			}
			
			try
			{
				if (lvesplora.FocusedItem.ImageIndex == 0)
				{
					this.lblcartella.Text=this.lvesplora.FocusedItem.Text;
				}
				this.lblfile.Text=this.lvesplora.FocusedItem.Text;
				// lblindex keeps the image index as text, which the delete handlers compare with
				// "0" to choose between folder and file.
				this.lblindex.Text=this.lvesplora.FocusedItem.ImageIndex.ToString();
			}
			catch{}
			
		

			try
			{
			// lbltesto keeps the name the item had when selected; lvesplora_AfterLabelEdit uses it
			// as the old name of a rename.
			this.lbltesto.Text=this.lvesplora.FocusedItem.Text;
			this.collapsiblePanel1.Image=largeImageList.Images[this.lvesplora.FocusedItem.ImageIndex];
			FileInfo f1=new FileInfo(this.txtpercorso.Text+"\\"+lbltesto.Text);
			f1.MoveTo(this.txtpercorso.Text+"\\"+this.lvesplora.FocusedItem.Text);
			
			}
			catch{}
			
			try
			{
				//anteprima: a copy of the image, so that the file is not kept open
				if (pbanteprima.Image!=null)
					pbanteprima.Image.Dispose();
				using (Image anteprima=Bitmap.FromFile((txtpercorso.Text+"\\"+this.lvesplora.FocusedItem.Text).Replace('\\', Path.DirectorySeparatorChar)))
					pbanteprima.Image=new Bitmap(anteprima);
			}
			catch(Exception)
			{
				pbanteprima.Image=Properties.Resources.nothumb2;
			}

		}
		/// <summary>
		/// The numbering starts at the count of existing .zip files and increases until the name is
		/// free; e.g. with two .zip files it tries "Zip archive 2.zip", then 3 if that exists.
		/// Create().Close() releases the file handle right away.
		/// </summary>
		void archivioZipToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DirectoryInfo dir=new DirectoryInfo(txtpercorso.Text);
			FileInfo[] filei=dir.GetFiles("*.zip");
			int numero=filei.Length;
			while (File.Exists(txtpercorso.Text+@"\"+"Zip archive "+numero+".zip"))
				numero++;
			
			FileInfo f =new FileInfo(txtpercorso.Text+@"\"+"Zip archive "+numero+".zip");
			f.Create().Close();
			GeneraListView(txtpercorso.Text+@"\");
		}
		
		void fileDiTestoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DirectoryInfo dir=new DirectoryInfo(txtpercorso.Text);
			FileInfo[] filei=dir.GetFiles("*.txt");
			int numero=filei.Length;
			while (File.Exists(txtpercorso.Text+@"\"+"Txt file "+numero+".txt"))
				numero++;
			
			FileInfo f =new FileInfo(txtpercorso.Text+@"\"+"Txt file "+numero+".txt");
			f.Create().Close();
			GeneraListView(txtpercorso.Text+@"\");
		}
		
		void immagineBitmapToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DirectoryInfo dir=new DirectoryInfo(txtpercorso.Text);
			FileInfo[] filei=dir.GetFiles("*.bmp");
			int numero=filei.Length;
			while (File.Exists(txtpercorso.Text+@"\"+"Bitmap Image "+numero+".bmp"))
				numero++;
			
			FileInfo f =new FileInfo(txtpercorso.Text+@"\"+"Bitmap Image "+numero+".bmp");
			f.Create().Close();
			GeneraListView(txtpercorso.Text+@"\");
		}
		
		/// <summary>
		/// Fires for every context menu item, on top of that item's own Click handler, so any menu
		/// action is followed by a relisting.
		/// </summary>
		void Azioni_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			
				this.GeneraListView(this.txtpercorso.Text);
				
			
		}
		
		void cartellaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DirectoryInfo dir=new DirectoryInfo(txtpercorso.Text);
			DirectoryInfo[] cartelle=dir.GetDirectories();
			
			// The number is the current subfolder count, e.g. three subfolders give "Nuova
			// cartella3"; no existence check is made before Create.
			DirectoryInfo f =new DirectoryInfo(txtpercorso.Text+@"\"+"Nuova cartella"+cartelle.Length);
			f.Create();
			GeneraListView(txtpercorso.Text+@"\");
		}
		
		void aggiornaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			GeneraListView(txtpercorso.Text+@"\");
		}
		
		/// <summary>
		/// Label is null when the edit ends without a change, and the edit is then cancelled.
		/// Otherwise the item is renamed on disk from the name saved in lbltesto to the new label,
		/// as a file or as a folder depending on image index 0.
		/// </summary>
		void lvesplora_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			try{ 
				this.lblrinomina.Text=e.Label;
				if (e.Label==null)
					e.CancelEdit=true;
				else if (lvesplora.FocusedItem.ImageIndex!=0)
				{
				File.Move(this.txtpercorso.Text+"\\"+this.lbltesto.Text,txtpercorso.Text+"\\"+lblrinomina.Text);
				GeneraListView(txtpercorso.Text);
				}
				else
				{
					Directory.Move(this.txtpercorso.Text+"\\"+this.lbltesto.Text,txtpercorso.Text+"\\"+lblrinomina.Text);
					this.GeneraListView(this.txtpercorso.Text);
				}
				}
			catch(Exception ex){MessageBox.Show(ex.Message);}
			// Restores the Delete shortcut that lvesplora_BeforeLabelEdit removed, so the key
			// works as a shortcut again once editing ends.
			eliminaToolStripMenuItem.ShortcutKeys=Keys.Delete;
			
		}
		
		void lvesplora_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect=DragDropEffects.All;
		}
		
		/// <summary>
		/// FileDrop data is an array of full paths; each one is copied into the current folder
		/// under its own file name. File.Copy does not overwrite, so a name that already exists
		/// throws, and the catch relists the folder so the items added here are replaced.
		/// </summary>
		void lvesplora_DragDrop(object sender, DragEventArgs e)
		{
			
			
			
			try{
			
				string[] s=(string[])e.Data.GetData(DataFormats.FileDrop, false);
					int i=0;
					
					for (i=0; i<s.Length;i++)
					{
					string nomefile=Path.GetFileName(s[i]);
					this.lvesplora.Items.Add(nomefile);
					File.Copy(s[i], this.txtpercorso.Text+@"\"+nomefile);
					}
					this.GeneraListView(this.txtpercorso.Text);
			}
			catch(Exception ex){MessageBox.Show(ex.Message);
				this.GeneraListView(this.txtpercorso.Text);}
			
		}
		
		void tssuperiore_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.txtpercorso.Text.LastIndexOf(@"\")==this.txtpercorso.Text.Length-1)
				{
					this.txtpercorso.Text=this.txtpercorso.Text.Remove(this.txtpercorso.Text.LastIndexOf(@"\")-1);
					string cartellaSuperiore=this.txtpercorso.Text.Remove(this.txtpercorso.Text.LastIndexOf(@"\")-1); 
					this.GeneraListView(cartellaSuperiore+@"\");
					this.txtpercorso.Text=cartellaSuperiore+@"\";
				}
				else
				{
					string cartellaSuperiore=this.txtpercorso.Text.Remove(this.txtpercorso.Text.LastIndexOf(@"\")-1); 
					this.GeneraListView(cartellaSuperiore+@"\");
					this.txtpercorso.Text=cartellaSuperiore+@"\";
				}
				
			}
			catch{}
		}
		
		/// <summary>
		/// Tag must be set before the form loads. Without "Autorun - " in the title it is a folder
		/// name under the application's Desktop folder; with it, Tag is used as the full path.
		/// </summary>
		void Esplora_Load(object sender, EventArgs e)
		{
			desktop d=new desktop();
			// The form can grow no larger than the width and height reported by desktop.
			this.MaximumSize=new Size(d.Width,d.Height);
			
			if(!this.Text.Contains("Autorun - "))
			{
				this.lblnome.Text=this.Tag.ToString();
				this.GeneraListView(Application.StartupPath+"\\Desktop\\"+lblnome.Text);
				this.txtpercorso.Text=Application.StartupPath+"\\Desktop\\"+lblnome.Text;
				return;
			}
			if(this.Text.Contains("Autorun - "))
			{
				this.lblnome.Text=this.Tag.ToString();
				this.GeneraListView(lblnome.Text);
				this.txtpercorso.Text=lblnome.Text;
			}
			
		}
		
		void btnsuperiore_Click(object sender, EventArgs e)
		{
			try
			{
				if(this.txtpercorso.Text.Contains(this.txtpercorso.Text))
				{
					// Cuts the path at its last backslash, e.g. "C:\a\b" becomes "C:\a".
					this.txtpercorso.Text=this.txtpercorso.Text.Remove(this.txtpercorso.Text.LastIndexOf("\\"));
					this.GeneraListView(this.txtpercorso.Text);
				}
			}
			catch{}
		}
		
		/// <summary>
		/// The go button is enabled only while the path box contains text.
		/// </summary>
		void txtpercorso_TextChanged(object sender, EventArgs e)
		{
			if (this.txtpercorso.Text!="")
				this.btnvai.Enabled=true;
			else
				this.btnvai.Enabled=false;
		}
		
		/// <summary>
		/// Removes the Delete shortcut while a label is being edited, so pressing Delete edits the
		/// text instead of running the delete menu item.
		/// </summary>
		void lvesplora_BeforeLabelEdit(object sender, LabelEditEventArgs e)
		{
			eliminaToolStripMenuItem.ShortcutKeys=Keys.None;
		}
		
		void ribbonRoundButton1_Click(object sender, EventArgs e)
		{
			try
			{
				DirectoryInfo dinf=new DirectoryInfo(this.txtpercorso.Text);
				// At a drive root Parent is null, the exception is swallowed, and the path stays
				// as it is.
				this.txtpercorso.Text=dinf.Parent.FullName;
				this.GeneraListView(txtpercorso.Text);
			}
			catch{}
		}
		
		/// <summary>
		/// Runs the same logic as lvesplora_ItemActivate for the focused item.
		/// </summary>
		void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (lvesplora.FocusedItem!=null)
			{
				FileInfo InfoFile= new FileInfo(this.txtpercorso.Text+"\\"+this.lvesplora.FocusedItem.Text);
				
				try
				{
					if (lvesplora.FocusedItem.ImageIndex == 0)
						{
							if (!txtpercorso.Text.EndsWith("\\"))
								this.txtpercorso.Text += "\\" + this.lvesplora.FocusedItem.Text;	
							else
								this.txtpercorso.Text += this.lvesplora.FocusedItem.Text;	
							this.GeneraListView(this.txtpercorso.Text);
							
						}
					else
						{
							if (InfoFile.Extension==".lnk")
							{
								try
								{ this.apriCollegamento(this.txtpercorso.Text + "\\"+ this.lvesplora.FocusedItem.Text);	
								}
								catch(Exception ex)
								{
									MessageBox.Show(ex.Message);
								}
								
							}
							else
								Process.Start(this.txtpercorso.Text + "\\"+ this.lvesplora.FocusedItem.Text);
							
						}
					
					
				}
				catch(Exception ex)
				{
					
					MessageBox.Show(ex.Message);				
				}
			}
		}
		
		/// <summary>
		/// Runs the same logic as eliminaToolStripMenuItem_Click, using the labels filled in by the
		/// last selection.
		/// </summary>
		void lldel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DialogResult result=MessageBox.Show("Do you want delete this file?","Deleting file...",MessageBoxButtons.YesNo);
			if (result==DialogResult.Yes)
			{
				try
					{if (lblindex.Text!="0")
					{
						FileInfo InfoFile= new FileInfo(txtpercorso.Text+"\\"+lblfile.Text);
						InfoFile.Delete();
						this.GeneraListView(txtpercorso.Text);
					}
						else if (lblindex.Text=="0")
						{
							DirectoryInfo DirInfo=new DirectoryInfo(txtpercorso.Text+"\\"+lblcartella.Text);
							DirInfo.Delete(true);
							this.GeneraListView(txtpercorso.Text);
						}
					}
				catch(Exception)
				{
					MessageBox.Show("Access denied!");
				}
				
			}
		}
		
		void txtpercorso_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter in the path box navigates the same way as the go button.
			if (e.KeyChar=='\r')
			{
				try
			{
				this.GeneraListView(txtpercorso.Text);
			}
			catch(Exception)
			{
				MessageBox.Show("The path is not valid");
			}
			}
		}  
		#endregion
		
		protected override void Dispose( bool disposing )
		{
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
		/// Builds the controls and wires their events. largeImageList is loaded from the form's
		/// resources with the folder image at index 0, and the Estensione table is keyed on Codice
		/// so each extension is found through Rows.Find.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Esplora));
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
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.ribbonRoundButton1 = new System.Windows.Forms.ToolStripButton();
			this.txtpercorso = new System.Windows.Forms.ToolStripTextBox();
			this.btnvai = new System.Windows.Forms.ToolStripButton();
			this.lblsolonome = new System.Windows.Forms.Label();
			this.lblcartella = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lblmodificaoccupato = new System.Windows.Forms.Label();
			this.lblcreazionelibero = new System.Windows.Forms.Label();
			this.lbldimensione = new System.Windows.Forms.Label();
			this.lblimmagine = new System.Windows.Forms.Label();
			this.lbltesto = new System.Windows.Forms.Label();
			this.lblrinomina = new System.Windows.Forms.Label();
			this.lblindex = new System.Windows.Forms.Label();
			this.lblfile = new System.Windows.Forms.Label();
			this.lblnome = new System.Windows.Forms.Label();
			this.collapsiblePanelBar1 = new Salamander.Windows.Forms.CollapsiblePanelBar();
			this.collapsiblePanel1 = new Salamander.Windows.Forms.CollapsiblePanel();
			this.pbanteprima = new System.Windows.Forms.PictureBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.lldel = new System.Windows.Forms.LinkLabel();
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
			this.lvesplora.Location = new System.Drawing.Point(175, 32);
			this.lvesplora.Name = "lvesplora";
			this.lvesplora.Size = new System.Drawing.Size(422, 382);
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
			this.Azioni.Size = new System.Drawing.Size(129, 70);
			this.Azioni.Text = "Azioni";
			this.Azioni.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.Azioni_ItemClicked);
			// 
			// eliminaToolStripMenuItem
			// 
			this.eliminaToolStripMenuItem.Image = global::SolviTra.Properties.Resources.recycled;
			this.eliminaToolStripMenuItem.Name = "eliminaToolStripMenuItem";
			this.eliminaToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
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
			this.nuovoToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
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
			this.aggiornaToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			this.aggiornaToolStripMenuItem.Text = "Aggiorna";
			this.aggiornaToolStripMenuItem.Click += new System.EventHandler(this.aggiornaToolStripMenuItem_Click);
			// 
			// largeImageList
			// 
			this.largeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("largeImageList.ImageStream")));
			this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.largeImageList.Images.SetKeyName(0, "folder.png");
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
			this.dataColumn1.AutoIncrementSeed = ((long)(1));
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
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ribbonRoundButton1,
            this.txtpercorso,
            this.btnvai});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(597, 32);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// ribbonRoundButton1
			// 
			this.ribbonRoundButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ribbonRoundButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonRoundButton1.Image")));
			this.ribbonRoundButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ribbonRoundButton1.Name = "ribbonRoundButton1";
			this.ribbonRoundButton1.Size = new System.Drawing.Size(23, 29);
			this.ribbonRoundButton1.Text = "toolStripButton1";
			this.ribbonRoundButton1.Click += new System.EventHandler(this.ribbonRoundButton1_Click);
			// 
			// txtpercorso
			// 
			this.txtpercorso.Name = "txtpercorso";
			this.txtpercorso.Size = new System.Drawing.Size(515, 32);
			this.txtpercorso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtpercorso_KeyPress);
			this.txtpercorso.TextChanged += new System.EventHandler(this.txtpercorso_TextChanged);
			// 
			// btnvai
			// 
			this.btnvai.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnvai.Image = global::SolviTra.Properties.Resources.go_next;
			this.btnvai.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnvai.Margin = new System.Windows.Forms.Padding(7, 1, 0, 2);
			this.btnvai.Name = "btnvai";
			this.btnvai.Size = new System.Drawing.Size(23, 29);
			this.btnvai.Text = "toolStripButton1";
			this.btnvai.Click += new System.EventHandler(this.btnvai_Click);
			// 
			// lblsolonome
			// 
			this.lblsolonome.AutoSize = true;
			this.lblsolonome.Location = new System.Drawing.Point(172, 80);
			this.lblsolonome.Name = "lblsolonome";
			this.lblsolonome.Size = new System.Drawing.Size(52, 13);
			this.lblsolonome.TabIndex = 5;
			this.lblsolonome.Text = "solonome";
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
			// lblmodificaoccupato
			// 
			this.lblmodificaoccupato.BackColor = System.Drawing.Color.Transparent;
			this.lblmodificaoccupato.ForeColor = System.Drawing.Color.Black;
			this.lblmodificaoccupato.Location = new System.Drawing.Point(5, 277);
			this.lblmodificaoccupato.Name = "lblmodificaoccupato";
			this.lblmodificaoccupato.Size = new System.Drawing.Size(146, 35);
			this.lblmodificaoccupato.TabIndex = 25;
			this.lblmodificaoccupato.Text = "Modified: ";
			// 
			// lblcreazionelibero
			// 
			this.lblcreazionelibero.BackColor = System.Drawing.Color.Transparent;
			this.lblcreazionelibero.ForeColor = System.Drawing.Color.Black;
			this.lblcreazionelibero.Location = new System.Drawing.Point(5, 233);
			this.lblcreazionelibero.Name = "lblcreazionelibero";
			this.lblcreazionelibero.Size = new System.Drawing.Size(151, 35);
			this.lblcreazionelibero.TabIndex = 24;
			this.lblcreazionelibero.Text = "Created: ";
			// 
			// lbldimensione
			// 
			this.lbldimensione.BackColor = System.Drawing.Color.Transparent;
			this.lbldimensione.ForeColor = System.Drawing.Color.Black;
			this.lbldimensione.Location = new System.Drawing.Point(5, 197);
			this.lbldimensione.Name = "lbldimensione";
			this.lbldimensione.Size = new System.Drawing.Size(151, 28);
			this.lbldimensione.TabIndex = 23;
			this.lbldimensione.Text = "Occuped space: ";
			// 
			// lblimmagine
			// 
			this.lblimmagine.Location = new System.Drawing.Point(0, 0);
			this.lblimmagine.Name = "lblimmagine";
			this.lblimmagine.Size = new System.Drawing.Size(100, 23);
			this.lblimmagine.TabIndex = 0;
			// 
			// lbltesto
			// 
			this.lbltesto.AutoSize = true;
			this.lbltesto.Location = new System.Drawing.Point(330, 249);
			this.lbltesto.Name = "lbltesto";
			this.lbltesto.Size = new System.Drawing.Size(30, 13);
			this.lbltesto.TabIndex = 23;
			this.lbltesto.Text = "testo";
			this.lbltesto.Visible = false;
			// 
			// lblrinomina
			// 
			this.lblrinomina.AutoSize = true;
			this.lblrinomina.Location = new System.Drawing.Point(278, 249);
			this.lblrinomina.Name = "lblrinomina";
			this.lblrinomina.Size = new System.Drawing.Size(46, 13);
			this.lblrinomina.TabIndex = 22;
			this.lblrinomina.Text = "rinomina";
			this.lblrinomina.Visible = false;
			// 
			// lblindex
			// 
			this.lblindex.AutoSize = true;
			this.lblindex.Location = new System.Drawing.Point(237, 258);
			this.lblindex.Name = "lblindex";
			this.lblindex.Size = new System.Drawing.Size(32, 13);
			this.lblindex.TabIndex = 21;
			this.lblindex.Text = "index";
			// 
			// lblfile
			// 
			this.lblfile.AutoSize = true;
			this.lblfile.Location = new System.Drawing.Point(314, 223);
			this.lblfile.Name = "lblfile";
			this.lblfile.Size = new System.Drawing.Size(20, 13);
			this.lblfile.TabIndex = 20;
			this.lblfile.Text = "file";
			this.lblfile.Visible = false;
			// 
			// lblnome
			// 
			this.lblnome.AutoSize = true;
			this.lblnome.Location = new System.Drawing.Point(320, 144);
			this.lblnome.Name = "lblnome";
			this.lblnome.Size = new System.Drawing.Size(30, 13);
			this.lblnome.TabIndex = 19;
			this.lblnome.Text = "testo";
			this.lblnome.Visible = false;
			// 
			// collapsiblePanelBar1
			// 
			this.collapsiblePanelBar1.BackColor = System.Drawing.Color.CornflowerBlue;
			this.collapsiblePanelBar1.Border = 8;
			this.collapsiblePanelBar1.Controls.Add(this.collapsiblePanel1);
			this.collapsiblePanelBar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.collapsiblePanelBar1.Location = new System.Drawing.Point(0, 32);
			this.collapsiblePanelBar1.Name = "collapsiblePanelBar1";
			this.collapsiblePanelBar1.Size = new System.Drawing.Size(175, 382);
			this.collapsiblePanelBar1.Spacing = 8;
			this.collapsiblePanelBar1.TabIndex = 24;
			// 
			// collapsiblePanel1
			// 
			this.collapsiblePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.collapsiblePanel1.BackColor = System.Drawing.Color.AliceBlue;
			this.collapsiblePanel1.Controls.Add(this.pbanteprima);
			this.collapsiblePanel1.Controls.Add(this.linkLabel1);
			this.collapsiblePanel1.Controls.Add(this.lldel);
			this.collapsiblePanel1.Controls.Add(this.lbldimensione);
			this.collapsiblePanel1.Controls.Add(this.lblmodificaoccupato);
			this.collapsiblePanel1.Controls.Add(this.lblcreazionelibero);
			this.collapsiblePanel1.EndColour = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(212)))), ((int)(((byte)(247)))));
			this.collapsiblePanel1.Image = null;
			this.collapsiblePanel1.Location = new System.Drawing.Point(8, 8);
			this.collapsiblePanel1.Name = "collapsiblePanel1";
			this.collapsiblePanel1.PanelState = Salamander.Windows.Forms.PanelState.Expanded;
			this.collapsiblePanel1.Size = new System.Drawing.Size(159, 318);
			this.collapsiblePanel1.StartColour = System.Drawing.Color.White;
			this.collapsiblePanel1.TabIndex = 0;
			this.collapsiblePanel1.TitleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.collapsiblePanel1.TitleFontColour = System.Drawing.Color.Navy;
			this.collapsiblePanel1.TitleText = "Azioni sui file";
			// 
			// pbanteprima
			// 
			this.pbanteprima.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbanteprima.Image = global::SolviTra.Properties.Resources.nothumb2;
			this.pbanteprima.Location = new System.Drawing.Point(8, 82);
			this.pbanteprima.Name = "pbanteprima";
			this.pbanteprima.Size = new System.Drawing.Size(143, 103);
			this.pbanteprima.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbanteprima.TabIndex = 3;
			this.pbanteprima.TabStop = false;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(5, 36);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(76, 13);
			this.linkLabel1.TabIndex = 1;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Open the file...";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// lldel
			// 
			this.lldel.AutoSize = true;
			this.lldel.Location = new System.Drawing.Point(5, 55);
			this.lldel.Name = "lldel";
			this.lldel.Size = new System.Drawing.Size(81, 13);
			this.lldel.TabIndex = 2;
			this.lldel.TabStop = true;
			this.lldel.Text = "Delete the file...";
			this.lldel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lldel_LinkClicked);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// Esplora
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(597, 414);
			this.Controls.Add(this.lvesplora);
			this.Controls.Add(this.lbltesto);
			this.Controls.Add(this.lblrinomina);
			this.Controls.Add(this.collapsiblePanelBar1);
			this.Controls.Add(this.lblindex);
			this.Controls.Add(this.lblfile);
			this.Controls.Add(this.lblnome);
			this.Controls.Add(this.lblcartella);
			this.Controls.Add(this.lblsolonome);
			this.Controls.Add(this.toolStrip1);
			this.Name = "Esplora";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Explorer";
			this.Load += new System.EventHandler(this.Esplora_Load);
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
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lvesplora;
		/// <summary>
		/// Shared by lvesplora and the side panel; GeneraListView trims it back to index 0 on every
		/// listing.
		/// </summary>
		private System.Windows.Forms.ImageList largeImageList;
		/// <summary>
		/// Holds the Gerarchia and Estensione tables; only Estensione is read and written by the
		/// methods here.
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
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.Label lblsolonome;
		private System.Windows.Forms.ContextMenuStrip Azioni;
		private System.Windows.Forms.ToolStripMenuItem eliminaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem nuovoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fileDiTestoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem immagineBitmapToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cartellaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aggiornaToolStripMenuItem;
		private System.Windows.Forms.Label lblcartella;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label lblmodificaoccupato;
		private System.Windows.Forms.Label lblcreazionelibero;
		private System.Windows.Forms.Label lbldimensione;
		private System.Windows.Forms.Label lblimmagine;
		private System.Windows.Forms.Label lbltesto;
		private System.Windows.Forms.Label lblrinomina;
		private System.Windows.Forms.Label lblindex;
		private System.Windows.Forms.Label lblfile;
		private System.Windows.Forms.Label lblnome;
		private Salamander.Windows.Forms.CollapsiblePanelBar collapsiblePanelBar1;
		private Salamander.Windows.Forms.CollapsiblePanel collapsiblePanel1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.LinkLabel lldel;
		private System.Windows.Forms.PictureBox pbanteprima;
		private System.Windows.Forms.ToolStripButton ribbonRoundButton1;
		private System.Windows.Forms.ToolStripTextBox txtpercorso;
		private System.Windows.Forms.ToolStripButton btnvai;
		private System.Windows.Forms.ImageList imageList1;
		#endregion
	}
}
