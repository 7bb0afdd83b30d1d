/*
 * Run dialog that passes the typed text to Process.Start; Enter and Esc trigger OK and Cancel, and
 * the dialog closes only on a successful start or on Cancel.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace SolviTra
{
    /// <summary>
    /// Finestra Esegui: avvia il programma, la cartella o il documento scritto.
    /// </summary>
    public class Esegui : Form
    {
        public Esegui()
        {
            InitializeComponent();
        }

        #region Codice generato da Progettazione Windows Form
        private void InitializeComponent()
        {
            this.lblistruzioni = new System.Windows.Forms.Label();
            this.txtcomando = new System.Windows.Forms.TextBox();
            this.btnesegui = new System.Windows.Forms.Button();
            this.btnannulla = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblistruzioni
            // 
            this.lblistruzioni.Location = new System.Drawing.Point(12, 12);
            this.lblistruzioni.Name = "lblistruzioni";
            this.lblistruzioni.Size = new System.Drawing.Size(330, 30);
            this.lblistruzioni.TabIndex = 0;
            this.lblistruzioni.Text = "Type the name of a program, folder or document to open:";
            // 
            // txtcomando
            // 
            this.txtcomando.Location = new System.Drawing.Point(12, 45);
            this.txtcomando.Name = "txtcomando";
            this.txtcomando.Size = new System.Drawing.Size(330, 20);
            this.txtcomando.TabIndex = 1;
            // 
            // btnesegui
            // 
            this.btnesegui.Location = new System.Drawing.Point(186, 75);
            this.btnesegui.Name = "btnesegui";
            this.btnesegui.Size = new System.Drawing.Size(75, 23);
            this.btnesegui.TabIndex = 2;
            this.btnesegui.Text = "OK";
            this.btnesegui.Click += new System.EventHandler(this.btnesegui_Click);
            // 
            // btnannulla
            // 
            this.btnannulla.Location = new System.Drawing.Point(267, 75);
            this.btnannulla.Name = "btnannulla";
            this.btnannulla.Size = new System.Drawing.Size(75, 23);
            this.btnannulla.TabIndex = 3;
            this.btnannulla.Text = "Cancel";
            this.btnannulla.Click += new System.EventHandler(this.btnannulla_Click);
            // 
            // Esegui
            // 
            this.AcceptButton = this.btnesegui;
            this.CancelButton = this.btnannulla;
            this.ClientSize = new System.Drawing.Size(354, 110);
            this.Controls.Add(this.lblistruzioni);
            this.Controls.Add(this.txtcomando);
            this.Controls.Add(this.btnesegui);
            this.Controls.Add(this.btnannulla);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Esegui";
            this.Text = "Run";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblistruzioni;
        private System.Windows.Forms.TextBox txtcomando;
        private System.Windows.Forms.Button btnesegui;
        private System.Windows.Forms.Button btnannulla;

        private void btnesegui_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(this.txtcomando.Text);
                // Close is reached only if Process.Start did not throw, so a failed start leaves
                // the typed text in place for correction.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Run");
            }
        }

        private void btnannulla_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
