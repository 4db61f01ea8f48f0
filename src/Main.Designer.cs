namespace MiriTix
{
    partial class Main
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.tlbMain = new System.Windows.Forms.ToolStrip();
            this.btnBack = new System.Windows.Forms.ToolStripButton();
            this.btnForward = new System.Windows.Forms.ToolStripButton();
            this.btnStop = new System.Windows.Forms.ToolStripButton();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAccount = new System.Windows.Forms.ToolStripDropDownButton();
            this.tbbOverview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbShop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbPoints = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbRefer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbActivity = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbNewAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.lblAddress = new System.Windows.Forms.ToolStripLabel();
            this.txtURL = new System.Windows.Forms.ToolStripTextBox();
            this.btnGo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.tbbHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbFAQ = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbPrivacy = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbTerms = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbFeedback = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbContact = new System.Windows.Forms.ToolStripMenuItem();
            this.tbbSuggest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.btnRefer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbCoupons = new System.Windows.Forms.ToolStripButton();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.stbMain = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.ctlProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.lblSecurity = new System.Windows.Forms.ToolStripStatusLabel();
            this.wndSplitter = new System.Windows.Forms.SplitContainer();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpShopping = new System.Windows.Forms.TabPage();
            this.lstShopping = new System.Windows.Forms.ListView();
            this.STitle = new System.Windows.Forms.ColumnHeader();
            this.SCoupon = new System.Windows.Forms.ColumnHeader();
            this.ctmShopping = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mGoToShopping = new System.Windows.Forms.ToolStripMenuItem();
            this.imgListView = new System.Windows.Forms.ImageList(this.components);
            this.dscShopping = new System.Windows.Forms.Label();
            this.ptShopping = new System.Windows.Forms.Label();
            this.hdrShopping = new System.Windows.Forms.Label();
            this.tlbShopping = new System.Windows.Forms.ToolStrip();
            this.lblShopping = new System.Windows.Forms.ToolStripLabel();
            this.ddlShopping = new System.Windows.Forms.ToolStripComboBox();
            this.btnShopping = new System.Windows.Forms.ToolStripButton();
            this.tpTravel = new System.Windows.Forms.TabPage();
            this.lstTravel = new System.Windows.Forms.ListView();
            this.TTitle = new System.Windows.Forms.ColumnHeader();
            this.TCoupon = new System.Windows.Forms.ColumnHeader();
            this.ctmTravel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mGoToTravel = new System.Windows.Forms.ToolStripMenuItem();
            this.dscTravel = new System.Windows.Forms.Label();
            this.ptTravel = new System.Windows.Forms.Label();
            this.hdrTravel = new System.Windows.Forms.Label();
            this.tlbTravel = new System.Windows.Forms.ToolStrip();
            this.lblTravel = new System.Windows.Forms.ToolStripLabel();
            this.ddlTravel = new System.Windows.Forms.ToolStripComboBox();
            this.btnTravel = new System.Windows.Forms.ToolStripButton();
            this.tpOffers = new System.Windows.Forms.TabPage();
            this.lstOffers = new System.Windows.Forms.ListView();
            this.OTitle = new System.Windows.Forms.ColumnHeader();
            this.OCoupon = new System.Windows.Forms.ColumnHeader();
            this.ctmOffers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mGoToOffer = new System.Windows.Forms.ToolStripMenuItem();
            this.dscOffers = new System.Windows.Forms.Label();
            this.ptOffers = new System.Windows.Forms.Label();
            this.hdrOffers = new System.Windows.Forms.Label();
            this.tlbOffers = new System.Windows.Forms.ToolStrip();
            this.lblOffers = new System.Windows.Forms.ToolStripLabel();
            this.ddlOffers = new System.Windows.Forms.ToolStripComboBox();
            this.btnOffers = new System.Windows.Forms.ToolStripButton();
            this.imgListTab = new System.Windows.Forms.ImageList(this.components);
            this.ctlBrowser = new System.Windows.Forms.WebBrowser();
            this.tlbNavigator = new System.Windows.Forms.ToolStrip();
            this.lblTitle = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.lblDetails = new System.Windows.Forms.ToolStripLabel();
            this.lnkCoupons = new System.Windows.Forms.ToolStripLabel();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.tlbHeader = new System.Windows.Forms.ToolStrip();
            this.btnToggle = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.lblPoints = new System.Windows.Forms.ToolStripLabel();
            this.lnkPoints = new System.Windows.Forms.ToolStripLabel();
            this.imgPoints = new System.Windows.Forms.ToolStripLabel();
            this.lnkLogout = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.lnkUser = new System.Windows.Forms.ToolStripLabel();
            this.tlbMain.SuspendLayout();
            this.stbMain.SuspendLayout();
            this.wndSplitter.Panel1.SuspendLayout();
            this.wndSplitter.Panel2.SuspendLayout();
            this.wndSplitter.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tpShopping.SuspendLayout();
            this.ctmShopping.SuspendLayout();
            this.tlbShopping.SuspendLayout();
            this.tpTravel.SuspendLayout();
            this.ctmTravel.SuspendLayout();
            this.tlbTravel.SuspendLayout();
            this.tpOffers.SuspendLayout();
            this.ctmOffers.SuspendLayout();
            this.tlbOffers.SuspendLayout();
            this.tlbNavigator.SuspendLayout();
            this.tlbHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlbMain
            // 
            this.tlbMain.BackColor = System.Drawing.Color.MintCream;
            this.tlbMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBack,
            this.btnForward,
            this.btnStop,
            this.btnRefresh,
            this.btnPrint,
            this.toolStripSeparator14,
            this.btnAccount,
            this.toolStripSeparator6,
            this.lblAddress,
            this.txtURL,
            this.btnGo,
            this.toolStripSeparator7,
            this.btnHelp,
            this.toolStripSeparator9,
            this.btnRefer,
            this.toolStripSeparator15,
            this.tbbCoupons,
            this.btnSearch});
            this.tlbMain.Location = new System.Drawing.Point(0, 0);
            this.tlbMain.Name = "tlbMain";
            this.tlbMain.Size = new System.Drawing.Size(792, 25);
            this.tlbMain.TabIndex = 1;
            // 
            // btnBack
            // 
            this.btnBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(23, 22);
            this.btnBack.Text = "Back";
            this.btnBack.ToolTipText = "Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnForward
            // 
            this.btnForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnForward.Image = ((System.Drawing.Image)(resources.GetObject("btnForward.Image")));
            this.btnForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(23, 22);
            this.btnForward.Text = "Forward";
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnStop
            // 
            this.btnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
            this.btnStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(23, 22);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(23, 22);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(23, 22);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAccount
            // 
            this.btnAccount.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbbOverview,
            this.toolStripSeparator4,
            this.tbbShop,
            this.toolStripSeparator17,
            this.tbbPoints,
            this.toolStripSeparator5,
            this.tbbRefer,
            this.toolStripSeparator1,
            this.tbbActivity,
            this.tbbProfile,
            this.toolStripSeparator2,
            this.tbbNewAccount,
            this.toolStripSeparator3,
            this.tbbLogin});
            this.btnAccount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAccount.Image = ((System.Drawing.Image)(resources.GetObject("btnAccount.Image")));
            this.btnAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAccount.Name = "btnAccount";
            this.btnAccount.Size = new System.Drawing.Size(102, 22);
            this.btnAccount.Text = "My Account";
            this.btnAccount.Click += new System.EventHandler(this.btnAccount_Click);
            // 
            // tbbOverview
            // 
            this.tbbOverview.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbbOverview.Image = ((System.Drawing.Image)(resources.GetObject("tbbOverview.Image")));
            this.tbbOverview.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbOverview.Name = "tbbOverview";
            this.tbbOverview.Size = new System.Drawing.Size(155, 22);
            this.tbbOverview.Text = "Overview";
            this.tbbOverview.Click += new System.EventHandler(this.tbbOverview_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(152, 6);
            // 
            // tbbShop
            // 
            this.tbbShop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tbbShop.Image = ((System.Drawing.Image)(resources.GetObject("tbbShop.Image")));
            this.tbbShop.Name = "tbbShop";
            this.tbbShop.Size = new System.Drawing.Size(155, 22);
            this.tbbShop.Text = "Shop";
            this.tbbShop.Click += new System.EventHandler(this.tbbShop_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(152, 6);
            // 
            // tbbPoints
            // 
            this.tbbPoints.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbbPoints.Image = ((System.Drawing.Image)(resources.GetObject("tbbPoints.Image")));
            this.tbbPoints.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbPoints.Name = "tbbPoints";
            this.tbbPoints.Size = new System.Drawing.Size(155, 22);
            this.tbbPoints.Text = "Use Points";
            this.tbbPoints.Click += new System.EventHandler(this.tbbPoints_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(152, 6);
            // 
            // tbbRefer
            // 
            this.tbbRefer.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbbRefer.Image = ((System.Drawing.Image)(resources.GetObject("tbbRefer.Image")));
            this.tbbRefer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbRefer.Name = "tbbRefer";
            this.tbbRefer.Size = new System.Drawing.Size(155, 22);
            this.tbbRefer.Text = "Refer A Friend";
            this.tbbRefer.Click += new System.EventHandler(this.btnRefer_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
            // 
            // tbbActivity
            // 
            this.tbbActivity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbbActivity.Image = ((System.Drawing.Image)(resources.GetObject("tbbActivity.Image")));
            this.tbbActivity.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbActivity.Name = "tbbActivity";
            this.tbbActivity.Size = new System.Drawing.Size(155, 22);
            this.tbbActivity.Text = "Activity";
            this.tbbActivity.Click += new System.EventHandler(this.tbbActivity_Click);
            // 
            // tbbProfile
            // 
            this.tbbProfile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbbProfile.Image = ((System.Drawing.Image)(resources.GetObject("tbbProfile.Image")));
            this.tbbProfile.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbProfile.Name = "tbbProfile";
            this.tbbProfile.Size = new System.Drawing.Size(155, 22);
            this.tbbProfile.Text = "Profile";
            this.tbbProfile.Click += new System.EventHandler(this.tbbProfile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(152, 6);
            // 
            // tbbNewAccount
            // 
            this.tbbNewAccount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbbNewAccount.Image = ((System.Drawing.Image)(resources.GetObject("tbbNewAccount.Image")));
            this.tbbNewAccount.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbNewAccount.Name = "tbbNewAccount";
            this.tbbNewAccount.Size = new System.Drawing.Size(155, 22);
            this.tbbNewAccount.Text = "New Account";
            this.tbbNewAccount.Click += new System.EventHandler(this.tbbNewAccount_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(152, 6);
            // 
            // tbbLogin
            // 
            this.tbbLogin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tbbLogin.Image = ((System.Drawing.Image)(resources.GetObject("tbbLogin.Image")));
            this.tbbLogin.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbLogin.Name = "tbbLogin";
            this.tbbLogin.Size = new System.Drawing.Size(155, 22);
            this.tbbLogin.Text = "Login";
            this.tbbLogin.Click += new System.EventHandler(this.tbbLogin_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // lblAddress
            // 
            this.lblAddress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lblAddress.Image = ((System.Drawing.Image)(resources.GetObject("lblAddress.Image")));
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(16, 22);
            this.lblAddress.Text = "URL Address";
            this.lblAddress.ToolTipText = "URL Address";
            // 
            // txtURL
            // 
            this.txtURL.AcceptsReturn = true;
            this.txtURL.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtURL.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllUrl;
            this.txtURL.AutoToolTip = true;
            this.txtURL.BackColor = System.Drawing.Color.White;
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(200, 25);
            this.txtURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtURL_KeyDown);
            this.txtURL.Enter += new System.EventHandler(this.txtURL_Enter);
            this.txtURL.Click += new System.EventHandler(this.txtURL_Click);
            // 
            // btnGo
            // 
            this.btnGo.AutoSize = false;
            this.btnGo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnGo.Image = ((System.Drawing.Image)(resources.GetObject("btnGo.Image")));
            this.btnGo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(22, 22);
            this.btnGo.Text = "Go";
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // btnHelp
            // 
            this.btnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbbHelp,
            this.toolStripSeparator10,
            this.tbbFAQ,
            this.toolStripSeparator8,
            this.tbbPrivacy,
            this.tbbTerms,
            this.toolStripSeparator16,
            this.tbbFeedback,
            this.tbbContact,
            this.tbbSuggest});
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(57, 22);
            this.btnHelp.Text = "Help";
            // 
            // tbbHelp
            // 
            this.tbbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tbbHelp.Image")));
            this.tbbHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbHelp.Name = "tbbHelp";
            this.tbbHelp.Size = new System.Drawing.Size(159, 22);
            this.tbbHelp.Text = "Getting Started";
            this.tbbHelp.Click += new System.EventHandler(this.tbbHelp_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(156, 6);
            // 
            // tbbFAQ
            // 
            this.tbbFAQ.Image = ((System.Drawing.Image)(resources.GetObject("tbbFAQ.Image")));
            this.tbbFAQ.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbFAQ.Name = "tbbFAQ";
            this.tbbFAQ.Size = new System.Drawing.Size(159, 22);
            this.tbbFAQ.Text = "FAQ";
            this.tbbFAQ.Click += new System.EventHandler(this.tbbFAQ_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(156, 6);
            // 
            // tbbPrivacy
            // 
            this.tbbPrivacy.Image = ((System.Drawing.Image)(resources.GetObject("tbbPrivacy.Image")));
            this.tbbPrivacy.Name = "tbbPrivacy";
            this.tbbPrivacy.Size = new System.Drawing.Size(159, 22);
            this.tbbPrivacy.Text = "Privacy";
            this.tbbPrivacy.Click += new System.EventHandler(this.tbbPrivacy_Click);
            // 
            // tbbTerms
            // 
            this.tbbTerms.Image = ((System.Drawing.Image)(resources.GetObject("tbbTerms.Image")));
            this.tbbTerms.Name = "tbbTerms";
            this.tbbTerms.Size = new System.Drawing.Size(159, 22);
            this.tbbTerms.Text = "Terms";
            this.tbbTerms.Click += new System.EventHandler(this.tbbTerms_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(156, 6);
            // 
            // tbbFeedback
            // 
            this.tbbFeedback.Image = ((System.Drawing.Image)(resources.GetObject("tbbFeedback.Image")));
            this.tbbFeedback.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbFeedback.Name = "tbbFeedback";
            this.tbbFeedback.Size = new System.Drawing.Size(159, 22);
            this.tbbFeedback.Text = "Feedback";
            this.tbbFeedback.Click += new System.EventHandler(this.tbbFeedback_Click);
            // 
            // tbbContact
            // 
            this.tbbContact.Image = ((System.Drawing.Image)(resources.GetObject("tbbContact.Image")));
            this.tbbContact.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbbContact.Name = "tbbContact";
            this.tbbContact.Size = new System.Drawing.Size(159, 22);
            this.tbbContact.Text = "Contact Us";
            this.tbbContact.Click += new System.EventHandler(this.tbbContact_Click);
            // 
            // tbbSuggest
            // 
            this.tbbSuggest.Image = ((System.Drawing.Image)(resources.GetObject("tbbSuggest.Image")));
            this.tbbSuggest.Name = "tbbSuggest";
            this.tbbSuggest.Size = new System.Drawing.Size(159, 22);
            this.tbbSuggest.Text = "Suggest";
            this.tbbSuggest.Click += new System.EventHandler(this.tbbSuggest_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // btnRefer
            // 
            this.btnRefer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRefer.Image = ((System.Drawing.Image)(resources.GetObject("btnRefer.Image")));
            this.btnRefer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefer.Name = "btnRefer";
            this.btnRefer.Size = new System.Drawing.Size(97, 22);
            this.btnRefer.Text = "Refer A Friend";
            this.btnRefer.Click += new System.EventHandler(this.btnRefer_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbCoupons
            // 
            this.tbbCoupons.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbbCoupons.Image = ((System.Drawing.Image)(resources.GetObject("tbbCoupons.Image")));
            this.tbbCoupons.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbCoupons.Name = "tbbCoupons";
            this.tbbCoupons.Size = new System.Drawing.Size(69, 22);
            this.tbbCoupons.Text = "Coupons";
            this.tbbCoupons.ToolTipText = "Coupons";
            this.tbbCoupons.Click += new System.EventHandler(this.tbbCoupons_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(60, 22);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // stbMain
            // 
            this.stbMain.BackColor = System.Drawing.Color.Transparent;
            this.stbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.ctlProgress,
            this.lblSecurity});
            this.stbMain.Location = new System.Drawing.Point(0, 544);
            this.stbMain.Name = "stbMain";
            this.stbMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.stbMain.Size = new System.Drawing.Size(792, 22);
            this.stbMain.TabIndex = 12;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(564, 17);
            this.lblStatus.Spring = true;
            this.lblStatus.Text = "Idle";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlProgress
            // 
            this.ctlProgress.BackColor = System.Drawing.SystemColors.Control;
            this.ctlProgress.Name = "ctlProgress";
            this.ctlProgress.Size = new System.Drawing.Size(100, 16);
            this.ctlProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // lblSecurity
            // 
            this.lblSecurity.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblSecurity.BackColor = System.Drawing.SystemColors.Control;
            this.lblSecurity.Image = ((System.Drawing.Image)(resources.GetObject("lblSecurity.Image")));
            this.lblSecurity.IsLink = true;
            this.lblSecurity.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblSecurity.LinkColor = System.Drawing.Color.Black;
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Size = new System.Drawing.Size(111, 17);
            this.lblSecurity.Text = "This Site Is Secure";
            this.lblSecurity.ToolTipText = "This Site Is Secure";
            this.lblSecurity.Click += new System.EventHandler(this.lblSecurity_Click);
            // 
            // wndSplitter
            // 
            this.wndSplitter.BackColor = System.Drawing.Color.Transparent;
            this.wndSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wndSplitter.Location = new System.Drawing.Point(0, 50);
            this.wndSplitter.Name = "wndSplitter";
            // 
            // wndSplitter.Panel1
            // 
            this.wndSplitter.Panel1.Controls.Add(this.tabMain);
            // 
            // wndSplitter.Panel2
            // 
            this.wndSplitter.Panel2.Controls.Add(this.ctlBrowser);
            this.wndSplitter.Panel2.Controls.Add(this.tlbNavigator);
            this.wndSplitter.Size = new System.Drawing.Size(792, 494);
            this.wndSplitter.SplitterDistance = 300;
            this.wndSplitter.TabIndex = 4;
            this.wndSplitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.wndSplitter_SplitterMoved);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpShopping);
            this.tabMain.Controls.Add(this.tpTravel);
            this.tabMain.Controls.Add(this.tpOffers);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabMain.ImageList = this.imgListTab;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(5, 5);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(300, 494);
            this.tabMain.TabIndex = 3;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tpShopping
            // 
            this.tpShopping.Controls.Add(this.lstShopping);
            this.tpShopping.Controls.Add(this.dscShopping);
            this.tpShopping.Controls.Add(this.ptShopping);
            this.tpShopping.Controls.Add(this.hdrShopping);
            this.tpShopping.Controls.Add(this.tlbShopping);
            this.tpShopping.ImageIndex = 0;
            this.tpShopping.Location = new System.Drawing.Point(4, 27);
            this.tpShopping.Name = "tpShopping";
            this.tpShopping.Padding = new System.Windows.Forms.Padding(3);
            this.tpShopping.Size = new System.Drawing.Size(292, 463);
            this.tpShopping.TabIndex = 0;
            this.tpShopping.Text = "Shopping";
            this.tpShopping.UseVisualStyleBackColor = true;
            // 
            // lstShopping
            // 
            this.lstShopping.BackColor = System.Drawing.Color.White;
            this.lstShopping.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.STitle,
            this.SCoupon});
            this.lstShopping.ContextMenuStrip = this.ctmShopping;
            this.lstShopping.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lstShopping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstShopping.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstShopping.ForeColor = System.Drawing.Color.Black;
            this.lstShopping.FullRowSelect = true;
            this.lstShopping.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstShopping.Location = new System.Drawing.Point(3, 78);
            this.lstShopping.MultiSelect = false;
            this.lstShopping.Name = "lstShopping";
            this.lstShopping.OwnerDraw = true;
            this.lstShopping.ShowItemToolTips = true;
            this.lstShopping.Size = new System.Drawing.Size(286, 282);
            this.lstShopping.SmallImageList = this.imgListView;
            this.lstShopping.TabIndex = 5;
            this.lstShopping.UseCompatibleStateImageBehavior = false;
            this.lstShopping.View = System.Windows.Forms.View.Details;
            this.lstShopping.Resize += new System.EventHandler(this.lstShopping_Resize);
            this.lstShopping.DoubleClick += new System.EventHandler(this.lstShopping_DoubleClick);
            this.lstShopping.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstShopping_MouseUp);
            this.lstShopping.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstShopping_KeyPress);
            this.lstShopping.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.List_DrawSubItem);
            // 
            // STitle
            // 
            this.STitle.Text = "";
            // 
            // SCoupon
            // 
            this.SCoupon.Text = "";
            // 
            // ctmShopping
            // 
            this.ctmShopping.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mGoToShopping});
            this.ctmShopping.Name = "ctmShopping";
            this.ctmShopping.Size = new System.Drawing.Size(111, 26);
            // 
            // mGoToShopping
            // 
            this.mGoToShopping.Image = ((System.Drawing.Image)(resources.GetObject("mGoToShopping.Image")));
            this.mGoToShopping.Name = "mGoToShopping";
            this.mGoToShopping.Size = new System.Drawing.Size(110, 22);
            this.mGoToShopping.Text = "GoTo";
            this.mGoToShopping.Click += new System.EventHandler(this.mGoToShopping_Click);
            // 
            // imgListView
            // 
            this.imgListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListView.ImageStream")));
            this.imgListView.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListView.Images.SetKeyName(0, "star_bronze.png");
            this.imgListView.Images.SetKeyName(1, "star_silver.png");
            this.imgListView.Images.SetKeyName(2, "star_gold.png");
            this.imgListView.Images.SetKeyName(3, "star_green.png");
            // 
            // dscShopping
            // 
            this.dscShopping.AutoEllipsis = true;
            this.dscShopping.BackColor = System.Drawing.Color.Ivory;
            this.dscShopping.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dscShopping.Cursor = System.Windows.Forms.Cursors.Default;
            this.dscShopping.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dscShopping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dscShopping.ForeColor = System.Drawing.Color.DarkBlue;
            this.dscShopping.Location = new System.Drawing.Point(3, 360);
            this.dscShopping.Name = "dscShopping";
            this.dscShopping.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.dscShopping.Size = new System.Drawing.Size(286, 100);
            this.dscShopping.TabIndex = 0;
            this.dscShopping.Text = "This is a shopping site";
            // 
            // ptShopping
            // 
            this.ptShopping.AutoEllipsis = true;
            this.ptShopping.BackColor = System.Drawing.Color.MintCream;
            this.ptShopping.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ptShopping.Cursor = System.Windows.Forms.Cursors.Default;
            this.ptShopping.Dock = System.Windows.Forms.DockStyle.Top;
            this.ptShopping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptShopping.ForeColor = System.Drawing.Color.Green;
            this.ptShopping.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ptShopping.Location = new System.Drawing.Point(3, 53);
            this.ptShopping.Name = "ptShopping";
            this.ptShopping.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ptShopping.Size = new System.Drawing.Size(286, 25);
            this.ptShopping.TabIndex = 6;
            this.ptShopping.Text = "Earn Points";
            this.ptShopping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hdrShopping
            // 
            this.hdrShopping.AutoEllipsis = true;
            this.hdrShopping.BackColor = System.Drawing.Color.AliceBlue;
            this.hdrShopping.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hdrShopping.Cursor = System.Windows.Forms.Cursors.Default;
            this.hdrShopping.Dock = System.Windows.Forms.DockStyle.Top;
            this.hdrShopping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hdrShopping.ForeColor = System.Drawing.Color.SteelBlue;
            this.hdrShopping.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hdrShopping.Location = new System.Drawing.Point(3, 28);
            this.hdrShopping.Name = "hdrShopping";
            this.hdrShopping.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.hdrShopping.Size = new System.Drawing.Size(286, 25);
            this.hdrShopping.TabIndex = 7;
            this.hdrShopping.Text = "Double-Click A Link Below To Start Shopping";
            this.hdrShopping.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlbShopping
            // 
            this.tlbShopping.BackColor = System.Drawing.Color.SteelBlue;
            this.tlbShopping.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlbShopping.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tlbShopping.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblShopping,
            this.ddlShopping,
            this.btnShopping});
            this.tlbShopping.Location = new System.Drawing.Point(3, 3);
            this.tlbShopping.Name = "tlbShopping";
            this.tlbShopping.Size = new System.Drawing.Size(286, 25);
            this.tlbShopping.TabIndex = 4;
            this.tlbShopping.Text = "Shop";
            // 
            // lblShopping
            // 
            this.lblShopping.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblShopping.ForeColor = System.Drawing.Color.White;
            this.lblShopping.Name = "lblShopping";
            this.lblShopping.Size = new System.Drawing.Size(52, 22);
            this.lblShopping.Text = "Category";
            // 
            // ddlShopping
            // 
            this.ddlShopping.BackColor = System.Drawing.Color.White;
            this.ddlShopping.DropDownHeight = 200;
            this.ddlShopping.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlShopping.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ddlShopping.ForeColor = System.Drawing.Color.Green;
            this.ddlShopping.IntegralHeight = false;
            this.ddlShopping.Name = "ddlShopping";
            this.ddlShopping.Size = new System.Drawing.Size(175, 25);
            this.ddlShopping.SelectedIndexChanged += new System.EventHandler(this.ddlShopping_SelectedIndexChanged);
            // 
            // btnShopping
            // 
            this.btnShopping.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnShopping.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShopping.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnShopping.Image = ((System.Drawing.Image)(resources.GetObject("btnShopping.Image")));
            this.btnShopping.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnShopping.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShopping.Name = "btnShopping";
            this.btnShopping.Size = new System.Drawing.Size(23, 22);
            this.btnShopping.Text = "Shop Now";
            this.btnShopping.Click += new System.EventHandler(this.btnShopping_Click);
            // 
            // tpTravel
            // 
            this.tpTravel.Controls.Add(this.lstTravel);
            this.tpTravel.Controls.Add(this.dscTravel);
            this.tpTravel.Controls.Add(this.ptTravel);
            this.tpTravel.Controls.Add(this.hdrTravel);
            this.tpTravel.Controls.Add(this.tlbTravel);
            this.tpTravel.ImageIndex = 1;
            this.tpTravel.Location = new System.Drawing.Point(4, 27);
            this.tpTravel.Name = "tpTravel";
            this.tpTravel.Padding = new System.Windows.Forms.Padding(3);
            this.tpTravel.Size = new System.Drawing.Size(292, 463);
            this.tpTravel.TabIndex = 1;
            this.tpTravel.Text = "Travel";
            this.tpTravel.UseVisualStyleBackColor = true;
            // 
            // lstTravel
            // 
            this.lstTravel.BackColor = System.Drawing.Color.White;
            this.lstTravel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.TTitle,
            this.TCoupon});
            this.lstTravel.ContextMenuStrip = this.ctmTravel;
            this.lstTravel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lstTravel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTravel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTravel.ForeColor = System.Drawing.Color.Black;
            this.lstTravel.FullRowSelect = true;
            this.lstTravel.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstTravel.Location = new System.Drawing.Point(3, 78);
            this.lstTravel.MultiSelect = false;
            this.lstTravel.Name = "lstTravel";
            this.lstTravel.OwnerDraw = true;
            this.lstTravel.ShowItemToolTips = true;
            this.lstTravel.Size = new System.Drawing.Size(286, 282);
            this.lstTravel.SmallImageList = this.imgListView;
            this.lstTravel.TabIndex = 7;
            this.lstTravel.UseCompatibleStateImageBehavior = false;
            this.lstTravel.View = System.Windows.Forms.View.Details;
            this.lstTravel.Resize += new System.EventHandler(this.lstTravel_Resize);
            this.lstTravel.DoubleClick += new System.EventHandler(this.lstTravel_DoubleClick);
            this.lstTravel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstTravel_MouseUp);
            this.lstTravel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstTravel_KeyPress);
            this.lstTravel.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.List_DrawSubItem);
            // 
            // TTitle
            // 
            this.TTitle.Text = "";
            // 
            // TCoupon
            // 
            this.TCoupon.Text = "";
            // 
            // ctmTravel
            // 
            this.ctmTravel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mGoToTravel});
            this.ctmTravel.Name = "ctmShopping";
            this.ctmTravel.Size = new System.Drawing.Size(111, 26);
            // 
            // mGoToTravel
            // 
            this.mGoToTravel.Image = ((System.Drawing.Image)(resources.GetObject("mGoToTravel.Image")));
            this.mGoToTravel.Name = "mGoToTravel";
            this.mGoToTravel.Size = new System.Drawing.Size(110, 22);
            this.mGoToTravel.Text = "GoTo";
            this.mGoToTravel.Click += new System.EventHandler(this.mGoToTravel_Click);
            // 
            // dscTravel
            // 
            this.dscTravel.AutoEllipsis = true;
            this.dscTravel.BackColor = System.Drawing.Color.Ivory;
            this.dscTravel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dscTravel.Cursor = System.Windows.Forms.Cursors.Default;
            this.dscTravel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dscTravel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dscTravel.ForeColor = System.Drawing.Color.DarkBlue;
            this.dscTravel.Location = new System.Drawing.Point(3, 360);
            this.dscTravel.Name = "dscTravel";
            this.dscTravel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.dscTravel.Size = new System.Drawing.Size(286, 100);
            this.dscTravel.TabIndex = 0;
            this.dscTravel.Text = "This is a travel site";
            // 
            // ptTravel
            // 
            this.ptTravel.AutoEllipsis = true;
            this.ptTravel.BackColor = System.Drawing.Color.MintCream;
            this.ptTravel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ptTravel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ptTravel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ptTravel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptTravel.ForeColor = System.Drawing.Color.Green;
            this.ptTravel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ptTravel.Location = new System.Drawing.Point(3, 53);
            this.ptTravel.Name = "ptTravel";
            this.ptTravel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ptTravel.Size = new System.Drawing.Size(286, 25);
            this.ptTravel.TabIndex = 8;
            this.ptTravel.Text = "Earn Points";
            this.ptTravel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hdrTravel
            // 
            this.hdrTravel.AutoEllipsis = true;
            this.hdrTravel.BackColor = System.Drawing.Color.LightYellow;
            this.hdrTravel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hdrTravel.Cursor = System.Windows.Forms.Cursors.Default;
            this.hdrTravel.Dock = System.Windows.Forms.DockStyle.Top;
            this.hdrTravel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hdrTravel.ForeColor = System.Drawing.Color.DarkOrange;
            this.hdrTravel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hdrTravel.Location = new System.Drawing.Point(3, 28);
            this.hdrTravel.Name = "hdrTravel";
            this.hdrTravel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.hdrTravel.Size = new System.Drawing.Size(286, 25);
            this.hdrTravel.TabIndex = 9;
            this.hdrTravel.Text = "Double-Click A Link Below To Start Traveling";
            this.hdrTravel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlbTravel
            // 
            this.tlbTravel.BackColor = System.Drawing.Color.Gold;
            this.tlbTravel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlbTravel.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tlbTravel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTravel,
            this.ddlTravel,
            this.btnTravel});
            this.tlbTravel.Location = new System.Drawing.Point(3, 3);
            this.tlbTravel.Name = "tlbTravel";
            this.tlbTravel.Size = new System.Drawing.Size(286, 25);
            this.tlbTravel.TabIndex = 6;
            this.tlbTravel.Text = "Travel";
            // 
            // lblTravel
            // 
            this.lblTravel.Name = "lblTravel";
            this.lblTravel.Size = new System.Drawing.Size(52, 22);
            this.lblTravel.Text = "Category";
            // 
            // ddlTravel
            // 
            this.ddlTravel.BackColor = System.Drawing.Color.White;
            this.ddlTravel.DropDownHeight = 200;
            this.ddlTravel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlTravel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ddlTravel.ForeColor = System.Drawing.Color.Green;
            this.ddlTravel.IntegralHeight = false;
            this.ddlTravel.Name = "ddlTravel";
            this.ddlTravel.Size = new System.Drawing.Size(175, 25);
            this.ddlTravel.SelectedIndexChanged += new System.EventHandler(this.ddlTravel_SelectedIndexChanged);
            // 
            // btnTravel
            // 
            this.btnTravel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnTravel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnTravel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnTravel.Image = ((System.Drawing.Image)(resources.GetObject("btnTravel.Image")));
            this.btnTravel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnTravel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTravel.Name = "btnTravel";
            this.btnTravel.Size = new System.Drawing.Size(23, 22);
            this.btnTravel.Text = "Travel Now";
            this.btnTravel.Click += new System.EventHandler(this.btnTravel_Click);
            // 
            // tpOffers
            // 
            this.tpOffers.Controls.Add(this.lstOffers);
            this.tpOffers.Controls.Add(this.dscOffers);
            this.tpOffers.Controls.Add(this.ptOffers);
            this.tpOffers.Controls.Add(this.hdrOffers);
            this.tpOffers.Controls.Add(this.tlbOffers);
            this.tpOffers.ImageIndex = 2;
            this.tpOffers.Location = new System.Drawing.Point(4, 27);
            this.tpOffers.Name = "tpOffers";
            this.tpOffers.Padding = new System.Windows.Forms.Padding(3);
            this.tpOffers.Size = new System.Drawing.Size(292, 463);
            this.tpOffers.TabIndex = 2;
            this.tpOffers.Text = "Special Offers";
            this.tpOffers.UseVisualStyleBackColor = true;
            // 
            // lstOffers
            // 
            this.lstOffers.BackColor = System.Drawing.Color.White;
            this.lstOffers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.OTitle,
            this.OCoupon});
            this.lstOffers.ContextMenuStrip = this.ctmOffers;
            this.lstOffers.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lstOffers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstOffers.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstOffers.ForeColor = System.Drawing.Color.Black;
            this.lstOffers.FullRowSelect = true;
            this.lstOffers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstOffers.Location = new System.Drawing.Point(3, 78);
            this.lstOffers.MultiSelect = false;
            this.lstOffers.Name = "lstOffers";
            this.lstOffers.OwnerDraw = true;
            this.lstOffers.ShowItemToolTips = true;
            this.lstOffers.Size = new System.Drawing.Size(286, 282);
            this.lstOffers.SmallImageList = this.imgListView;
            this.lstOffers.TabIndex = 9;
            this.lstOffers.UseCompatibleStateImageBehavior = false;
            this.lstOffers.View = System.Windows.Forms.View.Details;
            this.lstOffers.Resize += new System.EventHandler(this.lstOffers_Resize);
            this.lstOffers.DoubleClick += new System.EventHandler(this.lstOffers_DoubleClick);
            this.lstOffers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstOffers_MouseUp);
            this.lstOffers.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstOffers_KeyPress);
            this.lstOffers.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.List_DrawSubItem);
            // 
            // OTitle
            // 
            this.OTitle.Text = "";
            // 
            // OCoupon
            // 
            this.OCoupon.Text = "";
            // 
            // ctmOffers
            // 
            this.ctmOffers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mGoToOffer});
            this.ctmOffers.Name = "ctmShopping";
            this.ctmOffers.Size = new System.Drawing.Size(111, 26);
            // 
            // mGoToOffer
            // 
            this.mGoToOffer.Image = ((System.Drawing.Image)(resources.GetObject("mGoToOffer.Image")));
            this.mGoToOffer.Name = "mGoToOffer";
            this.mGoToOffer.Size = new System.Drawing.Size(110, 22);
            this.mGoToOffer.Text = "GoTo";
            this.mGoToOffer.Click += new System.EventHandler(this.mGoToOffer_Click);
            // 
            // dscOffers
            // 
            this.dscOffers.AutoEllipsis = true;
            this.dscOffers.BackColor = System.Drawing.Color.Ivory;
            this.dscOffers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dscOffers.Cursor = System.Windows.Forms.Cursors.Default;
            this.dscOffers.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dscOffers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dscOffers.ForeColor = System.Drawing.Color.DarkBlue;
            this.dscOffers.Location = new System.Drawing.Point(3, 360);
            this.dscOffers.Name = "dscOffers";
            this.dscOffers.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.dscOffers.Size = new System.Drawing.Size(286, 100);
            this.dscOffers.TabIndex = 0;
            this.dscOffers.Text = "This is a offer site";
            // 
            // ptOffers
            // 
            this.ptOffers.AutoEllipsis = true;
            this.ptOffers.BackColor = System.Drawing.Color.MintCream;
            this.ptOffers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ptOffers.Cursor = System.Windows.Forms.Cursors.Default;
            this.ptOffers.Dock = System.Windows.Forms.DockStyle.Top;
            this.ptOffers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptOffers.ForeColor = System.Drawing.Color.Green;
            this.ptOffers.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ptOffers.Location = new System.Drawing.Point(3, 53);
            this.ptOffers.Name = "ptOffers";
            this.ptOffers.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ptOffers.Size = new System.Drawing.Size(286, 25);
            this.ptOffers.TabIndex = 10;
            this.ptOffers.Text = "Earn Points";
            this.ptOffers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hdrOffers
            // 
            this.hdrOffers.AutoEllipsis = true;
            this.hdrOffers.BackColor = System.Drawing.Color.MistyRose;
            this.hdrOffers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.hdrOffers.Cursor = System.Windows.Forms.Cursors.Default;
            this.hdrOffers.Dock = System.Windows.Forms.DockStyle.Top;
            this.hdrOffers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hdrOffers.ForeColor = System.Drawing.Color.Firebrick;
            this.hdrOffers.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hdrOffers.Location = new System.Drawing.Point(3, 28);
            this.hdrOffers.Name = "hdrOffers";
            this.hdrOffers.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.hdrOffers.Size = new System.Drawing.Size(286, 25);
            this.hdrOffers.TabIndex = 11;
            this.hdrOffers.Text = "Double-Click A Link Below To View Offer";
            this.hdrOffers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlbOffers
            // 
            this.tlbOffers.BackColor = System.Drawing.Color.Firebrick;
            this.tlbOffers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlbOffers.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tlbOffers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOffers,
            this.ddlOffers,
            this.btnOffers});
            this.tlbOffers.Location = new System.Drawing.Point(3, 3);
            this.tlbOffers.Name = "tlbOffers";
            this.tlbOffers.Size = new System.Drawing.Size(286, 25);
            this.tlbOffers.TabIndex = 8;
            this.tlbOffers.Text = "Offers";
            // 
            // lblOffers
            // 
            this.lblOffers.ForeColor = System.Drawing.Color.White;
            this.lblOffers.Name = "lblOffers";
            this.lblOffers.Size = new System.Drawing.Size(52, 22);
            this.lblOffers.Text = "Category";
            // 
            // ddlOffers
            // 
            this.ddlOffers.BackColor = System.Drawing.Color.White;
            this.ddlOffers.DropDownHeight = 200;
            this.ddlOffers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlOffers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.ddlOffers.ForeColor = System.Drawing.Color.Green;
            this.ddlOffers.IntegralHeight = false;
            this.ddlOffers.Name = "ddlOffers";
            this.ddlOffers.Size = new System.Drawing.Size(175, 25);
            this.ddlOffers.SelectedIndexChanged += new System.EventHandler(this.ddlOffers_SelectedIndexChanged);
            // 
            // btnOffers
            // 
            this.btnOffers.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnOffers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOffers.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnOffers.Image = ((System.Drawing.Image)(resources.GetObject("btnOffers.Image")));
            this.btnOffers.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOffers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOffers.Name = "btnOffers";
            this.btnOffers.Size = new System.Drawing.Size(23, 22);
            this.btnOffers.Text = "View Offer";
            this.btnOffers.Click += new System.EventHandler(this.btnOffers_Click);
            // 
            // imgListTab
            // 
            this.imgListTab.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListTab.ImageStream")));
            this.imgListTab.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListTab.Images.SetKeyName(0, "cart.png");
            this.imgListTab.Images.SetKeyName(1, "traveling2.png");
            this.imgListTab.Images.SetKeyName(2, "special3.png");
            // 
            // ctlBrowser
            // 
            this.ctlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlBrowser.Location = new System.Drawing.Point(0, 25);
            this.ctlBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.ctlBrowser.Name = "ctlBrowser";
            this.ctlBrowser.ScriptErrorsSuppressed = true;
            this.ctlBrowser.Size = new System.Drawing.Size(488, 469);
            this.ctlBrowser.TabIndex = 11;
            this.ctlBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.ctlBrowser_Navigating);
            this.ctlBrowser.NewWindow += new System.ComponentModel.CancelEventHandler(this.ctlBrowser_NewWindow);
            this.ctlBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.ctlBrowser_DocumentCompleted);
            this.ctlBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.ctlBrowser_Navigated);
            // 
            // tlbNavigator
            // 
            this.tlbNavigator.BackColor = System.Drawing.Color.Transparent;
            this.tlbNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlbNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTitle,
            this.toolStripSeparator12,
            this.lblDetails,
            this.lnkCoupons});
            this.tlbNavigator.Location = new System.Drawing.Point(0, 0);
            this.tlbNavigator.Name = "tlbNavigator";
            this.tlbNavigator.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tlbNavigator.Size = new System.Drawing.Size(488, 25);
            this.tlbNavigator.TabIndex = 10;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTitle.Image = global::MiriTix.Properties.Resources.BronzeStar;
            this.lblTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblTitle.LinkColor = System.Drawing.Color.DarkBlue;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(54, 22);
            this.lblTitle.Text = "TITLE";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
            // 
            // lblDetails
            // 
            this.lblDetails.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblDetails.ForeColor = System.Drawing.Color.Green;
            this.lblDetails.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(48, 22);
            this.lblDetails.Text = "DETAILS";
            // 
            // lnkCoupons
            // 
            this.lnkCoupons.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lnkCoupons.Image = ((System.Drawing.Image)(resources.GetObject("lnkCoupons.Image")));
            this.lnkCoupons.IsLink = true;
            this.lnkCoupons.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkCoupons.Name = "lnkCoupons";
            this.lnkCoupons.Size = new System.Drawing.Size(65, 22);
            this.lnkCoupons.Text = "Coupons";
            this.lnkCoupons.Click += new System.EventHandler(this.lnkCoupons_Click);
            // 
            // pnlBorder
            // 
            this.pnlBorder.BackColor = System.Drawing.Color.DarkSlateGray;
            this.pnlBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorder.Location = new System.Drawing.Point(0, 50);
            this.pnlBorder.Name = "pnlBorder";
            this.pnlBorder.Size = new System.Drawing.Size(792, 1);
            this.pnlBorder.TabIndex = 5;
            this.pnlBorder.Visible = false;
            // 
            // tlbHeader
            // 
            this.tlbHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.tlbHeader.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tlbHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnToggle,
            this.toolStripSeparator11,
            this.lblPoints,
            this.lnkPoints,
            this.imgPoints,
            this.lnkLogout,
            this.toolStripSeparator13,
            this.lnkUser});
            this.tlbHeader.Location = new System.Drawing.Point(0, 25);
            this.tlbHeader.Name = "tlbHeader";
            this.tlbHeader.Padding = new System.Windows.Forms.Padding(0);
            this.tlbHeader.Size = new System.Drawing.Size(792, 25);
            this.tlbHeader.TabIndex = 2;
            // 
            // btnToggle
            // 
            this.btnToggle.Checked = true;
            this.btnToggle.CheckOnClick = true;
            this.btnToggle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btnToggle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnToggle.Image = ((System.Drawing.Image)(resources.GetObject("btnToggle.Image")));
            this.btnToggle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.Size = new System.Drawing.Size(23, 22);
            this.btnToggle.ToolTipText = "Toggle";
            this.btnToggle.Click += new System.EventHandler(this.btnToggle_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // lblPoints
            // 
            this.lblPoints.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPoints.ForeColor = System.Drawing.Color.White;
            this.lblPoints.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblPoints.Name = "lblPoints";
            this.lblPoints.Size = new System.Drawing.Size(77, 22);
            this.lblPoints.Text = "Total Points:";
            // 
            // lnkPoints
            // 
            this.lnkPoints.ActiveLinkColor = System.Drawing.Color.Gold;
            this.lnkPoints.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkPoints.IsLink = true;
            this.lnkPoints.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkPoints.LinkColor = System.Drawing.Color.Gold;
            this.lnkPoints.Name = "lnkPoints";
            this.lnkPoints.Size = new System.Drawing.Size(14, 22);
            this.lnkPoints.Text = "0";
            this.lnkPoints.ToolTipText = "Total Points";
            this.lnkPoints.Click += new System.EventHandler(this.lnkPoints_Click);
            // 
            // imgPoints
            // 
            this.imgPoints.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.imgPoints.Image = ((System.Drawing.Image)(resources.GetObject("imgPoints.Image")));
            this.imgPoints.IsLink = true;
            this.imgPoints.Name = "imgPoints";
            this.imgPoints.Size = new System.Drawing.Size(16, 22);
            this.imgPoints.ToolTipText = "Use Points";
            this.imgPoints.Click += new System.EventHandler(this.imgPoints_Click);
            // 
            // lnkLogout
            // 
            this.lnkLogout.ActiveLinkColor = System.Drawing.Color.White;
            this.lnkLogout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lnkLogout.IsLink = true;
            this.lnkLogout.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkLogout.LinkColor = System.Drawing.Color.LightCyan;
            this.lnkLogout.Name = "lnkLogout";
            this.lnkLogout.Size = new System.Drawing.Size(32, 22);
            this.lnkLogout.Text = "Login";
            this.lnkLogout.Click += new System.EventHandler(this.lnkLogout_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // lnkUser
            // 
            this.lnkUser.ActiveLinkColor = System.Drawing.Color.White;
            this.lnkUser.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lnkUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkUser.IsLink = true;
            this.lnkUser.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkUser.LinkColor = System.Drawing.Color.White;
            this.lnkUser.Name = "lnkUser";
            this.lnkUser.Size = new System.Drawing.Size(0, 22);
            this.lnkUser.Click += new System.EventHandler(this.lnkUser_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.pnlBorder);
            this.Controls.Add(this.wndSplitter);
            this.Controls.Add(this.stbMain);
            this.Controls.Add(this.tlbHeader);
            this.Controls.Add(this.tlbMain);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MiriTix";
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.tlbMain.ResumeLayout(false);
            this.tlbMain.PerformLayout();
            this.stbMain.ResumeLayout(false);
            this.stbMain.PerformLayout();
            this.wndSplitter.Panel1.ResumeLayout(false);
            this.wndSplitter.Panel2.ResumeLayout(false);
            this.wndSplitter.Panel2.PerformLayout();
            this.wndSplitter.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tpShopping.ResumeLayout(false);
            this.tpShopping.PerformLayout();
            this.ctmShopping.ResumeLayout(false);
            this.tlbShopping.ResumeLayout(false);
            this.tlbShopping.PerformLayout();
            this.tpTravel.ResumeLayout(false);
            this.tpTravel.PerformLayout();
            this.ctmTravel.ResumeLayout(false);
            this.tlbTravel.ResumeLayout(false);
            this.tlbTravel.PerformLayout();
            this.tpOffers.ResumeLayout(false);
            this.tpOffers.PerformLayout();
            this.ctmOffers.ResumeLayout(false);
            this.tlbOffers.ResumeLayout(false);
            this.tlbOffers.PerformLayout();
            this.tlbNavigator.ResumeLayout(false);
            this.tlbNavigator.PerformLayout();
            this.tlbHeader.ResumeLayout(false);
            this.tlbHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tlbMain;
        private System.Windows.Forms.ToolStripButton btnBack;
        private System.Windows.Forms.ToolStripButton btnForward;
        private System.Windows.Forms.ToolStripButton btnStop;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripDropDownButton btnAccount;
        private System.Windows.Forms.ToolStripMenuItem tbbOverview;
        private System.Windows.Forms.ToolStripMenuItem tbbActivity;
        private System.Windows.Forms.ToolStripMenuItem tbbProfile;
        private System.Windows.Forms.ToolStripMenuItem tbbLogin;
        private System.Windows.Forms.ToolStripMenuItem tbbNewAccount;
        private System.Windows.Forms.StatusStrip stbMain;
        private System.Windows.Forms.ToolStripMenuItem tbbPoints;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel lblAddress;
        private System.Windows.Forms.ToolStripTextBox txtURL;
        private System.Windows.Forms.ToolStripButton btnGo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.SplitContainer wndSplitter;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpShopping;
        private System.Windows.Forms.TabPage tpTravel;
        private System.Windows.Forms.ToolStrip tlbShopping;
        private System.Windows.Forms.ToolStrip tlbTravel;
        private System.Windows.Forms.TabPage tpOffers;
        private System.Windows.Forms.ToolStrip tlbOffers;
        private System.Windows.Forms.ListView lstShopping;
        private System.Windows.Forms.ListView lstTravel;
        private System.Windows.Forms.ListView lstOffers;
        private System.Windows.Forms.Panel pnlBorder;
        private System.Windows.Forms.ToolStripLabel lblShopping;
        private System.Windows.Forms.ToolStripComboBox ddlShopping;
        private System.Windows.Forms.ToolStripButton btnTravel;
        private System.Windows.Forms.ToolStripButton btnShopping;
        private System.Windows.Forms.ToolStripLabel lblTravel;
        private System.Windows.Forms.ToolStripComboBox ddlTravel;
        private System.Windows.Forms.ToolStripLabel lblOffers;
        private System.Windows.Forms.ToolStripComboBox ddlOffers;
        private System.Windows.Forms.ToolStripButton btnOffers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tbbRefer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton btnHelp;
        private System.Windows.Forms.ToolStripMenuItem tbbFAQ;
        private System.Windows.Forms.ToolStripMenuItem tbbContact;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripProgressBar ctlProgress;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ImageList imgListTab;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem tbbFeedback;
        private System.Windows.Forms.ToolStripStatusLabel lblSecurity;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton btnRefer;
        private System.Windows.Forms.ImageList imgListView;
        private System.Windows.Forms.Label dscShopping;
        private System.Windows.Forms.Label dscTravel;
        private System.Windows.Forms.Label dscOffers;
        private System.Windows.Forms.ToolStripMenuItem tbbHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStrip tlbHeader;
        private System.Windows.Forms.ToolStripLabel lblPoints;
        private System.Windows.Forms.ToolStripButton btnToggle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripLabel lnkPoints;
        private System.Windows.Forms.ToolStripLabel imgPoints;
        private System.Windows.Forms.ToolStripLabel lnkLogout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripLabel lnkUser;
        private System.Windows.Forms.WebBrowser ctlBrowser;
        private System.Windows.Forms.ToolStrip tlbNavigator;
        private System.Windows.Forms.ToolStripLabel lblTitle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripLabel lblDetails;
        private System.Windows.Forms.ToolStripLabel lnkCoupons;
        private System.Windows.Forms.ToolStripButton tbbCoupons;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem tbbPrivacy;
        private System.Windows.Forms.ToolStripMenuItem tbbTerms;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.Label ptShopping;
        private System.Windows.Forms.Label ptTravel;
        private System.Windows.Forms.Label ptOffers;
        private System.Windows.Forms.ContextMenuStrip ctmShopping;
        private System.Windows.Forms.ToolStripMenuItem mGoToShopping;
        private System.Windows.Forms.ContextMenuStrip ctmTravel;
        private System.Windows.Forms.ToolStripMenuItem mGoToTravel;
        private System.Windows.Forms.ContextMenuStrip ctmOffers;
        private System.Windows.Forms.ToolStripMenuItem mGoToOffer;
        private System.Windows.Forms.ColumnHeader STitle;
        private System.Windows.Forms.ColumnHeader TTitle;
        private System.Windows.Forms.ColumnHeader OTitle;
        private System.Windows.Forms.Label hdrShopping;
        private System.Windows.Forms.Label hdrTravel;
        private System.Windows.Forms.Label hdrOffers;
        private System.Windows.Forms.ColumnHeader SCoupon;
        private System.Windows.Forms.ColumnHeader TCoupon;
        private System.Windows.Forms.ColumnHeader OCoupon;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripMenuItem tbbSuggest;
        private System.Windows.Forms.ToolStripMenuItem tbbShop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;

    }
}
