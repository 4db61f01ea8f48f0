using System;
using System.Windows.Forms;

namespace MiriTix
{
    /// <summary>
    /// The window shown while Main loads. It runs on its own thread, so the status is marshalled
    /// to that thread. Its handle is made in the constructor, on that thread, before Main can
    /// reach the form: a control without a handle reports InvokeRequired false on any thread.
    /// </summary>
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
            lblProduct.Text = Application.ProductName;
            CreateHandle();
        }

        /// <summary>
        /// Main shows and hides the splash from its own thread; Mono deadlocks when a window is
        /// shown or hidden from another thread, so it is done on the splash's thread.
        /// </summary>
        protected override void SetVisibleCore(bool bValue)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(SetVisibleCore), bValue);
            }
            else
            {
                base.SetVisibleCore(bValue);
            }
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
