using System;
using System.Windows.Forms;

namespace RT
{
    /// <summary>
    /// The chart window: the page of the chart server that UserRestrictions names
    /// (PublicVar.chartServer, "host:port") for one symbol at a time.
    /// </summary>
    public class frmOurWebChart : MetroFramework.Forms.MetroForm
    {
        private readonly WebBrowser _browser = new WebBrowser { Dock = DockStyle.Fill };

        public frmOurWebChart()
        {
            Size = new System.Drawing.Size(900, 600);
            Theme = MetroFramework.MetroThemeStyle.Dark;
            Controls.Add(_browser);
        }

        public void ChangeSymbol(string symbol)
        {
            if (string.IsNullOrEmpty(PublicVar.chartServer))
            {
                Text = "RT Chart: no chart server for this user";
                return;
            }
            string address = string.Format("http://{0}/?symbol={1}", PublicVar.chartServer, Uri.EscapeDataString(symbol ?? string.Empty));
            Text = string.Format("RT Chart {0} - {1}", symbol, address);
            PublicVar.oLoggerWorker.Print("frmOurWebChart: " + address);
            _browser.Navigate(address);
        }
    }
}
