/*
 * Lets the user change the browser's home page. On load it shows the owner's current address as an
 * editable proposal, and the first line of Home.txt from the application's WebBrowser\Preferiti
 * folder as read-only text. Saving writes the edited address to that file, hands it to the owner
 * through its urltext field, and calls Vai_a_url with the WebBrowser of the selected tab. It then
 * disposes the dialog. Any exception while saving or navigating is caught and shown in a message
 * box.
 */
namespace WindowsApplication1
{
    public class Impostazioni : System.Windows.Forms.Form
    {
        private System.Windows.Forms.WebBrowser wb;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Button button5;

        public Impostazioni()
        {
            InitializeComponent();
        }

        private void Impostazioni_Load(object sender, System.EventArgs e)
        {
            // Owner must already be a Form1 when the dialog loads, because its address-bar text
            // becomes the proposed home in textBox1.
            Form1 f1 = (Form1)Owner;
            textBox1.Text = f1.toolStripTextBox1.Text;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti\Home.txt"))
            {
                // Only the first line is read. An empty Home.txt gives null, which the TextBox
                // shows as an empty box.
                textBox2.Text = sr.ReadLine();
            }
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A StreamWriter opened on a bare path overwrites the file, so Home.txt afterwards
                // holds only the new address and a line break.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti\Home.txt"))
                {
                    sw.WriteLine(textBox1.Text);
                    sw.Close();
                    System.Windows.Forms.MessageBox.Show("Home salvata correttamente, Home attuale: \"" + textBox1.Text + "\"", "Home impostata correttamente");
                }
                {
                    // This plain block always runs after the save. A failure from here on, such as
                    // a selected tab whose first control is not a WebBrowser, is shown as a
                    // message, but the new home stays written.
                    Form1 f1 = (Form1)Owner;
                    wb = (System.Windows.Forms.WebBrowser)f1.tabControl1.TabPages[f1.tabControl1.SelectedIndex].Controls[0];
                    f1.urltext = textBox1.Text;
                    f1.Vai_a_url(wb);
                    Dispose();
                    Close();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox2 = new System.Windows.Forms.GroupBox();
            textBox2 = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            textBox1 = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            button5 = new System.Windows.Forms.Button();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox2
            // 
            groupBox2.BackColor = System.Drawing.Color.Transparent;
            groupBox2.Controls.Add(textBox2);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(textBox1);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(button5);
            groupBox2.Location = new System.Drawing.Point(52, 32);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(255, 122);
            groupBox2.TabIndex = 24;
            groupBox2.TabStop = false;
            groupBox2.Text = "Imposta Home";
            // 
            // textBox2
            // 
            textBox2.Enabled = false;
            textBox2.Location = new System.Drawing.Point(101, 20);
            textBox2.Name = "textBox2";
            textBox2.ReadOnly = true;
            textBox2.Size = new System.Drawing.Size(148, 20);
            textBox2.TabIndex = 22;
            textBox2.Text = "http://";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Enabled = false;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label4.Location = new System.Drawing.Point(7, 22);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(87, 13);
            label4.TabIndex = 21;
            label4.Text = "Home Attuale:";
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(101, 46);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(148, 20);
            textBox1.TabIndex = 12;
            textBox1.Text = "http://";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(7, 48);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(91, 13);
            label3.TabIndex = 11;
            label3.Text = "Imposta Home:";
            // 
            // button5
            // 
            button5.Location = new System.Drawing.Point(89, 81);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(76, 30);
            button5.TabIndex = 20;
            button5.Text = "Salva Home";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // 
            // Impostazioni
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(358, 187);
            Controls.Add(groupBox2);
            Name = "Impostazioni";
            ShowInTaskbar = false;
            Text = "Impostazioni WebBrowser";
            Load += Impostazioni_Load;
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
