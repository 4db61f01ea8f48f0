using System;
using System.Windows.Forms;

namespace MiriTix
{
    /// <summary>
    /// A window of its own for a link that leaves the current site. Its title follows the page.
    /// </summary>
    public partial class Popup : Form
    {
        public Popup()
        {
            InitializeComponent();
        }

        public void GoNavigate(string sURL)
        {
            ctlBrowser.Navigate(sURL);
        }

        private void ctlBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (ctlBrowser.Document != null)
            {
                this.Text = ctlBrowser.Document.Title;
            }
        }
    }
}
