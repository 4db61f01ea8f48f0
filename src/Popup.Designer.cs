namespace MiriTix
{
    partial class Popup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.ctlBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // ctlBrowser
            // 
            this.ctlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctlBrowser.Name = "ctlBrowser";
            this.ctlBrowser.ScriptErrorsSuppressed = true;
            this.ctlBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.ctlBrowser_DocumentCompleted);
            // 
            // Popup
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.ctlBrowser);
            this.Name = "Popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MiriTix";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser ctlBrowser;
    }
}
