namespace MiriTix
{
    partial class Coupons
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
            this.lstCoupons = new System.Windows.Forms.ListView();
            this.CStore = new System.Windows.Forms.ColumnHeader();
            this.CCoupon = new System.Windows.Forms.ColumnHeader();
            this.CCategory = new System.Windows.Forms.ColumnHeader();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstCoupons
            // 
            this.lstCoupons.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CStore,
            this.CCoupon,
            this.CCategory});
            this.lstCoupons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCoupons.FullRowSelect = true;
            this.lstCoupons.HideSelection = false;
            this.lstCoupons.MultiSelect = false;
            this.lstCoupons.Name = "lstCoupons";
            this.lstCoupons.View = System.Windows.Forms.View.Details;
            this.lstCoupons.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // CStore
            // 
            this.CStore.Text = "Store";
            this.CStore.Width = 140;
            // 
            // CCoupon
            // 
            this.CCoupon.Text = "Coupon";
            this.CCoupon.Width = 220;
            // 
            // CCategory
            // 
            this.CCategory.Text = "Category";
            this.CCategory.Width = 100;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(480, 36);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(314, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(395, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // Coupons
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 300);
            this.Controls.Add(this.lstCoupons);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Coupons";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Coupons";
            this.Load += new System.EventHandler(this.Coupons_Load);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lstCoupons;
        private System.Windows.Forms.ColumnHeader CStore;
        private System.Windows.Forms.ColumnHeader CCoupon;
        private System.Windows.Forms.ColumnHeader CCategory;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
