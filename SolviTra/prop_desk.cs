/*
 * Background dialog: Apply stores either the panel colour or a copied image and its mode in
 * System\back.txt beside the program. It then makes every desktop form among the MDI parent's
 * children reload that file. Picking a colour or a file also checks the matching radio button, and
 * the radio button alone decides what is saved.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SolviTra
{
    /// <summary>
    /// Proprietà del desktop: scrive lo sfondo (colore o immagine) in System\back.txt.
    /// </summary>
    public class prop_desk : Form
    {
        public prop_desk()
        {
            InitializeComponent();
        }

        #region Codice generato da Progettazione Windows Form
        private void InitializeComponent()
        {
            this.rbcolore = new System.Windows.Forms.RadioButton();
            this.pnlcolore = new System.Windows.Forms.Panel();
            this.rbimmagine = new System.Windows.Forms.RadioButton();
            this.txtimmagine = new System.Windows.Forms.TextBox();
            this.btnsfoglia = new System.Windows.Forms.Button();
            this.cmbmodalita = new System.Windows.Forms.ComboBox();
            this.btnapplica = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbcolore
            // 
            this.rbcolore.Checked = true;
            this.rbcolore.Location = new System.Drawing.Point(12, 12);
            this.rbcolore.Name = "rbcolore";
            this.rbcolore.Size = new System.Drawing.Size(80, 24);
            this.rbcolore.TabIndex = 0;
            this.rbcolore.TabStop = true;
            this.rbcolore.Text = "Colour";
            // 
            // pnlcolore
            // 
            this.pnlcolore.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlcolore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlcolore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlcolore.Location = new System.Drawing.Point(98, 12);
            this.pnlcolore.Name = "pnlcolore";
            this.pnlcolore.Size = new System.Drawing.Size(60, 24);
            this.pnlcolore.TabIndex = 1;
            this.pnlcolore.Click += new System.EventHandler(this.pnlcolore_Click);
            // 
            // rbimmagine
            // 
            this.rbimmagine.Location = new System.Drawing.Point(12, 45);
            this.rbimmagine.Name = "rbimmagine";
            this.rbimmagine.Size = new System.Drawing.Size(80, 24);
            this.rbimmagine.TabIndex = 2;
            this.rbimmagine.Text = "Image";
            // 
            // txtimmagine
            // 
            this.txtimmagine.Location = new System.Drawing.Point(98, 47);
            this.txtimmagine.Name = "txtimmagine";
            this.txtimmagine.Size = new System.Drawing.Size(170, 20);
            this.txtimmagine.TabIndex = 3;
            // 
            // btnsfoglia
            // 
            this.btnsfoglia.Location = new System.Drawing.Point(274, 45);
            this.btnsfoglia.Name = "btnsfoglia";
            this.btnsfoglia.Size = new System.Drawing.Size(30, 23);
            this.btnsfoglia.TabIndex = 4;
            this.btnsfoglia.Text = "...";
            this.btnsfoglia.Click += new System.EventHandler(this.btnsfoglia_Click);
            // 
            // cmbmodalita
            // 
            this.cmbmodalita.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbmodalita.Items.AddRange(new object[] {
            "Estesa",
            "Affiancata"});
            this.cmbmodalita.Location = new System.Drawing.Point(98, 75);
            this.cmbmodalita.Name = "cmbmodalita";
            this.cmbmodalita.Size = new System.Drawing.Size(170, 21);
            this.cmbmodalita.TabIndex = 5;
            // 
            // btnapplica
            // 
            this.btnapplica.Location = new System.Drawing.Point(229, 110);
            this.btnapplica.Name = "btnapplica";
            this.btnapplica.Size = new System.Drawing.Size(75, 23);
            this.btnapplica.TabIndex = 6;
            this.btnapplica.Text = "Apply";
            this.btnapplica.Click += new System.EventHandler(this.btnapplica_Click);
            // 
            // prop_desk
            // 
            this.ClientSize = new System.Drawing.Size(316, 145);
            this.Controls.Add(this.rbcolore);
            this.Controls.Add(this.pnlcolore);
            this.Controls.Add(this.rbimmagine);
            this.Controls.Add(this.txtimmagine);
            this.Controls.Add(this.btnsfoglia);
            this.Controls.Add(this.cmbmodalita);
            this.Controls.Add(this.btnapplica);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "prop_desk";
            this.Text = "Desktop properties";
            this.ResumeLayout(false);
            this.PerformLayout();
            this.cmbmodalita.SelectedIndex = 0;
        }
        #endregion

        private System.Windows.Forms.RadioButton rbcolore;
        private System.Windows.Forms.Panel pnlcolore;
        private System.Windows.Forms.RadioButton rbimmagine;
        private System.Windows.Forms.TextBox txtimmagine;
        private System.Windows.Forms.Button btnsfoglia;
        private System.Windows.Forms.ComboBox cmbmodalita;
        private System.Windows.Forms.Button btnapplica;

        private void pnlcolore_Click(object sender, EventArgs e)
        {
            ColorDialog colore = new ColorDialog();
            // Starting the picker from the current panel colour means Cancel leaves both the
            // colour and the radio choice unchanged.
            colore.Color = this.pnlcolore.BackColor;
            if (colore.ShowDialog() == DialogResult.OK)
            {
                this.pnlcolore.BackColor = colore.Color;
                this.rbcolore.Checked = true;
            }
        }

        private void btnsfoglia_Click(object sender, EventArgs e)
        {
            OpenFileDialog apri = new OpenFileDialog();
            apri.Filter = "Images|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All files|*.*";
            if (apri.ShowDialog() == DialogResult.OK)
            {
                this.txtimmagine.Text = apri.FileName;
                this.rbimmagine.Checked = true;
            }
        }

        private void btnapplica_Click(object sender, EventArgs e)
        {
            try
            {
                // StartupPath has no trailing separator, so the added backslashes build a folder
                // path such as C:\App\System\. CreateDirectory does nothing when the folder
                // already exists.
                string cartella = Application.StartupPath + "\\System\\";
                Directory.CreateDirectory(cartella);
                // back.txt holds "false" and a Color.ToArgb value, or an image file name in
                // System\ and its mode, as desktop.aggiorna_sfondo reads them.
                string[] righe;
                if (this.rbcolore.Checked)
                {
                    // ToArgb packs alpha, red, green and blue into one int, so the colour survives
                    // as text; for example, opaque white is -1.
                    righe = new string[] { "false", this.pnlcolore.BackColor.ToArgb().ToString() };
                }
                else
                {
                    string nomebitmap = Path.GetFileName(this.txtimmagine.Text);
                    // The image is copied into System\ with overwrite on, so applying the same
                    // file name again replaces the earlier copy; only the bare name is stored.
                    File.Copy(this.txtimmagine.Text, cartella + nomebitmap, true);
                    righe = new string[] { nomebitmap, this.cmbmodalita.Text };
                }
                File.WriteAllLines(cartella + "back.txt", righe);
                // Each desktop child re-reads back.txt only after the write, so the new background
                // shows without restarting.
                foreach (Form figlio in this.MdiParent.MdiChildren)
                {
                    if (figlio is desktop)
                    {
                        ((desktop)figlio).aggiorna_sfondo();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }
    }
}
