/*
 * Tabbed web browser: at load, the first line of WebBrowser\Preferiti\Home.txt becomes urltext and
 * is opened. The Vai button and Enter copy the address box into urltext and navigate the selected
 * tab. Preferiti and Impostazioni open as owned, non-modal windows.
 */
namespace WindowsApplication1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public string urltext;

        public Form1()
        {
            InitializeComponent();
        }

        public void Vai_a_url(System.Windows.Forms.WebBrowser wb)
        {
            toolStripTextBox1.Text = urltext;
            wb.Navigate(urltext);
        }

        private System.Windows.Forms.WebBrowser Browser_corrente()
        {
            // This assumes the selected tab's first control is its WebBrowser, as on the Home page
            // the designer builds.
            return (System.Windows.Forms.WebBrowser)tabControl1.TabPages[tabControl1.SelectedIndex].Controls[0];
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(System.Windows.Forms.Application.StartupPath + @"\WebBrowser\Preferiti\Home.txt"))
            {
                urltext = sr.ReadLine();
            }
            Vai_a_url(Browser_corrente());
        }

        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            urltext = toolStripTextBox1.Text;
            Vai_a_url(Browser_corrente());
        }

        private void toolStripTextBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Enter reuses the Vai handler, so both paths read the box the same way.
                toolStripButton1_Click(sender, e);
            }
        }

        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            Preferiti preferiti = new Preferiti();
            preferiti.Owner = this;
            preferiti.Show();
        }

        private void toolStripButton3_Click(object sender, System.EventArgs e)
        {
            Impostazioni impostazioni = new Impostazioni();
            impostazioni.Owner = this;
            impostazioni.Show();
        }
    }
}
