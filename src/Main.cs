/*
 * Runs the main window: a web browser pane beside three tabs (Shopping, Travel, Special Offers)
 * that list sponsor links grouped by category, with account, help and coupon commands that open
 * pages on the portal site. The constructor shows a splash on a separate thread, checks for
 * updates, loads categories and the user's info and sponsors, restores window layout from the
 * registry, and then starts navigation. Category dropdowns feed LoadSponsors, which rebuilds a
 * tab's list from the shared m_dSponsors. Browser events keep the navigator bar, status bar and
 * login state in step with each page. Fields m_nCategorySel and m_nSubCategorySel hold the current
 * selection and are read by the list drawing code and by the coupon checks.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace MiriTix
{
    public partial class Main : Form
    {
        /// <summary>
        /// Portal host name, used to build every portal URL and to tell portal pages from sponsor
        /// pages in the browser handlers.
        /// </summary>
        private string m_sDomain = "miritix.example";

        // Personalization Methods
        private RegistryHelper m_regHelper;
        /// <summary>
        /// True once this machine has logged in at least once; it is persisted as "IsUser" under
        /// the Settings key and chooses between the login, search and welcome pages.
        /// </summary>
        private bool m_bIsUser;
        /// <summary>
        /// Last known login state. LoadUserInfo compares it with the new state so it reloads
        /// sponsors only when the state flips.
        /// </summary>
        private bool m_bIsLoggedIn;
        /// <summary>
        /// True only while the constructor runs; it makes LoadUserInfo load sponsors even when the
        /// login state has not changed.
        /// </summary>
        private bool m_bIsLoading;

        // Loader Methods
        private static Splash m_fSplash;
        /// <summary>
        /// Thread that runs the splash form's message loop. KillSplash and ShowSplash also lock on
        /// this object, so it must be assigned before either one runs.
        /// </summary>
        private Thread m_tSplash;
        /// <summary>
        /// Set by KillSplash under the lock, so a splash thread that starts late sees it and never
        /// creates a form.
        /// </summary>
        private bool m_bSplashEnded;

        // Lead Methods
        private User objUser = new User();
        /// <summary>
        /// Source of categories and sponsors; LoadCategories and LoadSponsors call it.
        /// </summary>
        private DataLoader objDataLoader = new DataLoader();

        // Variables
        private User.Info m_uInfo = new User.Info();
        /// <summary>
        /// Categories as returned by the loader; they are passed unchanged to the Coupons dialog.
        /// </summary>
        private ArrayList m_dCategories = new ArrayList();
        /// <summary>
        /// Every sponsor row for the user, coupon rows included. The three lists, the coupon
        /// checks, the Navigating handler and the Coupons dialog all read this one list.
        /// </summary>
        private ArrayList m_dSponsors = new ArrayList();
        /// <summary>
        /// Registrable domain of the last page reached (see GetDomainName), or empty right after a
        /// sponsor is chosen; it decides whether a page counts as leaving the sponsor.
        /// </summary>
        private string m_sCurrentServer = "";
        /// <summary>
        /// Index of the item whose details are shown in the Shopping pane, or -1 when none is
        /// shown; the two fields below do the same for the Travel and Offers panes.
        /// </summary>
        private int m_nShoppingSel = -1;
        private int m_nTravelSel = -1;
        private int m_nOfferSel = -1;
        /// <summary>
        /// Makes the first click after the address box gains focus select all of its text.
        /// </summary>
        private bool m_bSelectURL;
        /// <summary>
        /// Category and subcategory of the list that was built last. LoadSponsors skips a rebuild
        /// when they are unchanged, and the coupon icon checks read the subcategory; -1 means
        /// nothing has been built yet.
        /// </summary>
        private long m_nCategorySel = -1;
        private long m_nSubCategorySel = -1;

        /// <summary>
        /// Builds the window in a fixed order: categories must be bound before LoadUserInfo fills
        /// the lists from the dropdown selections, and before the saved dropdown values are
        /// restored.
        /// </summary>
        public Main()
        {
            InitializeComponent();

            // Kept true until the end of the constructor so that LoadUserInfo always fills all
            // three lists on the first pass.
            m_bIsLoading = true;

            // Reset Sponsor 
            ResetNavigator();

            // Loading Splash
            DoSplash();

            // Registry Browser Helper
            m_regHelper = new RegistryHelper("Software\\MiriTix");

            // Automatic Updater
            Updater objUpdater = new Updater();
            // The status text is dropped if the splash thread has not created its form yet.
            SetSplashStatus("Checking for update");

            // A false result means a newer version exists. The splash is hidden first so it does
            // not cover the question box.
            if (objUpdater.IsUpdated(Application.ProductVersion) == false)
            {
                Main.SetSplash(false);

                if (MessageBox.Show(
                        "There is a New Version of MiriTix available. Would you like to Install it now?",
                        "Update?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The splash is closed before updating. When objUpdater.Update() returns,
                    // construction goes on with the steps below.
                    KillSplash();
                    objUpdater.Update();
                }
                else
                {
                    Main.SetSplash(true);
                }
            }

            // Load Categories
            SetSplashStatus("Loading categories");
            // A count of zero means no categories arrived from the server, which is taken as a
            // failed connection and ends the process.
            if (LoadCategories() <= 0)
            {
                // Turn off Splash Timer/Message
                KillSplash();
                MessageBox.Show(
                    "An Error Occurred: Unable to connect to MiriTix! Please try again.",
                    "Connection",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                Environment.Exit(0);
                Application.Exit();
            }

            // Load Sponsors by user
            SetSplashStatus("Loading stores");
            // Loads the user and, because m_bIsLoading is true, fills all three lists. The last of
            // those calls leaves the selection fields holding the Offers values, which the switch
            // further down replaces.
            LoadUserInfo();

            // Reset Views
            SetSplashStatus("Loading views");
            // Clears the description and points panes and disables the three go buttons until an
            // item is picked.
            ResetShoppingView();
            ResetTravelView();
            ResetOfferView();

            // Browser Event Handlers
            ctlBrowser.StatusTextChanged += new EventHandler(ctlBrowser_StatusTextChanged);
            // The back and forward buttons start disabled and are then enabled only by these
            // change events.
            ctlBrowser.CanGoBackChanged += new EventHandler(ctlBrowser_CanGoBackChanged);
            ctlBrowser.CanGoForwardChanged += new EventHandler(ctlBrowser_CanGoForwardChanged);

            // Reset Browser UI status
            ResetStatusBar();
            btnBack.Enabled = false;
            btnForward.Enabled = false;
            btnStop.Enabled = false;

            // Initialize UI from Registry
            if (m_regHelper.Open(Registry.CurrentUser, "Preferences"))
            {
                try
                {
                    // Missing values come back as 0, so on a first run the width check below fails
                    // and the form keeps CenterScreen.
                    int nX = Convert.ToInt32(m_regHelper.GetValue("LocationX", 0));
                    int nY = Convert.ToInt32(m_regHelper.GetValue("LocationY", 0));
                    int nWidth = Convert.ToInt32(m_regHelper.GetValue("Width", 0));
                    int nHeight = Convert.ToInt32(m_regHelper.GetValue("Height", 0));
                    string sState = m_regHelper.GetValue("State", "");

                    // A saved minimized state is ignored, so the window is never restored as
                    // minimized; any other state restores position and size.
                    if ((nWidth > 0) && (nHeight > 0) && (string.Compare(sState, "Minimized", true) != 0))
                    {
                        this.StartPosition = FormStartPosition.Manual;
                        this.Location = new Point(nX, nY);
                        this.Width = nWidth;
                        this.Height = nHeight;

                        if (string.Compare(sState, "Normal", true) == 0)
                        {
                            this.WindowState = FormWindowState.Normal;
                        }
                        else if (string.Compare(sState, "Maximized", true) == 0)
                        {
                            this.WindowState = FormWindowState.Maximized;
                        }
                    }

                    // Preferences:
                    int nSplitter = Convert.ToInt32(m_regHelper.GetValue("Splitter", 300));

                    // Guards against a zero or negative stored distance, which would hide the tab
                    // pane; 300 matches the designer value.
                    if (nSplitter <= 0)
                    {
                        nSplitter = 300;
                    }

                    wndSplitter.SplitterDistance = nSplitter;
                    // Selecting a tab here raises SelectedIndexChanged, which resets the per-tab
                    // selection indices and reseeds the category fields.
                    tabMain.SelectTab(Convert.ToInt32(m_regHelper.GetValue("Tab", 0)));

                    // A saved value of 0 or one that is no longer in the list falls back to the
                    // "All" entry (see DropDownSelect).
                    DropDownSelect(ddlShopping, Convert.ToInt64(m_regHelper.GetValue("ShoppingCategory", 0)));
                    DropDownSelect(ddlTravel, Convert.ToInt64(m_regHelper.GetValue("TravelCategory", 0)));
                    DropDownSelect(ddlOffers, Convert.ToInt64(m_regHelper.GetValue("OfferCategory", 0)));
                }
                catch (System.Exception) { }
                finally { m_regHelper.Close(); }
            }

            // Update SubCategory Selection
            switch (tabMain.SelectedIndex)
            {
                // Tab index maps to category type: tab 0 is Shopping, tab 1 Travel, tab 2 Offer,
                // matching LoadSponsors. This seeds the current selection so the coupon
                // icons drawn for the visible tab use its subcategory.
                case 1:
                    m_nCategorySel = (long)DataLoader.CategoryType.Travel;
                    if (ddlTravel.ComboBox.SelectedIndex >= 0)
                    {
                        m_nSubCategorySel = Convert.ToInt64(ddlTravel.ComboBox.SelectedValue);
                    }
                    break;
                case 2:
                    m_nCategorySel = (long)DataLoader.CategoryType.Offer;
                    if (ddlOffers.ComboBox.SelectedIndex >= 0)
                    {
                        m_nSubCategorySel = Convert.ToInt64(ddlOffers.ComboBox.SelectedValue);
                    }
                    break;
                default:
                    m_nCategorySel = (long)DataLoader.CategoryType.Shopping;

                    if (ddlShopping.ComboBox.SelectedIndex >= 0)
                    {
                        m_nSubCategorySel = Convert.ToInt64(ddlShopping.ComboBox.SelectedValue);
                    }
                    break;
            }

            // Init Navigation
            SetSplashStatus("Initializing browser");
            // Chooses the first page from the stored IsUser flag and the login state that
            // LoadUserInfo has already loaded.
            InitNavigation();

            // Loading finished. The splash ends before the window is shown: under Mono a second UI
            // thread can take the X events that showing the window waits for.
            m_bIsLoading = false;
            // The constructor waits in KillSplash until the splash thread has exited.
            KillSplash();
        }

        /// <summary>
        /// Picks the start page: a member with no active login is sent through auto-login, a
        /// logged-in user gets the search page, and anyone else gets the welcome page.
        /// </summary>
        private void InitNavigation()
        {
            // Init Navigator from registry
            m_bIsUser = false;
            if (m_regHelper.Open(Registry.CurrentUser, "Settings"))
            {
                try
                {
                    // A missing or unreadable value leaves m_bIsUser false, so the welcome page is
                    // shown.
                    m_bIsUser = Convert.ToBoolean(m_regHelper.GetValue("IsUser", false));
                }
                catch (System.Exception) { }
                finally { m_regHelper.Close(); }
            }

            if (m_bIsUser)
            {
                if (string.IsNullOrEmpty(m_uInfo.User))
                {
                    Login("");
                }
                else
                {
                    ShowUserWelcome();
                }
            }
            else
            {
                ShowWelcome();
            }
        }

        /// <summary>
        /// Rebinds all three dropdowns from the server's category list, with an "All" entry of
        /// value 0 placed first in each. Returns the number of categories from the server, not the
        /// number of entries bound.
        /// </summary>
        private int LoadCategories()
        {
            int nCount = 0;
            ddlShopping.Items.Clear();
            ddlTravel.Items.Clear();
            ddlOffers.Items.Clear();

            // Load Categories
            m_dCategories = objDataLoader.LoadCategories();
            // Zero here skips binding and leaves the dropdowns empty; the constructor then exits
            // the process.
            nCount = m_dCategories.Count;

            if (nCount > 0)
            {
                // Sort Categories
                ArrayList dsShopping = new ArrayList();
                ArrayList dsTravel = new ArrayList();
                ArrayList dsOffers = new ArrayList();

                // Add All option
                dsShopping.Add(new DataLoader.ListItem("All", 0));
                // Value 0 means "every subcategory" to LoadSponsors and IsSponsorCoupons.
                dsTravel.Add(new DataLoader.ListItem("All", 0));
                dsOffers.Add(new DataLoader.ListItem("All", 0));

                foreach (DataLoader.Category _cat in m_dCategories)
                {
                    // Categories of any other type are left out of all three dropdowns.
                    switch (_cat.Type)
                    {
                        case DataLoader.CategoryType.Shopping:
                            dsShopping.Add(new DataLoader.ListItem(_cat.Title, _cat.ID));
                            break;
                        case DataLoader.CategoryType.Travel:
                            dsTravel.Add(new DataLoader.ListItem(_cat.Title, _cat.ID));
                            break;
                        case DataLoader.CategoryType.Offer:
                            dsOffers.Add(new DataLoader.ListItem(_cat.Title, _cat.ID));
                            break;
                    }
                }

                // Bind to dropdown
                if (dsShopping.Count > 0)
                {
                    // DataSource is set before DisplayMember and ValueMember. SelectedValue and
                    // SelectedItem then hold the ListItem's Value (a long) and the item, which
                    // LoadSponsors and Main_FormClosing read.
                    ddlShopping.ComboBox.DataSource = dsShopping;
                    ddlShopping.ComboBox.DisplayMember = "Text";
                    ddlShopping.ComboBox.ValueMember = "Value";
                }

                if (dsTravel.Count > 0)
                {
                    ddlTravel.ComboBox.DataSource = dsTravel;
                    ddlTravel.ComboBox.DisplayMember = "Text";
                    ddlTravel.ComboBox.ValueMember = "Value";
                }

                if (dsOffers.Count > 0)
                {
                    ddlOffers.ComboBox.DataSource = dsOffers;
                    ddlOffers.ComboBox.DisplayMember = "Text";
                    ddlOffers.ComboBox.ValueMember = "Value";
                }
            }

            return nCount;
        }

        /// <summary>
        /// Rebuilds one tab's list from m_dSponsors for the dropdown's current subcategory. Only
        /// when bRefresh is true does it fetch sponsors again for the current user ID. Returns the
        /// total number of rows in m_dSponsors, or 0 when it skipped the rebuild.
        /// </summary>
        private int LoadSponsors(DataLoader.CategoryType cType, bool bRefresh)
        {
            int nCount = 0;

            // Selected Category
            long nCategory = 0;
            DataLoader.ListItem crtSub = null;
            ListView list = null;

            switch (cType)
            {
                case DataLoader.CategoryType.Shopping:
                    crtSub = (DataLoader.ListItem)ddlShopping.SelectedItem;
                    list = lstShopping;
                    nCategory = (long)DataLoader.CategoryType.Shopping;
                    // The detail pane is reset even when the rebuild is skipped below, so any
                    // change of dropdown clears the shown description.
                    ResetShoppingView();
                    break;
                case DataLoader.CategoryType.Travel:
                    crtSub = (DataLoader.ListItem)ddlTravel.SelectedItem;
                    list = lstTravel;
                    nCategory = (long)DataLoader.CategoryType.Travel;
                    ResetTravelView();
                    break;
                case DataLoader.CategoryType.Offer:
                    crtSub = (DataLoader.ListItem)ddlOffers.SelectedItem;
                    list = lstOffers;
                    nCategory = (long)DataLoader.CategoryType.Offer;
                    ResetOfferView();
                    break;
            }

            if ((crtSub != null) && (list != null))
            {
                // 0 here is the "All" entry.
                long nSubCategory = crtSub.Value;

                // Ignore subcategory change
                if ((nCategory == m_nCategorySel)
                    && (nSubCategory == m_nSubCategorySel)
                    && (!bRefresh))
                {
                    // An unchanged category and subcategory without a forced refresh leaves the
                    // list as it is.
                    return nCount;
                }

                // Update
                m_nCategorySel = nCategory;
                m_nSubCategorySel = nSubCategory;

                if (bRefresh)
                {
                    // Only this call contacts the server; the other tabs reuse the list it
                    // fetched.
                    m_dSponsors = objDataLoader.LoadSponsors(m_uInfo.ID);
                }

                // Add Sponsors
                nCount = m_dSponsors.Count;
                if (nCount > 0)
                {
                    // Count Sponsors
                    int nSponsors = 0, i = 0;
                    // Sponsor IDs already counted, kept as ",5,9," so that an exact ",ID," search
                    // cannot match a partial ID such as 5 inside 15.
                    string sSponsorIDs = ",";

                    foreach (DataLoader.Sponsor _spon in m_dSponsors)
                    {
                        // Ignore subcategory
                        if (_spon.SubCategoryID != nSubCategory)
                        {
                            // With a specific subcategory, only rows from that subcategory pass.
                            // With "All", a row from another subcategory passes only if its ID has
                            // not been counted yet, so a sponsor listed under subcategories 3 and
                            // 4 appears once. Rows whose subcategory equals nSubCategory skip the
                            // duplicate check.
                            if (nSubCategory != 0)
                            {
                                continue;
                            }
                            else if (sSponsorIDs.IndexOf("," + _spon.ID + ",") != -1)
                            {
                                continue;
                            }
                        }

                        // Coupon rows are never listed; they only mark their sponsor as having
                        // coupons. Only listed rows add their ID to the set, so a coupon or
                        // off-category row does not hide a later row of the same ID.
                        if ((_spon.CategoryID == nCategory) && (_spon.IsCoupon == false))
                        {
                            nSponsors++;
                            sSponsorIDs += _spon.ID + ",";
                        }
                    }

                    // The array is sized from the first pass; the second pass must apply exactly
                    // the same tests so that it fills every slot.
                    ListViewItem[] dSponsors = new ListViewItem[nSponsors];
                    // The set is reset so the second pass repeats the first pass's skip decisions
                    // and i stays below nSponsors.
                    sSponsorIDs = ",";
                    foreach (DataLoader.Sponsor _spon in m_dSponsors)
                    {
                        // Ignore subcategory
                        if (_spon.SubCategoryID != nSubCategory)
                        {
                            if (nSubCategory != 0)
                            {
                                continue;
                            }
                            else if (sSponsorIDs.IndexOf("," + _spon.ID + ",") != -1)
                            {
                                continue;
                            }
                        }

                        if ((_spon.CategoryID == nCategory) && (_spon.IsCoupon == false))
                        {
                            // Coupon
                            bool bCoupon = IsSponsorCoupons(_spon.ID, nSubCategory);

                            // Add to List
                            ListViewItem objItem = new ListViewItem();
                            objItem.ToolTipText = _spon.Title;
                            // Sponsor type 1 maps to image 0 of imgListView, whose keys run
                            // bronze, silver, gold, green.
                            objItem.ImageIndex = (int)_spon.Type - 1;
                            objItem.Text = _spon.Title;
                            objItem.Font = new Font(objItem.Font, FontStyle.Bold);
                            // Lets the bold font of the title stay off the coupon column.
                            objItem.UseItemStyleForSubItems = false;

                            // Coupon column
                            ListViewItem.ListViewSubItem lvsCoupon = new ListViewItem.ListViewSubItem();
                            if (bCoupon)
                            {
                                // List_DrawSubItem draws the icon by calling IsSponsorCoupons
                                // again with m_nSubCategorySel, not by reading this name.
                                lvsCoupon.Name = "c";
                            }
                            else
                            {
                                lvsCoupon.Text = "";
                            }
                            objItem.SubItems.Add(lvsCoupon);

                            // The sponsor object is kept on the item; the go, detail and draw
                            // handlers cast Tag back to a Sponsor.
                            objItem.Tag = _spon;

                            dSponsors[i] = objItem;
                            i++;

                            sSponsorIDs += _spon.ID + ",";
                        }
                    }

                    // Draw
                    list.SuspendLayout();
                    // An empty result (nSponsors 0) clears nothing here, because this block runs
                    // only when m_dSponsors has rows.
                    list.Items.Clear();
                    list.Items.AddRange(dSponsors);
                    list.ResumeLayout();
                }
            }

            return nCount;
        }

        /// <summary>
        /// True when m_dSponsors has a coupon row for the sponsor in the given subcategory, or in
        /// any subcategory when nSubCategoryID is 0. For example, a coupon row with ID 5 in
        /// subcategory 3 matches (5, 3) and (5, 0) but not (5, 4).
        /// </summary>
        private bool IsSponsorCoupons(long nSponsorID, long nSubCategoryID)
        {
            foreach (DataLoader.Sponsor _spon in m_dSponsors)
            {
                if ((_spon.ID == nSponsorID)
                    && ((_spon.SubCategoryID == nSubCategoryID) || (nSubCategoryID == 0))
                    && (_spon.IsCoupon == true))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Fetches user info for this machine's system ID and updates the header, the login menu
        /// text and the points hints. It reloads the three lists when the login state flips or
        /// while the constructor runs, because sponsors are fetched per user.
        /// </summary>
        private void LoadUserInfo()
        {
            bool bLoadSponsors = false;

            // An empty User name in the result is treated as logged out.
            m_uInfo = objUser.LoadInfo(Authorize.GetSystemID());

            // Logged in
            if (!string.IsNullOrEmpty(m_uInfo.User))
            {
                // Info
                lnkPoints.Text = m_uInfo.Points.ToString("#,0");
                lnkPoints.ToolTipText = "You've Earned " + lnkPoints.Text + " Point(s)";
                lnkUser.Text = "Logged in as " + m_uInfo.User;
                lnkUser.ToolTipText = lnkUser.Text;

                // Settings
                m_bIsUser = true;
                // Recording the flag makes later starts go through auto-login instead of the
                // welcome page.
                if (m_regHelper.Open(Registry.CurrentUser, "Settings"))
                {
                    try
                    {
                        m_regHelper.SetValue("IsUser", true);
                    }
                    catch (System.Exception) { }
                    finally { m_regHelper.Close(); }
                }

                lnkLogout.Text = "Logout";
                tbbLogin.Text = "Logout";

                // Hints
                ptShopping.Visible = true;
                ptTravel.Visible = true;
                ptOffers.Visible = true;

                // A change from logged out to logged in triggers a sponsor reload, because the
                // sponsor list depends on the user ID.
                if (!m_bIsLoggedIn)
                {
                    bLoadSponsors = true;
                }
                m_bIsLoggedIn = true;
            }
            // Logged out
            else if (string.IsNullOrEmpty(m_uInfo.User))
            {
                // Info
                lnkLogout.Text = "Login";
                lnkPoints.Text = "N/A";
                lnkPoints.ToolTipText = "";
                lnkUser.Text = "";
                lnkUser.ToolTipText = lnkUser.Text;

                tbbLogin.Text = "Login";

                // Hints
                ptShopping.Visible = false;
                ptTravel.Visible = false;
                ptOffers.Visible = false;

                if (m_bIsLoggedIn)
                {
                    bLoadSponsors = true;
                }
                m_bIsLoggedIn = false;
            }

            // Set Sponsors
            if (bLoadSponsors || m_bIsLoading)
            {
                // Only the Shopping call refetches. The Travel and Offer calls reuse that list,
                // and their early-return test does not stop them because each earlier call left a
                // different category in m_nCategorySel.
                LoadSponsors(DataLoader.CategoryType.Shopping, true);
                LoadSponsors(DataLoader.CategoryType.Travel, false);
                LoadSponsors(DataLoader.CategoryType.Offer, false);
            }
        }

        /// <summary>
        /// Selects the entry whose value is nID, or the first entry ("All") when nID is 0 or less,
        /// not found, or the list is empty-bound.
        /// </summary>
        private void DropDownSelect(ToolStripComboBox ddl, long nID)
        {
            if ((ddl != null) && (ddl.Items.Count > 0))
            {
                if (nID > 0)
                {
                    ddl.ComboBox.SelectedValue = nID;
                }
                else
                {
                    ddl.ComboBox.SelectedIndex = 0;
                }

                // Setting SelectedValue to a value that is not in the list leaves the index at -1.
                // For example, a saved 42 with no such category gives -1, and then index 0 is
                // chosen.
                if (ddl.ComboBox.SelectedIndex <= 0)
                {
                    ddl.ComboBox.SelectedIndex = 0;
                }
            }
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // Get rid of splash: user visible
            KillSplash();
        }

        private void Main_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves window layout, tab, splitter and dropdown choices under the Preferences key for
        /// the constructor to restore. Values are written one at a time, so an exception partway
        /// keeps the ones already written and skips the rest.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_regHelper.Open(Registry.CurrentUser, "Preferences"))
            {
                try
                {
                    // Gives "Normal", "Minimized" or "Maximized", the strings the constructor
                    // compares without regard to case.
                    string sState = Convert.ToString(this.WindowState,
                                System.Globalization.CultureInfo.CurrentCulture);
                    m_regHelper.SetValue("State", sState);
                    m_regHelper.SetValue("LocationX", this.Location.X);
                    m_regHelper.SetValue("LocationY", this.Location.Y);
                    m_regHelper.SetValue("Width", this.Size.Width);
                    m_regHelper.SetValue("Height", this.Size.Height);
                    m_regHelper.SetValue("Tab", this.tabMain.SelectedIndex);
                    m_regHelper.SetValue("Splitter", this.wndSplitter.SplitterDistance);
                    // SelectedValue is the ListItem's Value set up in LoadCategories, unboxed here
                    // as a long.
                    m_regHelper.SetValue("ShoppingCategory", (long)ddlShopping.ComboBox.SelectedValue);
                    m_regHelper.SetValue("TravelCategory", (long)ddlTravel.ComboBox.SelectedValue);
                    m_regHelper.SetValue("OfferCategory", (long)ddlOffers.ComboBox.SelectedValue);
                }
                catch (System.Exception) { }
                finally { m_regHelper.Close(); }
            }
        }

        #region Toolstrip Methods

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Clearing the security label here is undone by the Navigated handler when the new
            // page is https.
            ResetStatusBar();
            ctlBrowser.GoBack();
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            ResetStatusBar();
            ctlBrowser.GoForward();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            ResetStatus();
            ctlBrowser.Stop();
            // Stop does not raise DocumentCompleted, so the button is disabled here directly.
            btnStop.Enabled = false;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ResetStatus();
            ctlBrowser.Refresh();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ctlBrowser.ShowPrintDialog();
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            // An empty address box does nothing.
            if (string.IsNullOrEmpty(txtURL.Text) == false)
            {
                GoNavigate();
            }
        }

        private void GoNavigate()
        {
            ResetStatusBar();

            // Portal pages put "MiriTix" in the address box. Submitting that text returns to the
            // portal home, or the welcome page for non-members, instead of navigating to it as a
            // URL.
            if (txtURL.Text.ToLower() != "miritix")
            {
                ctlBrowser.Navigate(txtURL.Text);
            }
            else
            {
                if (m_bIsUser)
                {
                    GoHome();
                }
                else
                {
                    ShowWelcome();
                }
            }
        }

        private void btnAccount_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region WebBrowser Event Handlers

        /// <summary>
        /// Every new browser window is blocked. The last hovered link (StatusText) is opened either
        /// in a separate Popup form, when it points off the current server, or in this browser.
        /// </summary>
        private void ctlBrowser_NewWindow(object sender, CancelEventArgs e)
        {
            e.Cancel = true;

            // StatusText is the last link text the browser reported, so a script-opened window
            // with no hovered link gives an empty string and nothing is opened.
            string sURL = ctlBrowser.StatusText;
            if (!string.IsNullOrEmpty(sURL))
            {
                try
                {
                    // When m_sCurrentServer is empty, IndexOf of an empty string returns 0, so the
                    // link stays in this browser.
                    if (sURL.ToLower().IndexOf(m_sCurrentServer.ToLower()) == -1)
                    {
                        // New Window
                        Popup fPopup = new Popup();
                        fPopup.Show();
                        fPopup.GoNavigate(sURL);
                    }
                    else
                    {
                        ctlBrowser.Navigate(sURL);
                    }
                }
                catch (System.Exception) { }
            }
        }

        /// <summary>
        /// Before each navigation it matches a "sid=" value in the hovered link against sponsor
        /// link IDs, so a sponsor reached from a portal page updates the navigator bar; then it
        /// shows the loading state.
        /// </summary>
        private void ctlBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            String sURL = ctlBrowser.StatusText;
            String sQueryID = "sid=";

            // An empty m_sCurrentServer matches any URL here, for the same IndexOf reason as in
            // the NewWindow handler.
            if (!string.IsNullOrEmpty(sURL)
                && (sURL.ToLower().IndexOf(m_sCurrentServer.ToLower()) != -1)
                && (sURL.ToLower().IndexOf(sQueryID) != -1))
            {
                // "http://server/shop.aspx?sid=0&pg=http://linkshare.com/r.news"
                int nIndex = sURL.ToLower().IndexOf(sQueryID);

                if (nIndex != -1)
                {
                    nIndex += sQueryID.Length;
                    string sID = sURL.Substring(nIndex);
                    // The ID must be followed by '&'. For "...shop.aspx?sid=17&pg=..." the text
                    // after "sid=" is "17&pg=...", cut to "17"; a URL that ends with "sid=17"
                    // matches no sponsor.
                    int i = sID.IndexOf("&");

                    if (i != -1)
                    {
                        sID = sID.Substring(0, i).Trim();
                        if (!string.IsNullOrEmpty(sID))
                        {
                            foreach (DataLoader.Sponsor _spon in m_dSponsors)
                            {
                                // The comparison ignores case and compares text, so "17" matches a
                                // LinkID of 17.
                                if (string.Compare(sID, _spon.LinkID.ToString(), true) == 0)
                                {
                                    UpdateNavigator(_spon);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            btnStop.Enabled = true;
            lblStatus.Text = "Loading.. Please Wait...";
            lblStatus.Visible = true;
            ctlProgress.Visible = true;
        }

        /// <summary>
        /// After each navigation it updates the address box, the navigator bar and the security
        /// label, and reloads user info on login or overview pages.
        /// </summary>
        private void ctlBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            string sURL = ctlBrowser.Url.AbsoluteUri;
            bool bOverride = false;

            if (!string.IsNullOrEmpty(sURL))
            {
                // Any URL whose text contains the portal domain anywhere is handled as a portal
                // page.
                if (sURL.ToLower().IndexOf(m_sDomain.ToLower()) == -1)
                {
                    txtURL.Text = sURL;

                    // Leaving the sponsor's server replaces the sponsor title with the page title
                    // and states that no points are earned. bOverride keeps the membership prompt
                    // below from replacing that text.
                    if (!string.IsNullOrEmpty(m_sCurrentServer)
                        && (sURL.ToLower().IndexOf(m_sCurrentServer.ToLower()) == -1))
                    {
                        ResetNavigator();
                        lblTitle.Text = ctlBrowser.Document.Title;
                        lblTitle.ToolTipText = lblTitle.Text;
                        lblDetails.Text = "No Points Awarded";
                        lblDetails.ToolTipText = lblDetails.Text;
                        bOverride = true;
                    }
                }
                else
                {
                    // Portal pages show "MiriTix" in the address box instead of the URL;
                    // GoNavigate treats that text as a request for the portal home.
                    txtURL.Text = "MiriTix";
                    ResetNavigator();

                    if (sURL.ToLower().IndexOf("/manager/") != -1)
                    {
                        lblTitle.Text = "MiriTix Account Manager";
                    }
                    else
                    {
                        lblTitle.Text = "MiriTix";
                    }

                    lblTitle.ToolTipText = lblTitle.Text;

                    // These pages follow a login or show the account overview, so user info,
                    // points and possibly the sponsor lists are reloaded.
                    if ((sURL.ToLower().IndexOf("/login/") != -1)
                        || (sURL.ToLower().IndexOf("/manager/overview") != -1))
                    {
                        LoadUserInfo();
                    }
                }

                // Secure Site
                if (sURL.Length >= 8)
                {
                    if (string.Compare(sURL.Substring(0, 8), "https://", true) == 0)
                    {
                        lblSecurity.Text = "This Site Is Secure";
                        lblSecurity.Visible = true;
                    }
                    else
                    {
                        ResetSecurityStatus();
                    }
                }

                // Points Messaging
                if (!bOverride)
                {
                    if (!m_bIsUser)
                    {
                        lblDetails.Text = "Sign Up To Earn Points";
                        lblDetails.ToolTipText = lblDetails.Text;
                    }
                    else if (!m_bIsLoggedIn)
                    {
                        lblDetails.Text = "Login To Earn Points";
                        lblDetails.ToolTipText = lblDetails.Text;
                    }
                }

                // Tracking for logout status
                m_sCurrentServer = GetDomainName(sURL);
            }
        }

        /// <summary>
        /// Once a document loads, the Stop button is disabled and the progress bar is hidden. Only
        /// on https portal pages it writes the system ID into the two hidden login fields, under
        /// both field names that the page may use.
        /// </summary>
        private void ctlBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            btnStop.Enabled = false;

            Uri uCurrent = ctlBrowser.Url;
            if ((uCurrent != null)
                && string.Equals(uCurrent.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase)
                && IsSiteHost(uCurrent.Host))
            {
                BrowserHelper browserHelper = new BrowserHelper(ctlBrowser.Document);
                browserHelper.SetFieldValue("Login1_hdnID", "Value", Authorize.GetSystemID());
                browserHelper.SetFieldValue("ctl00$cphMain$Login1$hdnID", "Value", Authorize.GetSystemID());
            }

            ResetStatus();
        }

        private bool IsSiteHost(string sHost)
        {
            return !string.IsNullOrEmpty(sHost)
                && (string.Equals(sHost, m_sDomain, StringComparison.OrdinalIgnoreCase)
                    || sHost.EndsWith("." + m_sDomain, StringComparison.OrdinalIgnoreCase));
        }

        private void ctlBrowser_CanGoBackChanged(object sender, EventArgs e)
        {
            btnBack.Enabled = ctlBrowser.CanGoBack;
        }

        private void ctlBrowser_CanGoForwardChanged(object sender, EventArgs e)
        {
            btnForward.Enabled = ctlBrowser.CanGoForward;
        }

        private void ctlBrowser_StatusTextChanged(object sender, EventArgs e) { }
        /// <summary>
        /// Hides the progress bar and clears the status text; the security label is left alone.
        /// </summary>
        private void ResetStatus()
        {
            ctlProgress.Visible = false;
            lblStatus.Text = "";
        }

        private void ResetSecurityStatus()
        {
            lblSecurity.Text = "";
            lblSecurity.Visible = false;
        }

        /// <summary>
        /// Clears both the loading status and the security label before a new navigation.
        /// </summary>
        private void ResetStatusBar()
        {
            ResetStatus();
            ResetSecurityStatus();
        }

        #endregion

        private void txtURL_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter
            if ((e.KeyCode == Keys.Return) && (string.IsNullOrEmpty(txtURL.Text) == false))
            {
                GoNavigate();
            }
        }

        private void wndSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Repaints the tabs so they redraw cleanly at the new splitter position.
            tabMain.Refresh();
        }

        private void lblSecurity_Click(object sender, EventArgs e)
        {
            // Opens the browser's page properties dialog for the current page.
            ctlBrowser.ShowPropertiesDialog();
        }

        private void ddlShopping_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passing false lets LoadSponsors skip the rebuild when the selection has not really
            // changed; the list is rebuilt from sponsors already loaded.
            LoadSponsors(DataLoader.CategoryType.Shopping, false);
        }

        private void ddlTravel_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSponsors(DataLoader.CategoryType.Travel, false);
        }

        private void ddlOffers_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSponsors(DataLoader.CategoryType.Offer, false);
        }

        #region Shopping/Travel/Offers ListView Double-Click

        private void lstShopping_DoubleClick(object sender, EventArgs e)
        {
            GoToShop();
        }

        private void lstShopping_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Return is 13, so this matches the carriage return character that Enter
            // produces.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                GoToShop();
            }
        }

        private void btnShopping_Click(object sender, EventArgs e)
        {
            GoToShop();
        }

        /// <summary>
        /// Opens the selected sponsor's link and shows it in the navigator bar. With nothing
        /// selected it only clears the navigator. GoToTravel and GoToOffer do the same for their
        /// lists.
        /// </summary>
        private void GoToShop()
        {
            if (lstShopping.SelectedItems.Count > 0)
            {
                DataLoader.Sponsor sponsor = (DataLoader.Sponsor)lstShopping.SelectedItems[0].Tag;
                ctlBrowser.Navigate(sponsor.Link);
                UpdateNavigator(sponsor);
            }
            else
            {
                ResetNavigator();
            }
        }

        private void lstTravel_DoubleClick(object sender, EventArgs e)
        {
            GoToTravel();
        }

        private void lstTravel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                GoToTravel();
            }
        }

        private void btnTravel_Click(object sender, EventArgs e)
        {
            GoToTravel();
        }

        private void GoToTravel()
        {
            if (lstTravel.SelectedItems.Count > 0)
            {
                DataLoader.Sponsor sponsor = (DataLoader.Sponsor)lstTravel.SelectedItems[0].Tag;
                ctlBrowser.Navigate(sponsor.Link);
                UpdateNavigator(sponsor);
            }
            else
            {
                ResetNavigator();
            }
        }

        private void lstOffers_DoubleClick(object sender, EventArgs e)
        {
            GoToOffer();
        }

        private void lstOffers_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                GoToOffer();
            }
        }

        private void btnOffers_Click(object sender, EventArgs e)
        {
            GoToOffer();
        }

        private void GoToOffer()
        {
            if (lstOffers.SelectedItems.Count > 0)
            {
                DataLoader.Sponsor sponsor = (DataLoader.Sponsor)lstOffers.SelectedItems[0].Tag;
                ctlBrowser.Navigate(sponsor.Link);

                UpdateNavigator(sponsor);
            }
            else
            {
                ResetNavigator();
            }
        }

        #endregion

        #region Navigator Methods

        private void btnToggle_Click(object sender, EventArgs e)
        {
            // Hide/Show menu
            wndSplitter.Panel1Collapsed = !(wndSplitter.Panel1Collapsed);
        }

        private void tbbOverview_Click(object sender, EventArgs e)
        {
            GoHome();
        }

        private void tbbShop_Click(object sender, EventArgs e)
        {
            // Every account page goes through Login, so the auto-login token is sent before the
            // page is opened.
            Login("/users/manager/shop.aspx");
        }

        private void tbbPoints_Click(object sender, EventArgs e)
        {
            UsePoints();
        }

        private void btnRefer_Click(object sender, EventArgs e)
        {
            Login("/users/manager/refer.aspx");
        }

        private void tbbActivity_Click(object sender, EventArgs e)
        {
            Login("/users/manager/activity.aspx");
        }

        private void tbbProfile_Click(object sender, EventArgs e)
        {
            Login("/users/manager/profile.aspx");
        }

        private void tbbNewAccount_Click(object sender, EventArgs e)
        {
            Signup();
        }

        private void tbbLogin_Click(object sender, EventArgs e)
        {
            // Decides by user name and a positive ID, while lnkLogout_Click below decides by
            // whether lnkUser shows a name.
            if (IsUserLoggedIn())
            {
                if (MessageBox.Show(
                        "Are you sure you want to Logout?",
                        "Logout?",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Logout();
                }
            }
            else
            {
                Login("");
            }
        }

        private void tbbHelp_Click(object sender, EventArgs e)
        {
            // The help and contact pages are opened over http with a "?client" query; none of them
            // go through Login.
            ctlBrowser.Navigate("http://www." + m_sDomain + "/help/quickstart?client");
        }

        private void tbbFAQ_Click(object sender, EventArgs e)
        {
            ctlBrowser.Navigate("http://www." + m_sDomain + "/help/faq?client");
        }

        private void tbbFeedback_Click(object sender, EventArgs e)
        {
            ctlBrowser.Navigate("http://www." + m_sDomain + "/contact/feedback?client");
        }

        private void tbbContact_Click(object sender, EventArgs e)
        {
            ctlBrowser.Navigate("http://www." + m_sDomain + "/contact/support?client");
        }

        private void tbbPrivacy_Click(object sender, EventArgs e)
        {
            ctlBrowser.Navigate("http://www." + m_sDomain + "/privacy?client");
        }

        private void tbbTerms_Click(object sender, EventArgs e)
        {
            ctlBrowser.Navigate("http://www." + m_sDomain + "/terms?client");
        }

        private void tbbSuggest_Click(object sender, EventArgs e)
        {
            ctlBrowser.Navigate("http://www." + m_sDomain + "/contact/suggest?client");
        }

        private void lnkUser_Click(object sender, EventArgs e)
        {
            GoHome();
        }

        private void lnkLogout_Click(object sender, EventArgs e)
        {
            // lnkUser is empty exactly when LoadUserInfo last found no user.
            if (string.IsNullOrEmpty(lnkUser.Text))
            {
                Login("");
            }
            else if (MessageBox.Show(
                    "Are you sure you want to Logout?",
                    "Logout?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Logout();
            }
        }

        private void lnkPoints_Click(object sender, EventArgs e)
        {
            // A logged-in user goes to the points page; a known member is sent to log in; anyone
            // else is sent to sign up.
            if (!string.IsNullOrEmpty(lnkUser.Text))
            {
                UsePoints();
            }
            else
            {
                if (m_bIsUser)
                {
                    Login("");
                }
                else
                {
                    Signup();
                }
            }
        }

        private void imgPoints_Click(object sender, EventArgs e)
        {
            UsePoints();
        }

        /// <summary>
        /// Shows a sponsor in the navigator bar: title, tier star, point rate for logged-in users,
        /// and the coupon link when the sponsor has coupons in the current subcategory. It also
        /// stores the sponsor in lblTitle.Tag for lnkCoupons_Click.
        /// </summary>
        private void UpdateNavigator(DataLoader.Sponsor dlSponsor)
        {
            // ToolStrip labels treat a single '&' as a mnemonic marker, so "A&B" is doubled to
            // "A&&B" to display as "A&B"; the tooltip keeps the raw title.
            lblTitle.Text = dlSponsor.Title.Replace("&", "&&");
            lblTitle.Tag = dlSponsor;
            lblTitle.ToolTipText = dlSponsor.Title;
            if (!string.IsNullOrEmpty(dlSponsor.Description))
            {
                lblTitle.ToolTipText += " - " + dlSponsor.Description;
            }

            switch (dlSponsor.Type)
            {
                case DataLoader.SponsorType.Silver:
                    lblTitle.Image = MiriTix.Properties.Resources.SilverStar;
                    break;
                case DataLoader.SponsorType.Gold:
                    lblTitle.Image = MiriTix.Properties.Resources.GoldStar;
                    break;
                case DataLoader.SponsorType.Platinum:
                    lblTitle.Image = MiriTix.Properties.Resources.PlatinumStar;
                    break;
                default:
                    // Bronze is used for any type not listed above.
                    lblTitle.Image = MiriTix.Properties.Resources.BronzeStar;
                    break;
            }

            if (IsUserLoggedIn())
            {
                // When the user is not logged in, lblDetails keeps its earlier text; the Navigated
                // handler then sets a login or sign-up prompt.
                lblDetails.Text = dlSponsor.PointRate;
                lblDetails.ToolTipText = dlSponsor.PointRate;
            }

            lnkCoupons.Visible = IsSponsorCoupons(dlSponsor.ID, m_nSubCategorySel);

            // Cleared so the redirect pages of the sponsor link do not count as leaving the
            // sponsor (see the Navigated handler).
            m_sCurrentServer = "";
        }

        /// <summary>
        /// Clears the navigator bar and hides the coupon link. Tag becomes a string, not a sponsor,
        /// but the coupon link that reads it is hidden at the same time.
        /// </summary>
        private void ResetNavigator()
        {
            lblTitle.Text = "";
            lblTitle.Tag = "";
            lblTitle.ImageIndex = -1;
            lblTitle.ToolTipText = "";
            lblDetails.Text = "";
            lblDetails.ToolTipText = "";

            lnkCoupons.Visible = false;
            lnkCoupons.ToolTipText = "";
        }

        private void UsePoints()
        {
            Login("/users/manager/points.aspx");
        }

        private void GoHome()
        {
            Login("/users/manager/overview.aspx");
        }

        private void ShowWelcome()
        {
            ctlBrowser.Navigate("http://www." + m_sDomain + "/welcome.aspx?client");
        }

        private void ShowUserWelcome()
        {
            this.ShowSearch();
        }

        private void ShowSearch()
        {
            // "0" is sent when no user is loaded, giving ".../search?0".
            string sID = "0";
            if (!string.IsNullOrEmpty(m_uInfo.User))
            {
                sID = m_uInfo.ID.ToString();
            }
            ctlBrowser.Navigate("http://www." + m_sDomain + "/search?" + sID);
        }

        /// <summary>
        /// Every account action goes through this auto-login URL. The system ID is escaped as the
        /// token, and the return path is appended as given, for example
        /// "&amp;url=/users/manager/shop.aspx". An empty path leaves out the url parameter.
        /// </summary>
        private void Login(string sReturnURL)
        {
            string sURL = "https://www." + m_sDomain + "/users/login/autologin.aspx?token=" + Uri.EscapeDataString(Authorize.GetSystemID());

            if (!string.IsNullOrEmpty(sReturnURL))
            {
                sURL += "&url=" + sReturnURL;
            }

            ctlBrowser.Navigate(sURL);
        }

        private void Logout()
        {
            // Logout is a Login whose return page is the logout page. The header is updated when
            // the Navigated handler reloads user info afterward.
            Login("/users/manager/logout.aspx");
        }

        private void Signup()
        {
            ctlBrowser.Navigate("http://www." + m_sDomain + "/users/signup?client");
        }

        private void tbbCoupons_Click(object sender, EventArgs e)
        {
            // The dialog is given the same category and sponsor lists by reference. On OK it gives
            // back the chosen sponsor, whose link is then opened here.
            Coupons objCoupons = new Coupons();

            objCoupons.dCategories = m_dCategories;
            objCoupons.dSponsors = m_dSponsors;

            if (objCoupons.ShowDialog() == DialogResult.OK)
            {
                ctlBrowser.Navigate(objCoupons.dSponsor.Link);
                UpdateNavigator(objCoupons.dSponsor);
            }
            // Forms shown with ShowDialog are not disposed when they close, so it is disposed
            // here.
            objCoupons.Dispose();
        }

        private void lnkCoupons_Click(object sender, EventArgs e)
        {
            Coupons objCoupons = new Coupons();

            objCoupons.dCategories = m_dCategories;
            objCoupons.dSponsors = m_dSponsors;
            // Preselects the sponsor currently shown in the navigator bar; the link is visible
            // only after UpdateNavigator has stored a sponsor there.
            objCoupons.dSponsor = (DataLoader.Sponsor)lblTitle.Tag;

            if (objCoupons.ShowDialog() == DialogResult.OK)
            {
                ctlBrowser.Navigate(objCoupons.dSponsor.Link);
                UpdateNavigator(objCoupons.dSponsor);
            }
            objCoupons.Dispose();
        }

        /// <summary>
        /// Opens the first sponsor whose LinkID equals nID; zero, negative or unknown IDs do
        /// nothing.
        /// </summary>
        private void NavigateToSponsor(long nID)
        {
            if (nID > 0)
            {
                foreach (DataLoader.Sponsor _spon in m_dSponsors)
                {
                    if (_spon.LinkID == nID)
                    {
                        ctlBrowser.Navigate(_spon.Link);
                        UpdateNavigator(_spon);
                        break;
                    }
                }
            }
        }

        private string GetDomainName(string sURL)
        {
            string sResult = "";

            if (!string.IsNullOrEmpty(sURL))
            {
                string sExt = "";
                // Drops the scheme if there is one; a URL without "//" is used from its start.
                int i = sURL.IndexOf("//");

                if (i != -1)
                {
                    sURL = sURL.Substring(i + 2);
                }

                i = sURL.IndexOf("/");
                if (i != -1)
                {
                    sURL = sURL.Substring(0, i);
                }

                i = sURL.LastIndexOf(".");
                if (i != -1)
                {
                    sExt = sURL.Substring(i);
                    sURL = sURL.Substring(0, i);
                }

                i = sURL.LastIndexOf(".");
                if (i != -1)
                {
                    sURL = sURL.Substring(i + 1);
                }

                if (!string.IsNullOrEmpty(sURL))
                {
                    sResult = sURL + sExt;
                }
            }

            return sResult;
        }

        #endregion

        private void mGoToShopping_Click(object sender, EventArgs e)
        {
            GoToShop();
        }

        private void mGoToTravel_Click(object sender, EventArgs e)
        {
            GoToTravel();
        }

        private void mGoToOffer_Click(object sender, EventArgs e)
        {
            GoToOffer();
        }

        private string TrimStr(string sValue, int nChars)
        {
            if (sValue.Length > nChars)
            {
                return sValue.Substring(0, nChars - 3) + "...";
            }
            else
            {
                return sValue;
            }
        }

        #region Views Methods

        /// <summary>
        /// Resets the Shopping pane and then refills it from the sponsor under the current
        /// selection. A description or point rate is shown only when present, and the point rate
        /// only to a logged-in user; the Travel handler below works the same way.
        /// </summary>
        private void lstShopping_MouseUp(object sender, MouseEventArgs e)
        {
            ResetShoppingView();

            if ((lstShopping.SelectedIndices.Count > 0) && (lstShopping.SelectedIndices[0] != m_nShoppingSel))
            {
                m_nShoppingSel = lstShopping.SelectedIndices[0];
                DataLoader.Sponsor dlSponsor = (DataLoader.Sponsor)lstShopping.SelectedItems[0].Tag;

                btnShopping.Enabled = true;

                if (!string.IsNullOrEmpty(dlSponsor.Description))
                {
                    dscShopping.Text = dlSponsor.Description;
                }
                if (!string.IsNullOrEmpty(dlSponsor.PointRate) && IsUserLoggedIn())
                {
                    ptShopping.Text = dlSponsor.PointRate;
                }
            }
        }

        private void lstTravel_MouseUp(object sender, MouseEventArgs e)
        {
            ResetTravelView();

            if ((lstTravel.SelectedIndices.Count > 0) && (lstTravel.SelectedIndices[0] != m_nTravelSel))
            {
                m_nTravelSel = lstTravel.SelectedIndices[0];
                DataLoader.Sponsor dlSponsor = (DataLoader.Sponsor)lstTravel.SelectedItems[0].Tag;

                btnTravel.Enabled = true;

                if (!string.IsNullOrEmpty(dlSponsor.Description))
                {
                    dscTravel.Text = dlSponsor.Description;
                }
                if (!string.IsNullOrEmpty(dlSponsor.PointRate) && IsUserLoggedIn())
                {
                    ptTravel.Text = dlSponsor.PointRate;
                }
            }
        }

        private void lstOffers_MouseUp(object sender, MouseEventArgs e)
        {
            ResetOfferView();

            if ((lstOffers.SelectedIndices.Count > 0) && (lstOffers.SelectedIndices[0] != m_nOfferSel))
            {
                m_nOfferSel = lstOffers.SelectedIndices[0];
                DataLoader.Sponsor dlSponsor = (DataLoader.Sponsor)lstOffers.SelectedItems[0].Tag;

                btnOffers.Enabled = true;

                if (!string.IsNullOrEmpty(dlSponsor.Description))
                {
                    dscOffers.Text = dlSponsor.Description;
                }
                // Unlike the Shopping and Travel handlers, the Offers pane shows the point rate
                // even when no user is logged in.
                if (!string.IsNullOrEmpty(dlSponsor.PointRate))
                {
                    ptOffers.Text = dlSponsor.PointRate;
                }
            }
        }

        /// <summary>
        /// The title column gets all but 30 pixels and the coupon column gets a fixed 30. For
        /// example, a client width of 286 gives columns of 256 and 30. The list is hidden during
        /// the change and then shown again.
        /// </summary>
        private void lstShopping_Resize(object sender, EventArgs e)
        {
            lstShopping.Hide();

            lstShopping.Columns[0].Width = lstShopping.ClientSize.Width - 30;
            lstShopping.Columns[1].Width = 30;

            lstShopping.Show();
        }

        private void lstTravel_Resize(object sender, EventArgs e)
        {
            lstTravel.Hide();

            lstTravel.Columns[0].Width = lstTravel.ClientSize.Width - 30;
            lstTravel.Columns[1].Width = 30;

            lstTravel.Show();

        }

        private void lstOffers_Resize(object sender, EventArgs e)
        {
            lstOffers.Hide();

            lstOffers.Columns[0].Width = lstOffers.ClientSize.Width - 30;
            lstOffers.Columns[1].Width = 30;

            lstOffers.Show();
        }

        /// <summary>
        /// Switching tabs clears the remembered item indices of all three panes and points the
        /// category fields at the new tab, so that coupon icons and the coupon link use its
        /// subcategory.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_nShoppingSel = -1;
            m_nTravelSel = -1;
            m_nOfferSel = -1;

            // Reseed the current selection from the new tab, as the constructor does.
            m_nCategorySel = tabMain.SelectedIndex + 1;
            // Any category value that is neither Travel nor Offer uses ddlShopping.
            ToolStripComboBox ddlSub = (m_nCategorySel == (long)DataLoader.CategoryType.Travel) ? ddlTravel
                : (m_nCategorySel == (long)DataLoader.CategoryType.Offer) ? ddlOffers : ddlShopping;
            if (ddlSub.ComboBox.SelectedIndex >= 0)
            {
                m_nSubCategorySel = Convert.ToInt64(ddlSub.ComboBox.SelectedValue);
            }
        }

        /// <summary>
        /// Requires both a user name and a positive ID; LoadUserInfo checks only the name.
        /// </summary>
        private bool IsUserLoggedIn()
        {
            if (!string.IsNullOrEmpty(m_uInfo.User) && m_uInfo.ID > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void ResetShoppingView()
        {
            // -1 marks that no item's details are shown, so the next MouseUp on any item fills the
            // pane.
            m_nShoppingSel = -1;
            dscShopping.Text = "No Description Available";
            ptShopping.Text = "Select A Link Below";
            btnShopping.Enabled = false;
        }

        private void ResetTravelView()
        {
            m_nTravelSel = -1;
            dscTravel.Text = "No Description Available";
            ptTravel.Text = "Select A Link Below";
            btnTravel.Enabled = false;
        }

        private void ResetOfferView()
        {
            m_nOfferSel = -1;
            dscOffers.Text = "No Description Available";
            ptOffers.Text = "Select A Link Below";
            btnOffers.Enabled = false;
        }

        #endregion
        #region Splash Methods

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.ShowSearch();
        }

        /// <summary>
        /// Starts the splash on a background STA thread, as a WinForms form requires, so it keeps
        /// painting while the constructor does blocking network work. Being a background thread, it
        /// does not keep the process alive by itself.
        /// </summary>
        private void DoSplash()
        {
            // Only allow one instance at a time.
            if (m_fSplash != null)
            {
                return;
            }

            // m_tSplash is assigned before Start, so the lock in ShowSplash and KillSplash always
            // has an object.
            m_tSplash = new Thread(new ThreadStart(ShowSplash));
            m_tSplash.IsBackground = true;
            m_tSplash.SetApartmentState(ApartmentState.STA);
            m_tSplash.Start();
        }

        private void SetSplashStatus(string sMessage)
        {
            if (m_fSplash == null)
            {
                return;
            }

            // The splash form's SetStatus is called from this thread.
            m_fSplash.SetStatus(sMessage);
        }

        private void KillSplash()
        {
            // Close the splash on its own thread, which ends its loop, and wait until its window is
            // gone. A splash thread that has not made its form yet makes none.
            lock (m_tSplash)
            {
                // Set first, under the lock, so a ShowSplash that has not yet created its form
                // returns without creating one, and the Join below can finish.
                m_bSplashEnded = true;
                if (m_fSplash != null && m_tSplash.IsAlive)
                {
                    // BeginInvoke runs CloseSplash on the splash thread, which closes the form and
                    // ends its Application.Run loop.
                    m_fSplash.BeginInvoke(new MethodInvoker(CloseSplash));
                }
            }
            // Blocks the caller until the splash thread has exited; after the first call the
            // thread is already dead and Join returns at once.
            m_tSplash.Join();
        }

        /// <summary>
        /// Runs on the splash thread. It creates the form under the lock and then runs a message
        /// loop on it until the form is closed.
        /// </summary>
        private void ShowSplash()
        {
            lock (m_tSplash)
            {
                if (m_fSplash != null || m_bSplashEnded)
                {
                    return;
                }
                m_fSplash = new Splash();
            }
            // Runs outside the lock, so KillSplash can take the lock and post the close while this
            // loop is running.
            Application.Run(m_fSplash);
        }

        public static void SetSplash(bool bShow)
        {
            // The splash thread may not have created its form yet; the form marshals the rest.
            if (m_fSplash == null)
            {
                return;
            }

            if (bShow)
            {
                m_fSplash.Show();
            }
            else
            {
                m_fSplash.Hide();
            }
        }

        /// <summary>
        /// Must run on the splash thread; KillSplash reaches it through BeginInvoke.
        /// </summary>
        public static void CloseSplash()
        {
            m_fSplash.Close();
        }

        #endregion

        private void txtURL_Enter(object sender, EventArgs e)
        {
            // Focus can arrive by keyboard or click; the flag defers the select-all to the first
            // click so that the click does not undo it by placing the caret.
            m_bSelectURL = true;
        }

        private void txtURL_Click(object sender, EventArgs e)
        {
            if (m_bSelectURL)
            {
                txtURL.SelectAll();
                m_bSelectURL = false;
            }
        }

        /// <summary>
        /// Custom drawing shared by the three sponsor lists. The first column draws the tier star
        /// and title; the second column draws the coupon icon when the sponsor has coupons in
        /// m_nSubCategorySel. Selected rows get a background colour for the active tab.
        /// </summary>
        private void List_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.SubItem != null)
            {
                Color crText = Color.Black;
                Color crBack = Color.White;

                if (e.Item.Selected)
                {
                    // The selection colours follow the tab headers: orange for Travel (tab 1),
                    // dark red for Offers (tab 2), and dark blue for any other tab.
                    if (tabMain.SelectedIndex == 1)
                    {
                        crText = Color.White;
                        crBack = Color.DarkOrange;
                    }
                    else if (tabMain.SelectedIndex == 2)
                    {
                        crText = Color.White;
                        crBack = Color.DarkRed;
                    }
                    else
                    {
                        crText = Color.White;
                        crBack = Color.DarkBlue;
                    }

                    using (SolidBrush brBack = new SolidBrush(crBack))
                    {
                        e.Graphics.FillRectangle(brBack, e.Bounds);
                    }
                }

                // SubItems[0] is the item's own text, so this branch draws the title column.
                if ((e.Item.SubItems.Count > 0) && (e.SubItem.Equals(e.Item.SubItems[0])))
                {
                    // Link
                    e.Graphics.DrawImage(e.Item.ImageList.Images[e.Item.ImageIndex], e.Item.Bounds.Location);
                    using (SolidBrush brText = new SolidBrush(crText))
                    {
                        e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brText,
                            e.Item.Bounds.Location.X + e.Item.ImageList.Images[e.Item.ImageIndex].Width,
                            e.Item.Bounds.Location.Y);
                    }
                }
                else if ((e.Item.SubItems.Count > 1) && (e.Item.Tag != null)
                    && IsSponsorCoupons(((DataLoader.Sponsor)e.Item.Tag).ID, m_nSubCategorySel))
                {
                    // Coupon
                    e.Graphics.DrawImage(MiriTix.Properties.Resources.Coupon, e.SubItem.Bounds.Location);
                    using (SolidBrush brText = new SolidBrush(crText))
                    {
                        e.Graphics.DrawString(e.SubItem.Text, e.SubItem.Font, brText,
                            e.SubItem.Bounds.Location.X + MiriTix.Properties.Resources.Coupon.Width,
                            e.SubItem.Bounds.Location.Y);
                    }
                }
            }
        }
    }
}
