using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using MiriTix;

namespace MiriTix.Tests
{
    /// <summary>
    /// Drives Main as a user would: through its controls and handlers, waiting for the browser by
    /// pumping messages. The portal stand-in is reached through http_proxy (set by run.sh).
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        public static readonly string Root = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(Ui).Assembly.Location), "../../../../.."));

        /// <summary>
        /// Opens Main as a new start of the program would, with an empty registry unless asked.
        /// </summary>
        public static Main Start(bool bKeepRegistry = false)
        {
            Application.EnableVisualStyles();   // as Program.Main does
            if (!bKeepRegistry)
            {
                Registry.CurrentUser.DeleteSubKeyTree("Software\\MiriTix", false);
                PortalLogout();
            }
            typeof(Main).GetField("m_fSplash", Any).SetValue(null, null);   // one splash per process
            Main fMain = null;
            Browse(null, () => { fMain = new Main(); fMain.Show(); });
            return fMain;
        }

        /// <summary>
        /// Runs a test body on a thread of its own in a single-threaded apartment, as the program's
        /// [STAThread] Main does: Mono shows no window from an MTA thread while the splash runs.
        /// </summary>
        public static void Sta(Action body)
        {
            Exception ex = null;
            Thread t = new Thread(() => { try { body(); } catch (Exception e) { ex = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (ex != null) throw new Exception(ex.Message, ex);
        }

        public static T Get<T>(object o, string sName)
        {
            return (T)o.GetType().GetField(sName, Any).GetValue(o);
        }

        public static object Call(object o, string sName, params object[] oArgs)
        {
            return o.GetType().GetMethod(sName, Any).Invoke(o, oArgs);
        }

        public static WebBrowser Browser(Main fMain) { return Get<WebBrowser>(fMain, "ctlBrowser"); }

        public static void Wait(Func<bool> bDone, int nMs = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!bDone())
            {
                if (sw.ElapsedMilliseconds > nMs) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs an action and waits until a browser (any, when fMain is null) completes a page.
        /// </summary>
        public static void Browse(Main fMain, Action act)
        {
            bool bDone = false;
            WebBrowserDocumentCompletedEventHandler h = (s, e) => bDone = true;
            if (fMain != null) Browser(fMain).DocumentCompleted += h;
            act();
            if (fMain == null) Browser(Application.OpenForms.OfType<Main>().Last()).DocumentCompleted += h;
            Wait(() => bDone);
            foreach (Main f in Application.OpenForms.OfType<Main>()) Browser(f).DocumentCompleted -= h;
        }

        /// <summary>
        /// Handles the next modal dialog (a MessageBox or Coupons) once it is open.
        /// </summary>
        public static void OnDialog(Action<Form> act)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.Visible);
                if (f == null) return;
                t.Stop();
                act(f);
            };
            t.Start();
        }

        public static void Answer(DialogResult r) { OnDialog(f => f.DialogResult = r); }

        /// <summary>
        /// Clicks the link with this text in the page the browser shows.
        /// </summary>
        public static void ClickLink(WebBrowser b, string sText)
        {
            LinkLabel lnk = All(b).OfType<LinkLabel>().First(l => l.Text == sText);
            typeof(LinkLabel).GetMethod("OnLinkClicked", Any).Invoke(lnk, new object[] { new LinkLabelLinkClickedEventArgs(lnk.Links[0]) });
        }

        public static Control[] All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))).ToArray();
        }

        public static string UrlPath(Main fMain) { return Browser(fMain).Url.AbsolutePath; }

        /// <summary>
        /// A request to the portal stand-in as a browser would make it (cookies kept per call).
        /// </summary>
        public static string Web(string sURL, string sPost = null)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sURL);
            req.CookieContainer = new CookieContainer();
            req.ServerCertificateValidationCallback = delegate { return true; };
            if (sPost != null)
            {
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                byte[] b = Encoding.UTF8.GetBytes(sPost);
                using (Stream s = req.GetRequestStream()) s.Write(b, 0, b.Length);
            }
            using (WebResponse res = req.GetResponse())
            using (StreamReader r = new StreamReader(res.GetResponseStream()))
                return r.ReadToEnd();
        }

        /// <summary>
        /// Binds this machine's system ID to the member ann, who is then logged in on it.
        /// </summary>
        public static void PortalLogin()
        {
            Web("https://www.miritix.example/users/login/login.aspx", "user=ann&password=secret&Login1%24hdnID=" + Uri.EscapeDataString(Authorize.GetSystemID()));
        }

        public static void PortalLogout()
        {
            Web("https://www.miritix.example/users/login/autologin.aspx?token=" + Uri.EscapeDataString(Authorize.GetSystemID()) + "&url=/users/manager/logout.aspx");
        }

        /// <summary>
        /// A second portal stand-in, reporting the given version; sbLog collects its request log.
        /// </summary>
        public static Process StartPortal(string sVersion, out string sProxy, StringBuilder sbLog)
        {
            string sPortFile = System.IO.Path.GetTempFileName();
            File.Delete(sPortFile);
            ProcessStartInfo psi = new ProcessStartInfo(Environment.GetEnvironmentVariable("PORTAL_PYTHON") ?? "python3", string.Format("\"{0}\" --port-file \"{1}\" --version {2} --setup \"{3}\"",
                Root + "/stubs/portal/portal.py", sPortFile, sVersion, Root + "/stubs/portal/setup/bin/Debug/net48/setup.exe")) { UseShellExecute = false, RedirectStandardError = true };
            psi.EnvironmentVariables["PORTAL_LOG"] = "1";
            Process p = Process.Start(psi);
            p.ErrorDataReceived += (s, e) => { lock (sbLog) sbLog.AppendLine(e.Data); };
            p.BeginErrorReadLine();
            Wait(() => File.Exists(sPortFile));
            sProxy = "http://127.0.0.1:" + File.ReadAllText(sPortFile);
            return p;
        }

        /// <summary>
        /// Runs MiriTix as its own process and types the keys into the first window with this title.
        /// </summary>
        public static Process Launch(string sProxy, string sDialog, string sKeys = "Return")
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + typeof(Main).Assembly.Location + "\"") { UseShellExecute = false };
            psi.EnvironmentVariables["http_proxy"] = sProxy;
            Process p = Process.Start(psi);
            string sWindow = "";
            Wait(() => (sWindow = Run("xdotool", "search --name \"^" + sDialog + "$\"")) != "", 30000);
            Thread.Sleep(1000);
            Run("xdotool", "key --window " + sWindow.Split('\n')[0] + " " + sKeys);
            return p;
        }

        static string Run(string sFile, string sArgs)
        {
            using (Process p = Process.Start(new ProcessStartInfo(sFile, sArgs) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string sOut = p.StandardOutput.ReadToEnd().Trim();
                p.WaitForExit();
                return sOut;
            }
        }
    }
}
