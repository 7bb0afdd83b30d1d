/*
 * Two smoke tests reset the data folders, show a form inside Ui.Dialogs and require that no
 * message appears during startup. One checks that MiniSO's desktop lists exactly two icons. The
 * other checks that the browser opens one tab and shows the home address that Reset writes to
 * Home.txt.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void SolviTra_shows_the_desktop_in_MiniSO()
    {
        Ui.Reset();
        SolviTra.MiniSO miniso = new SolviTra.MiniSO();
        Assert.Empty(Ui.Dialogs(miniso.Show));
        SolviTra.desktop desktop = miniso.MdiChildren.OfType<SolviTra.desktop>().Single();
        Assert.Equal(new[] { "My Pen-Drive", "Run" }, Ui.Texts(desktop.lvdesktop));
    }

    [Fact]
    public void Browser_opens_one_tab_holding_a_WebBrowser_and_loads_home()
    {
        Ui.Reset();
        WindowsApplication1.Form1 browser = new WindowsApplication1.Form1();
        Assert.Empty(Ui.Dialogs(browser.Show));
        Assert.IsType<WebBrowser>(browser.tabControl1.TabPages.Cast<TabPage>().Single().Controls[0]);
        Assert.Equal("http://home.test/", browser.urltext);
        Assert.Equal("http://home.test/", browser.toolStripTextBox1.Text);
    }
}
