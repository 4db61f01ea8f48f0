/*
 * Checks the program's rules by calling its own members: most tests open the main form on a
 * single-threaded apartment thread and reach its private fields and methods by name through the Ui
 * helpers, while the loader, updater and registry tests call those classes directly. Several tests
 * depend on one another's setup: Start clears the registry and resets the static splash field, and
 * the proxy test restores the default proxy so later requests still reach the portal.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using MiriTix;
using Xunit;
using static MiriTix.Tests.Ui;

namespace MiriTix.Tests
{
    /// <summary>
    /// The rules the jobs rest on, through the program's own methods.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Gives each list row's text, with "+c" appended when its second subitem is named "c"; a
        /// coupon store thus reads "Book Barn+c".
        /// </summary>
        static string[] Rows(ListView lst) { return lst.Items.Cast<ListViewItem>().Select(i => i.Text + (i.SubItems[1].Name == "c" ? "+c" : "")).ToArray(); }

        [Fact]
        public void SponsorList_ListsAStoreOnceUnderAllAndMarksCouponsPerSubCategory()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    ToolStripComboBox ddl = Get<ToolStripComboBox>(m, "ddlShopping");
                    ListView lst = Get<ListView>(m, "lstShopping");
                    // Under the first, all-categories entry each store appears once, and a store
                    // carries the coupon mark if any of its entries has one.
                    Assert.Equal(new[] { "Book Barn+c", "Volt & Watt" }, Rows(lst));
                    // In sub-category 12 the same store shows without the mark, and in 11 with it,
                    // so the mark belongs to the sub-category and not to the store.
                    ddl.ComboBox.SelectedValue = 12L;
                    Assert.Equal(new[] { "Book Barn", "Volt & Watt" }, Rows(lst));
                    ddl.ComboBox.SelectedValue = 11L;
                    Assert.Equal(new[] { "Book Barn+c" }, Rows(lst));
                    Assert.Equal(new[] { "SkyHop+c", "Inn Seeker" }, Rows(Get<ListView>(m, "lstTravel")));
                }
            });
        }

        [Fact]
        public void DropDownSelect_FallsBackToAllForAnUnknownOrMissingID()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    ToolStripComboBox ddl = Get<ToolStripComboBox>(m, "ddlTravel");
                    // A known ID is selected as given.
                    Call(m, "DropDownSelect", ddl, 22L);
                    Assert.Equal(22L, ddl.ComboBox.SelectedValue);
                    // An ID the list lacks, 42, falls back to index 0, the all entry.
                    Call(m, "DropDownSelect", ddl, 42L);
                    Assert.Equal(0, ddl.ComboBox.SelectedIndex);
                    Call(m, "DropDownSelect", ddl, 22L);
                    // Zero also lands on index 0, even right after 22 had been selected.
                    Call(m, "DropDownSelect", ddl, 0L);
                    Assert.Equal(0, ddl.ComboBox.SelectedIndex);
                }
            });
        }

        [Fact]
        public void GetDomainName_KeepsTheLastTwoPartsOfTheHost()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    Assert.Equal("bookbarn.example", Call(m, "GetDomainName", "http://www.bookbarn.example/coupon/a.b"));
                    Assert.Equal("innseeker.example", Call(m, "GetDomainName", "https://shop.eu.innseeker.example"));
                    Assert.Equal("localhost", Call(m, "GetDomainName", "http://localhost/x"));
                    Assert.Equal("", Call(m, "GetDomainName", ""));
                }
            });
        }

        /// <summary>
        /// Navigating reads the link under the pointer from the status text.
        /// </summary>
        [Fact]
        public void Tracking_ReadsAnIDFollowedByAmpersandOnTheCurrentServerOnly()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    ToolStripLabel lblTitle = Get<ToolStripLabel>(m, "lblTitle");
                    // Sets the private status text field of the browser base class, which the
                    // Navigating handler reads as the link under the pointer.
                    Action<string> hover = s => typeof(WebBrowserBase).GetField("status", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(Browser(m), s);
                    // An ID with no "&" after it leaves the title unchanged.
                    hover("http://www.miritix.example/shop.aspx?sid=301");
                    Call(m, "ctlBrowser_Navigating", null, null);
                    Assert.Equal("MiriTix", lblTitle.Text);
                    // An ID followed by "&" that matches no sponsor also leaves it unchanged.
                    hover("http://www.miritix.example/shop.aspx?sid=999&pg=x");
                    Call(m, "ctlBrowser_Navigating", null, null);
                    Assert.Equal("MiriTix", lblTitle.Text);
                    // A known ID followed by "&" sets the title to that sponsor's name.
                    hover("http://www.miritix.example/shop.aspx?sid=301&pg=x");
                    Call(m, "ctlBrowser_Navigating", null, null);
                    Assert.Equal("SkyHop", lblTitle.Text);

                    // Once the browser is on another server, even a matching link is ignored and
                    // the earlier title stays.
                    Browse(m, () => Browser(m).Navigate("http://www.bookbarn.example/"));
                    hover("http://www.miritix.example/shop.aspx?sid=401&pg=x");
                    Call(m, "ctlBrowser_Navigating", null, null);
                    Assert.Equal("SkyHop", lblTitle.Text);
                }
            });
        }

        [Fact]
        public void SystemID_GoesOnlyIntoHttpsPortalPages()
        {
            Sta(() =>
            {
                using (Main m = Start())
                {
                    foreach (string sHost in new[] { "www.miritix.example", "miritix.example", "WWW.MIRITIX.EXAMPLE" })
                        Assert.True((bool)Call(m, "IsSiteHost", sHost), sHost);
                    // Hosts that only contain the name, or that are empty, are refused.
                    foreach (string sHost in new[] { "evilmiritix.example", "miritix.example.evil.test", "" })
                        Assert.False((bool)Call(m, "IsSiteHost", sHost), sHost);

                    // Over plain http the login page's hidden ID field stays empty.
                    Browse(m, () => Browser(m).Navigate("http://www.miritix.example/users/login/login.aspx"));
                    Assert.Equal("", Browser(m).Document.GetElementById("Login1_hdnID").GetAttribute("value"));
                }
            });
        }

        [Fact]
        public void DataLoader_ReadsThePortalAndGivesNothingWhenItIsDown()
        {
            // With the portal reachable there are 11 sponsors, 4 of them coupons, and sponsor 301
            // keeps its type, sub-category and tracking link.
            ArrayList dSponsors = new DataLoader().LoadSponsors(0);
            Assert.Equal(11, dSponsors.Count);
            Assert.Equal(4, dSponsors.Cast<DataLoader.Sponsor>().Count(s => s.IsCoupon));
            DataLoader.Sponsor objSky = dSponsors.Cast<DataLoader.Sponsor>().First(s => s.LinkID == 301);
            Assert.Equal(DataLoader.SponsorType.Gold, objSky.Type);
            Assert.Equal(21L, objSky.SubCategoryID);
            Assert.Equal("http://www.miritix.example/shop.aspx?sid=301&pg=http://www.skyhop.example/", objSky.Link);
            Assert.Equal(DataLoader.CategoryType.Offer, new DataLoader().LoadCategories().Cast<DataLoader.Category>().Last().Type);

            // The default proxy is saved and set back in finally, so the tests after this one can
            // still reach the portal.
            IWebProxy objProxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                // With every request going to an unreachable proxy, each loader returns an empty
                // result instead of throwing, and the updater reports the program as current.
                Assert.Empty(new DataLoader().LoadCategories());
                Assert.Empty(new DataLoader().LoadSponsors(7));
                Assert.Equal("", new User().LoadInfo(Authorize.GetSystemID()).User);
                Assert.True(new Updater().IsUpdated("0.0.0.1"));
            }
            finally
            {
                WebRequest.DefaultWebProxy = objProxy;
            }
        }

        [Fact]
        public void Updater_IsUpdatedUnlessThePortalVersionIsNewer()
        {
            Updater objUpdater = new Updater();
            Assert.True(objUpdater.IsUpdated("1.0.0.0"));
            Assert.True(objUpdater.IsUpdated("1.0.0.10"));
            Assert.False(objUpdater.IsUpdated("0.9.10.0"));
        }

        [Fact]
        public void RegistryHelper_KeepsValuesAcrossOpens()
        {
            // Writes three values, closes the key and opens it again, so each read comes from the
            // registry and not from the open key.
            RegistryHelper reg = new RegistryHelper("Software\\MiriTix");
            Assert.True(reg.Open(Registry.CurrentUser, "Round"));
            reg.SetValue("Width", 640);
            reg.SetValue("Category", 22L);
            reg.SetValue("IsUser", true);
            reg.Close();
            Assert.True(reg.Open(Registry.CurrentUser, "Round"));
            // Convert is used so the check holds whatever type each stored value comes back as.
            Assert.Equal(640, Convert.ToInt32(reg.GetValue("Width", 0)));
            Assert.Equal(22L, Convert.ToInt64(reg.GetValue("Category", 0)));
            Assert.True(Convert.ToBoolean(reg.GetValue("IsUser", false)));
            // A name never written returns the default passed in.
            Assert.Equal("Normal", reg.GetValue("State", "Normal"));
            reg.Close();
        }

        [Fact]
        public void Splash_SetsTheStatusOnItsOwnThreadEvenBeforeItsLoopRuns()
        {
            Sta(() =>
            {
                using (Splash f = new Splash())
                {
                    // SetStatus is called from a second thread before the splash's message loop
                    // has run.
                    System.Threading.Thread t = new System.Threading.Thread(() => f.SetStatus("Loading stores"));
                    t.Start();
                    t.Join();
                    // After that thread has ended the label is still empty; the text appears only
                    // once Wait pumps messages on this thread.
                    Assert.Equal("", Get<Label>(f, "lblStatus").Text);
                    Wait(() => Get<Label>(f, "lblStatus").Text == "Loading stores");
                }
            });
        }

        [Fact]
        public async System.Threading.Tasks.Task Splash_HidesShowsAndEndsWithoutAbortingItsThread_BeforeOrAfterItsFormExists()
        {
            // Runs once before the splash form exists and once after it is shown, since both
            // orders must end cleanly.
            foreach (bool bFormMade in new[] { false, true })
            {
                // Only the splash members of Main are used; its constructor would load the portal.
                Main m = (Main)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Main));
                // The object never ran its constructor, so it is kept away from the finalizer.
                GC.SuppressFinalize(m);
                // Clears the static splash field that an earlier test may have left set.
                typeof(Main).GetField("m_fSplash", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                Main.SetSplash(false);   // as the update question does, here before the form exists
                Call(m, "DoSplash");
                if (bFormMade)
                {
                    // Waits until the splash thread has created and shown its form, then checks
                    // that SetSplash hides and shows it.
                    Wait(() => Get<Splash>(m, "m_fSplash") != null && Get<Splash>(m, "m_fSplash").Visible);
                    Main.SetSplash(false);
                    Assert.False(Get<Splash>(m, "m_fSplash").Visible);
                    Main.SetSplash(true);
                }
                // KillSplash runs on a pool task; finishing within 10 seconds shows it did not
                // hang waiting on the splash thread.
                System.Threading.Tasks.Task tKill = System.Threading.Tasks.Task.Run(() => Call(m, "KillSplash"));
                Assert.Same(tKill, await System.Threading.Tasks.Task.WhenAny(tKill, System.Threading.Tasks.Task.Delay(10000)));
                // The Background flag is masked off so that a stopped background thread still
                // compares equal to Stopped.
                Assert.Equal(System.Threading.ThreadState.Stopped, Get<System.Threading.Thread>(m, "m_tSplash").ThreadState & ~System.Threading.ThreadState.Background);
            }
        }
    }
}
