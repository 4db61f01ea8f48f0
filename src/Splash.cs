using System;
using System.Windows.Forms;

namespace MiriTix
{
    /// <summary>
    /// The window shown while Main loads. It runs on its own thread, so the status is marshalled
    /// to that thread.
    /// </summary>
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
            lblProduct.Text = Application.ProductName;
        }

        public void SetStatus(string sMessage)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(SetStatus), sMessage);
            }
            else
            {
                lblStatus.Text = sMessage;
            }
        }
    }
}
