/*
 * Main window: an MDI container that opens the desktop form inside itself when it loads.
 */
using System;
using System.Windows.Forms;

namespace SolviTra
{
    /// <summary>
    /// Finestra principale: contiene il desktop e le altre finestre come figlie MDI.
    /// </summary>
    public class MiniSO : Form
    {
        public MiniSO()
        {
            InitializeComponent();
        }

        #region Codice generato da Progettazione Windows Form
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MiniSO
            // 
            this.ClientSize = new System.Drawing.Size(804, 604);
            this.IsMdiContainer = true;
            this.Name = "MiniSO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SolviTra";
            this.Load += new System.EventHandler(this.MiniSO_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void MiniSO_Load(object sender, EventArgs e)
        {
            Form scrivania = new desktop();
            // Setting MdiParent before Show makes the desktop appear inside this window, and
            // prop_desk later finds it among MdiChildren.
            scrivania.MdiParent = this;
            scrivania.Show();
        }
    }
}
