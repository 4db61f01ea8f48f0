// Stand-in browser engine for Mono's WinForms WebBrowser, which has no engine on these machines.
// Mono loads it with MONO_BROWSER_ENGINE=webkit from the assembly "mono-webkit" (MONO_PATH).
// It fetches pages with WebRequest (so http_proxy applies), keeps cookies and history, and shows
// a plain view of each page: title, text, links, input boxes and a submit button per form. It
// renders no HTML layout, runs no script, and throws NotSupportedException for members that
// WinForms does not call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

#pragma warning disable 67 // events WinForms subscribes to that this engine never raises

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private Control m_cHost;
        private FlowLayoutPanel m_pView;
        private Document m_dDocument;
        private CookieContainer m_cCookies = new CookieContainer();
        private List<string> m_sHistory = new List<string>();
        private int m_nHistory = -1;
        private int m_nLoad;
        private bool m_bEnabled = true;

        internal static System.Exception N() { return new NotSupportedException(); }

        #region Loading

        /// <summary>
        /// Starts a download. The result is shown only if no other load or Stop came after it.
        /// bHistory false reloads or moves within the history instead of adding an entry.
        /// </summary>
        private void Open(string sURL, string sPostData, bool bHistory)
        {
            int nLoad = ++m_nLoad;
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(sURL, ""));

            ThreadPool.QueueUserWorkItem(delegate
            {
                string sFinal = sURL, sHtml;
                try
                {
                    HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create(sURL);
                    objRequest.CookieContainer = m_cCookies;
                    objRequest.ServerCertificateValidationCallback = delegate { return true; };
                    if (sPostData != null)
                    {
                        byte[] bData = Encoding.UTF8.GetBytes(sPostData);
                        objRequest.Method = "POST";
                        objRequest.ContentType = "application/x-www-form-urlencoded";
                        using (Stream sBody = objRequest.GetRequestStream())
                        {
                            sBody.Write(bData, 0, bData.Length);
                        }
                    }
                    sHtml = Read(objRequest, ref sFinal);
                }
                catch (System.Exception ex)
                {
                    sHtml = "<title>Cannot Display Page</title>" + WebUtility.HtmlEncode(ex.Message);
                }

                m_cHost.BeginInvoke(new MethodInvoker(delegate
                {
                    if (nLoad == m_nLoad)
                    {
                        Show(new Document(sFinal, sHtml), bHistory);
                    }
                }));
            });
        }

        private static string Read(HttpWebRequest objRequest, ref string sFinal)
        {
            WebResponse objResponse;
            try
            {
                objResponse = objRequest.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                objResponse = ex.Response;
            }

            // The body is always decoded as UTF-8, whatever charset the response header or the
            // page declares; a real browser engine honors the declared charset, so pages in other
            // encodings show garbled text here.
            using (objResponse)
            using (StreamReader sReader = new StreamReader(objResponse.GetResponseStream(), Encoding.UTF8))
            {
                sFinal = objResponse.ResponseUri.AbsoluteUri;
                return sReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Makes the page current and raises Navigated and DocumentCompleted for it. WinForms
        /// hands out the Document only after LoadFinished, so its ready flag is set first:
        /// Navigated handlers read the title.
        /// </summary>
        private void Show(Document dDocument, bool bHistory)
        {
            m_dDocument = dDocument;
            if (bHistory)
            {
                m_sHistory.RemoveRange(m_nHistory + 1, m_sHistory.Count - m_nHistory - 1);
                m_sHistory.Add(dDocument.m_sUrl);
                m_nHistory = m_sHistory.Count - 1;
            }
            else
            {
                m_sHistory[m_nHistory] = dDocument.m_sUrl;
            }

            typeof(WebBrowserBase).GetField("documentReady", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(m_cHost, true);
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(dDocument.m_sUrl));
            bool bSecure = dDocument.m_sUrl.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
            SecurityChanged?.Invoke(this, new SecurityChangedEventArgs(bSecure ? SecurityLevel.Secure : SecurityLevel.Insecure));
            Render(dDocument);
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(dDocument.m_sUrl));
            RaiseHost("OnCanGoBackChanged");
            RaiseHost("OnCanGoForwardChanged");
        }

        /// <summary>
        /// Mono's WebBrowser never raises CanGoBackChanged/CanGoForwardChanged itself.
        /// </summary>
        private void RaiseHost(string sMethod)
        {
            typeof(System.Windows.Forms.WebBrowser).GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(m_cHost, new object[] { EventArgs.Empty });
        }

        private void SetStatus(string sText)
        {
            StatusChanged?.Invoke(this, new StatusChangedEventArgs(sText, 0));
        }

        #endregion

        #region View

        private void Render(Document dDocument)
        {
            m_pView.SuspendLayout();
            while (m_pView.Controls.Count > 0)
            {
                m_pView.Controls[0].Dispose();   // Mono's finalizers of undisposed controls crash
            }
            Label lblTitle = new Label { AutoSize = true, UseMnemonic = false, Text = dDocument.m_sTitle, Font = new Font(m_pView.Font.FontFamily, 14, FontStyle.Bold) };
            m_pView.Controls.Add(lblTitle);

            foreach (object oPart in dDocument.m_oParts)
            {
                if (oPart is string)
                {
                    m_pView.Controls.Add(new Label { AutoSize = true, UseMnemonic = false, Text = (string)oPart });
                }
                else if (((Element)oPart).m_sTag == "a")
                {
                    Element eLink = (Element)oPart;
                    LinkLabel lnkLink = new LinkLabel { AutoSize = true, UseMnemonic = false, Text = eLink.m_sText };
                    lnkLink.LinkClicked += delegate { ClickLink(eLink); };
                    m_pView.Controls.Add(lnkLink);
                }
                else if (((Element)oPart).m_sTag == "form")
                {
                    Element eForm = (Element)oPart;
                    Button btnSubmit = new Button { AutoSize = true, Text = "Submit" };
                    // Every input except submit and hidden becomes a plain text box, checkboxes
                    // and radio buttons included, and textarea and select elements are never
                    // collected at all; a real browser engine shows each control as its own kind.
                    foreach (Element eInput in eForm.m_eInputs)
                    {
                        string sType = eInput.Get("type").ToLowerInvariant();
                        if (sType == "submit")
                        {
                            btnSubmit.Text = eInput.Get("value");
                        }
                        else if (sType != "hidden")
                        {
                            TextBox txtInput = new TextBox { Name = eInput.Get("name"), Width = 200, Text = eInput.Get("value") };
                            txtInput.UseSystemPasswordChar = (sType == "password");
                            txtInput.TextChanged += delegate { eInput.m_sAttributes["value"] = txtInput.Text; };
                            m_pView.Controls.Add(txtInput);
                        }
                    }
                    btnSubmit.Click += delegate { Submit(eForm); };
                    m_pView.Controls.Add(btnSubmit);
                }
            }
            m_pView.ResumeLayout();
        }

        /// <summary>
        /// Like a hover, the click first reports the link's address as status text. A
        /// target="_blank" link asks for a new window, and is opened here unless that is cancelled.
        /// </summary>
        private void ClickLink(Element eLink)
        {
            string sURL = Resolve(eLink.Get("href"));
            SetStatus(sURL);
            if (string.Equals(eLink.Get("target"), "_blank", StringComparison.OrdinalIgnoreCase)
                && CreateNewWindow != null && CreateNewWindow(this, new CreateNewWindowEventArgs(false)))
            {
                return;
            }
            Open(sURL, null, true);
        }

        private void Submit(Element eForm)
        {
            StringBuilder sbData = new StringBuilder();
            // Every named input is sent, so a checkbox or radio button goes out whether or not it
            // is checked, and the value of every submit input is included; a real browser sends
            // only checked boxes and the one button that was clicked.
            foreach (Element eInput in eForm.m_eInputs)
            {
                if (eInput.Get("name") != "")
                {
                    sbData.Append(sbData.Length > 0 ? "&" : "").Append(Uri.EscapeDataString(eInput.Get("name")))
                        .Append('=').Append(Uri.EscapeDataString(eInput.Get("value")));
                }
            }

            string sAction = Resolve(eForm.Get("action"));
            if (string.Equals(eForm.Get("method"), "post", StringComparison.OrdinalIgnoreCase))
            {
                Open(sAction, sbData.ToString(), true);
            }
            else
            {
                Open(sAction.Split('?')[0] + "?" + sbData, null, true);
            }
        }

        private string Resolve(string sHref)
        {
            return new Uri(new Uri(m_dDocument.m_sUrl), sHref).AbsoluteUri;
        }

        #endregion

        #region IWebBrowser

        public bool Load(IntPtr handle, int width, int height)
        {
            m_cHost = Control.FromHandle(handle);
            m_pView = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, BackColor = Color.White };
            m_cHost.Controls.Add(m_pView);
            return true;
        }

        public void Shutdown() { m_nLoad++; }
        /// <summary>
        /// Resize does nothing here, while a real engine resizes its own view. The view panel is
        /// docked to fill the host, so it follows the host's size anyway.
        /// </summary>
        public void Resize(int width, int height) { }
        public void Activate() { }
        public void Deactivate() { }
        public void FocusOut() { }
        public IDocument Document { get { return m_dDocument; } }
        public INavigation Navigation { get { return this; } }

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        bool IWebBrowser.Initialized { get => throw N(); }
        IWindow IWebBrowser.Window { get => throw N(); }
        bool IWebBrowser.Offline { get => throw N(); set => throw N(); }
        void IWebBrowser.FocusIn(FocusOption focus) => throw N();
        void IWebBrowser.Render(byte[] data) => throw N();
        void IWebBrowser.Render(string html) => throw N();
        void IWebBrowser.Render(string html, string uri, string contentType) => throw N();
        void IWebBrowser.ExecuteScript(string script) => throw N();

        #endregion

        #region INavigation

        public bool CanGoBack { get { return m_nHistory > 0; } }
        public bool CanGoForward { get { return m_nHistory < m_sHistory.Count - 1; } }

        /// <summary>
        /// A navigation from the program rather than a link: no link is under the pointer, so the
        /// status text is cleared.
        /// </summary>
        public void Go(string url)
        {
            SetStatus("");
            Open(url.Contains("://") ? url : "http://" + url, null, true);
        }

        public bool Back()
        {
            if (!CanGoBack) return false;
            Open(m_sHistory[--m_nHistory], null, false);
            return true;
        }

        public bool Forward()
        {
            if (!CanGoForward) return false;
            Open(m_sHistory[++m_nHistory], null, false);
            return true;
        }

        public void Reload()
        {
            if (m_nHistory >= 0) Open(m_sHistory[m_nHistory], null, false);
        }

        /// <summary>
        /// Mono's Control calls Refresh, and so this, whenever it is enabled or disabled (as a modal
        /// dialog does to its owner); only a Refresh without such a change reloads the page.
        /// </summary>
        public void Reload(ReloadOption option)
        {
            if (m_cHost.Enabled != m_bEnabled)
            {
                m_bEnabled = m_cHost.Enabled;
                return;
            }
            Reload();
        }
        public void Stop() { m_nLoad++; }

        int INavigation.HistoryCount { get => throw N(); }
        void INavigation.Home() => throw N();
        void INavigation.Go(int index) => throw N();
        void INavigation.Go(int index, bool relative) => throw N();
        void INavigation.Go(string url, LoadFlags flags) => throw N();

        #endregion
    }

    /// <summary>
    /// The DOM node members WinForms never calls on this engine's documents and elements.
    /// </summary>
    public class Node : INode
    {
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
        IAttributeCollection INode.Attributes { get => throw WebBrowser.N(); }
        INodeList INode.ChildNodes { get => throw WebBrowser.N(); }
        INode INode.FirstChild { get => throw WebBrowser.N(); }
        INode INode.LastChild { get => throw WebBrowser.N(); }
        string INode.LocalName { get => throw WebBrowser.N(); }
        INode INode.Next { get => throw WebBrowser.N(); }
        IDocument INode.Owner { get => throw WebBrowser.N(); }
        INode INode.Parent { get => throw WebBrowser.N(); }
        INode INode.Previous { get => throw WebBrowser.N(); }
        NodeType INode.Type { get => throw WebBrowser.N(); }
        string INode.Value { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        IntPtr INode.AccessibleObject { get => throw WebBrowser.N(); }
        INode INode.InsertBefore(INode newChild, INode refChild) => throw WebBrowser.N();
        INode INode.ReplaceChild(INode newChild, INode oldChild) => throw WebBrowser.N();
        INode INode.RemoveChild(INode child) => throw WebBrowser.N();
        INode INode.AppendChild(INode child) => throw WebBrowser.N();
        void INode.FireEvent(string eventName) => throw WebBrowser.N();
        void INode.AttachEventHandler(string eventName, EventHandler handler) => throw WebBrowser.N();
        void INode.DetachEventHandler(string eventName, EventHandler handler) => throw WebBrowser.N();
        void INode.AttachEventHandler(string eventName, Delegate handler) => throw WebBrowser.N();
        void INode.DetachEventHandler(string eventName, Delegate handler) => throw WebBrowser.N();
    }

    /// <summary>
    /// A page read into its title, its text and link/form parts in order, and its elements by id.
    /// </summary>
    public class Document : Node, IDocument
    {
        private static Regex s_rToken = new Regex(@"<(/?)([a-zA-Z0-9]+)([^>]*)>|([^<]+)", RegexOptions.Singleline);
        private static Regex s_rAttribute = new Regex(@"([\w$:.-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))");

        internal string m_sUrl;
        internal string m_sTitle = "";
        internal List<object> m_oParts = new List<object>();
        private Dictionary<string, Element> m_eByID = new Dictionary<string, Element>();

        public Document(string sUrl, string sHtml)
        {
            m_sUrl = sUrl;
            string sIn = "";
            Element eLink = null, eForm = null;

            // Comments and a doctype do not match the tag pattern. Their leading < is skipped, and
            // the rest, such as "!DOCTYPE html>", comes through as page text. The text inside
            // script and style tags also becomes page text. A real browser engine hides all of
            // these.
            foreach (Match mToken in s_rToken.Matches(sHtml))
            {
                if (mToken.Groups[4].Success)
                {
                    // Each text run is trimmed before it is joined to the text before it. So
                    // "<a>Read <b>more</b></a>" gives the link text "Readmore", because the inner
                    // b tag does not end the link; a real engine keeps the space.
                    string sText = WebUtility.HtmlDecode(mToken.Groups[4].Value).Trim();
                    if (sIn == "title") m_sTitle += sText;
                    else if (eLink != null) eLink.m_sText += sText;
                    else if (sText != "") m_oParts.Add(sText);
                    continue;
                }

                string sTag = mToken.Groups[2].Value.ToLowerInvariant();
                if (mToken.Groups[1].Value == "/")
                {
                    if (sTag == "a") eLink = null;
                    if (sTag == "form") eForm = null;
                    sIn = "";
                    continue;
                }

                Element eTag = new Element(sTag);
                foreach (Match mAttribute in s_rAttribute.Matches(mToken.Groups[3].Value))
                {
                    eTag.m_sAttributes[mAttribute.Groups[1].Value] = WebUtility.HtmlDecode(
                        mAttribute.Groups[2].Success ? mAttribute.Groups[2].Value : mAttribute.Groups[3].Success ? mAttribute.Groups[3].Value : mAttribute.Groups[4].Value);
                }
                // A later element with the same id replaces an earlier one, so GetElementById
                // returns the last match, whereas the DOM returns the first in document order.
                if (eTag.Get("id") != "") m_eByID[eTag.Get("id")] = eTag;

                sIn = sTag;
                if (sTag == "a") m_oParts.Add(eLink = eTag);
                if (sTag == "form") m_oParts.Add(eForm = eTag);
                if ((sTag == "input") && (eForm != null)) eForm.m_eInputs.Add(eTag);
            }
        }

        public string Url { get { return m_sUrl; } }
        /// <summary>
        /// Setting Title changes only the stored text. The title label that Render already placed
        /// in the view keeps the old text until the page is rendered again, while a real engine
        /// shows the new title at once.
        /// </summary>
        public string Title { get { return m_sTitle; } set { m_sTitle = value; } }

        public IElement GetElementById(string id)
        {
            Element eFound;
            return m_eByID.TryGetValue(id, out eFound) ? eFound : null;
        }

        public event EventHandler LoadStopped;
        IElement IDocument.Active { get => throw WebBrowser.N(); }
        string IDocument.ActiveLinkColor { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        IElementCollection IDocument.Anchors { get => throw WebBrowser.N(); }
        IElementCollection IDocument.Applets { get => throw WebBrowser.N(); }
        string IDocument.Background { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        string IDocument.BackColor { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        IElement IDocument.Body { get => throw WebBrowser.N(); }
        string IDocument.Charset { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        string IDocument.Cookie { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        IElement IDocument.DocumentElement { get => throw WebBrowser.N(); }
        IDocumentType IDocument.DocType { get => throw WebBrowser.N(); }
        string IDocument.Domain { get => throw WebBrowser.N(); }
        string IDocument.ForeColor { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        IElementCollection IDocument.Forms { get => throw WebBrowser.N(); }
        IElementCollection IDocument.Images { get => throw WebBrowser.N(); }
        IDOMImplementation IDocument.Implementation { get => throw WebBrowser.N(); }
        string IDocument.LinkColor { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        IElementCollection IDocument.Links { get => throw WebBrowser.N(); }
        IStylesheetList IDocument.Stylesheets { get => throw WebBrowser.N(); }
        string IDocument.VisitedLinkColor { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        IWindow IDocument.Window { get => throw WebBrowser.N(); }
        IAttribute IDocument.CreateAttribute(string name) => throw WebBrowser.N();
        IElement IDocument.CreateElement(string tagName) => throw WebBrowser.N();
        IElement IDocument.GetElement(int x, int y) => throw WebBrowser.N();
        IElementCollection IDocument.GetElementsByTagName(string id) => throw WebBrowser.N();
        void IDocument.Write(string text) => throw WebBrowser.N();
        string IDocument.InvokeScript(string script) => throw WebBrowser.N();
    }

    /// <summary>
    /// A tag with its attributes (names compared without case); links keep their text and forms
    /// their inputs.
    /// </summary>
    public class Element : Node, IElement
    {
        internal string m_sTag;
        internal string m_sText = "";
        internal Dictionary<string, string> m_sAttributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        internal List<Element> m_eInputs = new List<Element>();

        public Element(string sTag)
        {
            m_sTag = sTag;
        }

        internal string Get(string sName)
        {
            string sValue;
            return m_sAttributes.TryGetValue(sName, out sValue) ? sValue : "";
        }

        public string GetAttribute(string name) { return Get(name); }
        public void SetAttribute(string name, string value) { m_sAttributes[name] = value; }
        public string TagName { get { return m_sTag.ToUpperInvariant(); } }

        IElementCollection IElement.All { get => throw WebBrowser.N(); }
        IElementCollection IElement.Children { get => throw WebBrowser.N(); }
        int IElement.ClientWidth { get => throw WebBrowser.N(); }
        int IElement.ClientHeight { get => throw WebBrowser.N(); }
        int IElement.ScrollHeight { get => throw WebBrowser.N(); }
        int IElement.ScrollWidth { get => throw WebBrowser.N(); }
        int IElement.ScrollLeft { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        int IElement.ScrollTop { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        int IElement.OffsetHeight { get => throw WebBrowser.N(); }
        int IElement.OffsetWidth { get => throw WebBrowser.N(); }
        int IElement.OffsetLeft { get => throw WebBrowser.N(); }
        int IElement.OffsetTop { get => throw WebBrowser.N(); }
        IElement IElement.OffsetParent { get => throw WebBrowser.N(); }
        string IElement.InnerText { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        string IElement.InnerHTML { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        string IElement.OuterText { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        string IElement.OuterHTML { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        string IElement.Style { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        int IElement.TabIndex { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        bool IElement.Disabled { get => throw WebBrowser.N(); set => throw WebBrowser.N(); }
        Stream IElement.ContentStream { get => throw WebBrowser.N(); }
        IElement IElement.AppendChild(IElement child) => throw WebBrowser.N();
        void IElement.Blur() => throw WebBrowser.N();
        void IElement.Focus() => throw WebBrowser.N();
        bool IElement.HasAttribute(string name) => throw WebBrowser.N();
        IElementCollection IElement.GetElementsByTagName(string id) => throw WebBrowser.N();
        void IElement.ScrollIntoView(bool alignWithTop) => throw WebBrowser.N();
    }
}
