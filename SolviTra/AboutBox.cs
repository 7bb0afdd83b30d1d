/*
 * Shows the program's assembly name and version in a fixed dialog; the constructor fills the
 * labels after InitializeComponent creates them, and OK, also bound to Enter, closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SolviTra
{
    /// <summary>
    /// Informazioni su: nome e versione del prodotto.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            AssemblyName prodotto = typeof(AboutBox).Assembly.GetName();
            this.Text = "About " + prodotto.Name;
            this.lblprodotto.Text = prodotto.Name;
            // The version is joined through its ToString, so its numbers appear dot-separated
            // after the word Version.
            this.lblversione.Text = "Version " + prodotto.Version;
        }

        #region Codice generato da Progettazione Windows Form
        private void InitializeComponent()
        {
            this.lblprodotto = new System.Windows.Forms.Label();
            this.lblversione = new System.Windows.Forms.Label();
            this.btnok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblprodotto
            // 
            this.lblprodotto.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblprodotto.Location = new System.Drawing.Point(12, 12);
            this.lblprodotto.Name = "lblprodotto";
            this.lblprodotto.Size = new System.Drawing.Size(250, 25);
            this.lblprodotto.TabIndex = 0;
            // 
            // lblversione
            // 
            this.lblversione.Location = new System.Drawing.Point(12, 42);
            this.lblversione.Name = "lblversione";
            this.lblversione.Size = new System.Drawing.Size(250, 20);
            this.lblversione.TabIndex = 1;
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(187, 72);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(75, 23);
            this.btnok.TabIndex = 2;
            this.btnok.Text = "OK";
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnok;
            this.ClientSize = new System.Drawing.Size(274, 107);
            this.Controls.Add(this.lblprodotto);
            this.Controls.Add(this.lblversione);
            this.Controls.Add(this.btnok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label lblprodotto;
        private System.Windows.Forms.Label lblversione;
        private System.Windows.Forms.Button btnok;

        private void btnok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
