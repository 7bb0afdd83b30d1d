/*
 * Task manager window: AggiornaProcessi rebuilds the list from Process.GetProcesses on load, on
 * Refresh and after each End task attempt. Ending a task reads the PID back from the selected
 * row's text, so the list and the live processes are linked only through that column.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace SolviTra
{
    /// <summary>
    /// Task manager: elenca i processi in esecuzione e termina quello selezionato.
    /// </summary>
    public class Task : Form
    {
        public Task()
        {
            InitializeComponent();
        }

        #region Codice generato da Progettazione Windows Form
        private void InitializeComponent()
        {
            this.lvprocessi = new System.Windows.Forms.ListView();
            this.colnome = new System.Windows.Forms.ColumnHeader();
            this.colpid = new System.Windows.Forms.ColumnHeader();
            this.btntermina = new System.Windows.Forms.Button();
            this.btnaggiorna = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvprocessi
            // 
            this.lvprocessi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvprocessi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colnome,
            this.colpid});
            this.lvprocessi.FullRowSelect = true;
            this.lvprocessi.Location = new System.Drawing.Point(12, 12);
            this.lvprocessi.MultiSelect = false;
            this.lvprocessi.Name = "lvprocessi";
            this.lvprocessi.Size = new System.Drawing.Size(330, 300);
            this.lvprocessi.TabIndex = 0;
            this.lvprocessi.View = System.Windows.Forms.View.Details;
            // 
            // colnome
            // 
            this.colnome.Text = "Process";
            this.colnome.Width = 230;
            // 
            // colpid
            // 
            this.colpid.Text = "PID";
            this.colpid.Width = 80;
            // 
            // btntermina
            // 
            this.btntermina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btntermina.Location = new System.Drawing.Point(267, 320);
            this.btntermina.Name = "btntermina";
            this.btntermina.Size = new System.Drawing.Size(75, 23);
            this.btntermina.TabIndex = 1;
            this.btntermina.Text = "End task";
            this.btntermina.Click += new System.EventHandler(this.btntermina_Click);
            // 
            // btnaggiorna
            // 
            this.btnaggiorna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnaggiorna.Location = new System.Drawing.Point(186, 320);
            this.btnaggiorna.Name = "btnaggiorna";
            this.btnaggiorna.Size = new System.Drawing.Size(75, 23);
            this.btnaggiorna.TabIndex = 2;
            this.btnaggiorna.Text = "Refresh";
            this.btnaggiorna.Click += new System.EventHandler(this.btnaggiorna_Click);
            // 
            // Task
            // 
            this.ClientSize = new System.Drawing.Size(354, 355);
            this.Controls.Add(this.lvprocessi);
            this.Controls.Add(this.btntermina);
            this.Controls.Add(this.btnaggiorna);
            this.Name = "Task";
            this.Text = "Task manager";
            this.Load += new System.EventHandler(this.Task_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.ListView lvprocessi;
        private System.Windows.Forms.ColumnHeader colnome;
        private System.Windows.Forms.ColumnHeader colpid;
        private System.Windows.Forms.Button btntermina;
        private System.Windows.Forms.Button btnaggiorna;

        private void AggiornaProcessi()
        {
            // Clearing first means each call shows a fresh snapshot instead of appending
            // duplicates.
            this.lvprocessi.Items.Clear();
            foreach (Process processo in Process.GetProcesses())
            {
                try
                {
                    // Both reads happen before Add, so a row appears only when its name and PID
                    // were both read.
                    ListViewItem item = new ListViewItem(processo.ProcessName);
                    item.SubItems.Add(processo.Id.ToString());
                    this.lvprocessi.Items.Add(item);
                }
                catch (InvalidOperationException)
                {
                    // The process ended after the list was taken.
                }
            }
        }

        private void Task_Load(object sender, EventArgs e)
        {
            AggiornaProcessi();
        }

        private void btnaggiorna_Click(object sender, EventArgs e)
        {
            AggiornaProcessi();
        }

        private void btntermina_Click(object sender, EventArgs e)
        {
            if (this.lvprocessi.SelectedItems.Count == 0)
            {
                MessageBox.Show("Nessun processo selezionato.", "Error");
                return;
            }
            try
            {
                // SubItems[1] is the PID column filled in AggiornaProcessi; for example, a row
                // "notepad | 4120" gives GetProcessById(4120). A process gone since the last
                // refresh makes this throw, and the catch below reports it.
                Process processo = Process.GetProcessById(int.Parse(this.lvprocessi.SelectedItems[0].SubItems[1].Text));
                // Kill only starts the end: the list is read again once the process has gone.
                processo.Kill();
                processo.WaitForExit(1000);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
            // Refreshes even after a failed kill, since it runs outside the try.
            AggiornaProcessi();
        }
    }
}
