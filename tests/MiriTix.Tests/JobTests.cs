using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MiriTix;
using Xunit;
using static MiriTix.Tests.Ui;

namespace MiriTix.Tests
{
    /// <summary>
    /// One test a job of the program, run as a user runs it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Casts every combo item to DataLoader.ListItem, so an item of another type throws
        /// InvalidCastException rather than being skipped.
        /// </summary>
        static string[] Texts(ToolStripComboBox ddl) { return ddl.Items.Cast<DataLoader.ListItem>().Select(i => i.Text).ToArray(); }
        /// <summary>
        /// Keeps the list's display order, which matters because Assert.Equal compares the arrays
        /// element by element.
        /// </summary>
        static string[] Rows(ListView lst) { return lst.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); }

        [Fact]
        public void Start_LoadsThePortalAndShowsTheWelcomePage()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    Assert.Equal(new[] { "All", "Books", "Electronics" }, Texts(Get<ToolStripComboBox>(m, "ddlShopping")));
                    Assert.Equal(new[] { "All", "Flights", "Hotels" }, Texts(Get<ToolStripComboBox>(m, "ddlTravel")));
                    Assert.Equal(new[] { "All", "Free Trials", "Surveys" }, Texts(Get<ToolStripComboBox>(m, "ddlOffers")));
                    Assert.Equal("Welcome to MiriTix", Browser(m).Document.Title);
                    Assert.Equal("MiriTix", Get<ToolStripTextBox>(m, "txtURL").Text);
                    // Reads the private static splash field by reflection, passing null because it
                    // is static; if the field is renamed, GetField returns null and this line
                    // throws.
                    Form fSplash = (Form)typeof(Main).GetField("m_fSplash", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                    Wait(() => fSplash.IsDisposed);
                }
            });
        }

        [Fact]
        public void Start_AutoLogsInAMemberKnownOnThisMachine()
        {
            Sta(() =>
            {
                // Logs in and out on the portal before any start, so the machine has a known
                // member without an active session.
                PortalLogin();
                PortalLogout();
                RegistryHelper reg = new RegistryHelper("Software\\MiriTix");
                // A full start and close comes before the registry write, so the IsUser value set
                // next is what the following start reads.
                using (Main m0 = Start()) { }
                reg.Open(Microsoft.Win32.Registry.CurrentUser, "Settings");
                reg.SetValue("IsUser", true);
                // Closes the key before the next start opens the same settings.
                reg.Close();
                using (Main m = Start(true))
                {
                    Wait(() => Get<ToolStripLabel>(m, "lnkUser").Text == "Logged in as ann");
                    Assert.Equal("/users/manager/overview.aspx", UrlPath(m));
                    Assert.Equal("1,250", Get<ToolStripLabel>(m, "lnkPoints").Text);
                }
                // Logs out again so the portal session does not carry into other tests.
                PortalLogout();
            });
        }

        [Fact]
        public void Start_WithoutPortal_SaysUnableToConnectAndEnds()
        {
            Sta(() =>
            {
                // No portal is expected on port 1 of the loopback address, so the program should
                // report the failed connection and end by itself within the 30 s wait; WaitForExit
                // returns false on timeout.
                using (Process p = Launch("http://127.0.0.1:1", "Connection"))
                {
                    Assert.True(p.WaitForExit(30000));
                }
            });
        }

        [Fact]
        public void Update_Yes_StartsTheDownloadedSetupAndEnds()
        {
            // Like the next test, this one does not use Sta, because it only drives separate
            // processes.
            string sLog = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MiriTixSetup.log");
            // Removes the log of an earlier run so an old line cannot satisfy the wait;
            // File.Delete does not throw when the file is missing.
            File.Delete(sLog);
            string sProxy;
            using (Process portal = StartPortal("9.9.9.9", out sProxy, new StringBuilder()))
            using (Process p = Launch(sProxy, "Update\\?"))
            {
                Assert.True(p.WaitForExit(30000));
                Wait(() => File.Exists(sLog) && File.ReadAllText(sLog).Contains("MiriTixSetup.exe"));
                // Disposing a Process only releases its handle, so the portal is killed
                // explicitly.
                portal.Kill();
            }
        }

        [Fact]
        public void Update_No_GoesOn()
        {
            string sProxy;
            StringBuilder sbLog = new StringBuilder();
            using (Process portal = StartPortal("9.9.9.9", out sProxy, sbLog))
            using (Process p = Launch(sProxy, "Update\\?", "Tab Return"))
            {
                // Either page request in the portal log shows the program went past the update
                // prompt; the wait allows 30 s.
                Wait(() => { lock (sbLog) return sbLog.ToString().Contains("/welcome.aspx") || sbLog.ToString().Contains("/autologin.aspx"); }, 30000);
                Assert.False(p.HasExited);
                // Checks that the program never fetched the setup after the answer was No.
                Assert.DoesNotContain("setup.exe", sbLog.ToString());
                p.Kill();
                portal.Kill();
            }
        }

        [Fact]
        public void StoreLists_FollowTheCategoryAndFillTheDescription()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    // Switches to the second tab before working with the travel list.
                    Get<TabControl>(m, "tabMain").SelectedIndex = 1;
                    ToolStripComboBox ddl = Get<ToolStripComboBox>(m, "ddlTravel");
                    ListView lst = Get<ListView>(m, "lstTravel");
                    // The value is a long to match the list's values: ComboBox compares with
                    // Equals, and a boxed int never equals a boxed long.
                    ddl.ComboBox.SelectedValue = 22L;
                    Assert.Equal(new[] { "Inn Seeker" }, Rows(lst));
                    Assert.Equal(3, lst.Items[0].ImageIndex);
                    ddl.ComboBox.SelectedValue = 21L;
                    Assert.Equal(new[] { "SkyHop" }, Rows(lst));
                    Assert.Equal("c", lst.Items[0].SubItems[1].Name);

                    lst.Items[0].Selected = true;
                    // Calls the mouse-up handler directly with the list as sender and no event
                    // arguments, as a click on the selected row would.
                    Call(m, "lstTravel_MouseUp", lst, null);
                    Assert.Equal("Cheap flights", Get<Label>(m, "dscTravel").Text);
                    Assert.Equal("Select A Link Below", Get<Label>(m, "ptTravel").Text);
                    // Selecting a row enables the open button while the link label keeps its
                    // prompt text.
                    Assert.True(Get<ToolStripButton>(m, "btnTravel").Enabled);
                }
            });
        }

        [Fact]
        public void OpenStore_GoesToItsSiteAndFillsTheNavigator()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    ListView lst = Get<ListView>(m, "lstShopping");
                    lst.Items.Cast<ListViewItem>().First(i => i.Text == "Volt & Watt").Selected = true;
                    Browse(m, () => Get<ToolStripButton>(m, "btnShopping").PerformClick());
                    Assert.Equal("http://www.voltwatt.example/", Browser(m).Url.AbsoluteUri);
                    // The label doubles the ampersand because a single & in a WinForms label text
                    // marks a mnemonic and would not be shown.
                    Assert.Equal("Volt && Watt", Get<ToolStripLabel>(m, "lblTitle").Text);
                    Assert.False(Get<ToolStripLabel>(m, "lnkCoupons").Visible);

                    lst.Items.Cast<ListViewItem>().First(i => i.Text == "Book Barn").Selected = true;
                    // Enter in the list opens the selected store just as the button does.
                    Browse(m, () => Call(m, "lstShopping_KeyPress", lst, new KeyPressEventArgs('\r')));
                    Assert.Equal("www.bookbarn.example", Browser(m).Document.Title);
                    Assert.Equal("Book Barn", Get<ToolStripLabel>(m, "lblTitle").Text);
                    Assert.True(Get<ToolStripLabel>(m, "lnkCoupons").Visible);
                }
            });
        }

        [Fact]
        public void AddressBar_NavigatesAndMiriTixGoesToTheWelcomePage()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    ToolStripTextBox txt = Get<ToolStripTextBox>(m, "txtURL");
                    txt.Text = "www.skyhop.example/deals";
                    Browse(m, () => Call(m, "txtURL_KeyDown", txt, new KeyEventArgs(Keys.Return)));
                    Assert.Equal("http://www.skyhop.example/deals", txt.Text);

                    // Lower-case input still leads to the welcome page, so the match on this word
                    // does not depend on case.
                    txt.Text = "miritix";
                    Browse(m, () => Get<ToolStripButton>(m, "btnGo").PerformClick());
                    Assert.Equal("/welcome.aspx", UrlPath(m));

                    // An empty address must not start any navigation; the handler records any
                    // Navigating event.
                    bool bNavigating = false;
                    Browser(m).Navigating += (s, e) => bNavigating = true;
                    txt.Text = "";
                    Get<ToolStripButton>(m, "btnGo").PerformClick();
                    // Pumps messages for about half a second so that a navigation, if one had been
                    // started, would raise its event before the check.
                    for (int i = 0; i < 50; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    Assert.False(bNavigating);
                }
            });
        }

        [Fact]
        public void Toolbar_BackForwardRefreshAndSecureStatus()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    ToolStripButton btnBack = Get<ToolStripButton>(m, "btnBack"), btnForward = Get<ToolStripButton>(m, "btnForward");
                    // Back starts disabled because the browser has no history yet.
                    Assert.False(btnBack.Enabled);
                    Browse(m, () => Browser(m).Navigate("https://www.skyhop.example/pay"));
                    Assert.Equal("This Site Is Secure", Get<ToolStripStatusLabel>(m, "lblSecurity").Text);
                    Assert.True(btnBack.Enabled);

                    Browse(m, () => btnBack.PerformClick());
                    Assert.Equal("/welcome.aspx", UrlPath(m));
                    // Going back to the http welcome page clears the security text set by the
                    // https page.
                    Assert.Equal("", Get<ToolStripStatusLabel>(m, "lblSecurity").Text);
                    Assert.True(btnForward.Enabled);
                    Browse(m, () => btnForward.PerformClick());
                    Assert.Equal("/pay", UrlPath(m));
                    // Forward is disabled again at the end of the history.
                    Assert.False(btnForward.Enabled);

                    Browse(m, () => Get<ToolStripButton>(m, "btnRefresh").PerformClick());
                    Assert.Equal("/pay", UrlPath(m));

                    // Navigates without Browse so the slow page is still loading when Stop and the
                    // status text are checked.
                    Browser(m).Navigate("http://www.skyhop.example/slow");
                    Assert.True(Get<ToolStripButton>(m, "btnStop").Enabled);
                    Assert.Equal("Loading.. Please Wait...", Get<ToolStripStatusLabel>(m, "lblStatus").Text);
                    Get<ToolStripButton>(m, "btnStop").PerformClick();
                    for (int i = 0; i < 100; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                    // After about a second of pumping, the address is still the previous page
                    // because Stop cancelled the slow load.
                    Assert.Equal("/pay", UrlPath(m));
                }
            });
        }

        [Fact]
        public void Account_LoginFillsTheSystemIDAndLogoutAsksFirst()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    WebBrowser b = Browser(m);
                    Browse(m, () => b.Navigate("https://www.miritix.example/users/login/login.aspx"));
                    // The login page's hidden ID field is filled with the value of
                    // Authorize.GetSystemID().
                    Assert.Equal(Authorize.GetSystemID(), b.Document.GetElementById("Login1_hdnID").GetAttribute("value"));
                    All(b).OfType<TextBox>().First(t => t.Name == "user").Text = "ann";
                    All(b).OfType<TextBox>().First(t => t.Name == "password").Text = "secret";
                    Browse(m, () => All(b).OfType<Button>().First().PerformClick());
                    Assert.Equal("Logged in as ann", Get<ToolStripLabel>(m, "lnkUser").Text);
                    Assert.Equal("1,250", Get<ToolStripLabel>(m, "lnkPoints").Text);
                    Assert.Equal("Logout", Get<ToolStripLabel>(m, "lnkLogout").Text);

                    Browse(m, () => Get<ToolStripMenuItem>(m, "tbbProfile").PerformClick());
                    Assert.Equal("/users/manager/profile.aspx", UrlPath(m));

                    // The answer is set before the logout call because the confirmation appears
                    // while lnkLogout_Click runs.
                    Answer(DialogResult.Yes);
                    Browse(m, () => Call(m, "lnkLogout_Click", null, null));
                    Assert.Equal("/users/login/login.aspx", UrlPath(m));
                    Assert.Equal("Login", Get<ToolStripLabel>(m, "lnkLogout").Text);
                    Assert.Equal("", Get<ToolStripLabel>(m, "lnkUser").Text);
                    // After logout the member labels go back to their logged-out texts.
                    Assert.Equal("Login To Earn Points", Get<ToolStripLabel>(m, "lblDetails").Text);
                }
            });
        }

        [Fact]
        public void HelpMenu_AndSearchOpenTheirPages()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    Browse(m, () => Get<ToolStripMenuItem>(m, "tbbFAQ").PerformClick());
                    Assert.Equal("MiriTix FAQ", Browser(m).Document.Title);
                    Browse(m, () => Get<ToolStripButton>(m, "btnSearch").PerformClick());
                    Assert.Equal("http://www.miritix.example/search?0", Browser(m).Url.AbsoluteUri);
                }
            });
        }

        [Fact]
        public void Coupons_OpenTheChosenOneAndListOnlyTheStoreFromTheNavigator()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    int nAll = 0, nStore = 0;
                    // The dialog handler is registered before the click that opens the modal
                    // coupon dialog and works on it while it is shown.
                    OnDialog(f =>
                    {
                        ListView lst = (ListView)f.Controls.Find("lstCoupons", true)[0];
                        nAll = lst.Items.Count;
                        lst.Items.Cast<ListViewItem>().First(i => i.Text == "SkyHop").Selected = true;
                        ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                    });
                    Browse(m, () => Get<ToolStripButton>(m, "tbbCoupons").PerformClick());
                    // All four coupons are listed when the dialog is opened from the toolbar.
                    Assert.Equal(4, nAll);
                    Assert.Equal("/coupon/first", UrlPath(m));
                    Assert.Equal("SkyHop", Get<ToolStripLabel>(m, "lblTitle").Text);

                    // Opened from the navigator link, the dialog lists only the current store's
                    // coupons; Cancel must leave the page unchanged.
                    OnDialog(f =>
                    {
                        nStore = ((ListView)f.Controls.Find("lstCoupons", true)[0]).Items.Count;
                        ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick();
                    });
                    // Not wrapped in Browse because no navigation is expected.
                    Call(m, "lnkCoupons_Click", null, null);
                    Assert.Equal(1, nStore);
                    Assert.Equal("/coupon/first", UrlPath(m));
                }
            });
        }

        [Fact]
        public void Tracking_SelectsTheStoreOfAPortalLinkAndSeesLeavingIt()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    // A store link on a portal page selects that store and, with no member logged
                    // in, asks to sign up.
                    Browse(m, () => ClickLink(Browser(m), "Inn Seeker"));
                    Assert.Equal("Inn Seeker", Get<ToolStripLabel>(m, "lblTitle").Text);
                    Assert.Equal("Sign Up To Earn Points", Get<ToolStripLabel>(m, "lblDetails").Text);

                    ToolStripTextBox txt = Get<ToolStripTextBox>(m, "txtURL");
                    txt.Text = "http://www.elsewhere.example/";
                    Browse(m, () => Call(m, "txtURL_KeyDown", txt, new KeyEventArgs(Keys.Return)));
                    // Leaving for an unrelated host shows that no points are earned and titles the
                    // navigator with the host.
                    Assert.Equal("No Points Awarded", Get<ToolStripLabel>(m, "lblDetails").Text);
                    Assert.Equal("www.elsewhere.example", Get<ToolStripLabel>(m, "lblTitle").Text);
                }
            });
        }

        [Fact]
        public void NewWindow_StaysOnTheSameSiteElseOpensAPopup()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    Browse(m, () => Browser(m).Navigate("http://www.bookbarn.example/"));
                    // A new-window link to the same site loads in the main browser, so no Popup
                    // form exists afterwards.
                    Browse(m, () => ClickLink(Browser(m), "Gift cards"));
                    Assert.Equal("/gifts", UrlPath(m));
                    Assert.Empty(Application.OpenForms.OfType<Popup>());

                    // Not wrapped in Browse because the main browser should stay on /gifts; Single
                    // throws unless exactly one Popup opened.
                    ClickLink(Browser(m), "Partner site");
                    Popup fPopup = Application.OpenForms.OfType<Popup>().Single();
                    Wait(() => fPopup.Text == "www.elsewhere.example");
                    Assert.Equal("/gifts", UrlPath(m));
                    // Closes the popup so it does not stay in Application.OpenForms for later
                    // tests.
                    fPopup.Close();
                }
            });
        }

        [Fact]
        public void Layout_ToggleAndSavedChoicesComeBackAtTheNextStart()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    SplitContainer wnd = Get<SplitContainer>(m, "wndSplitter");
                    // Each click flips the collapsed state of the splitter's first panel.
                    Get<ToolStripButton>(m, "btnToggle").PerformClick();
                    Assert.True(wnd.Panel1Collapsed);
                    Get<ToolStripButton>(m, "btnToggle").PerformClick();
                    Assert.False(wnd.Panel1Collapsed);

                    // Sets layout choices and closes the window so they are saved before the
                    // second start.
                    m.Size = new System.Drawing.Size(900, 650);
                    wnd.SplitterDistance = 250;
                    Get<TabControl>(m, "tabMain").SelectedIndex = 1;
                    Get<ToolStripComboBox>(m, "ddlTravel").ComboBox.SelectedValue = 22L;
                    m.Close();
                }
                using (Main m = Start(true))
                {
                    // Only the width of the saved size is checked; the travel list shows the saved
                    // category again.
                    Assert.Equal(900, m.Width);
                    Assert.Equal(250, Get<SplitContainer>(m, "wndSplitter").SplitterDistance);
                    Assert.Equal(1, Get<TabControl>(m, "tabMain").SelectedIndex);
                    Assert.Equal(new[] { "Inn Seeker" }, Rows(Get<ListView>(m, "lstTravel")));
                }
            });
        }
    }
}
