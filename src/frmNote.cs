/*
 * A small reader window that shows a mobile web page in a WebBrowser, hides itself whenever it
 * loses focus, and comes back from a tray icon or the tray menu's address box. Each finished
 * top-level page gets mouse handlers attached, some ad blocks removed, and its previous and next
 * chapter links stored in btnBack and btnForward. Keys, right clicks and the toolbar then use
 * those links, while Win32 calls move the borderless window and set a mobile user agent.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Note
{
    public partial class frmNote
    {
        /// <summary>
        /// The WebBrowser ActiveX control needs a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new frmNote());
        }

        // 窗体无边框时，点击窗体然后按Alt再按下左键可以移动窗口
        [DllImport("user32.dll", EntryPoint = "SendMessageA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int SendMessage(int hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Releasing mouse capture first lets the system move loop started by SendMessage take over
        /// the drag.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int ReleaseCapture();

        // 移动窗口
        private const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// SC_MOVE + HTCAPTION gives 0xF010 + 2 = 0xF012, the value sent with WM_SYSCOMMAND so that
        /// the window follows the mouse.
        /// </summary>
        private const int SC_MOVE = 0xF010;
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HTCAPTION = 2;

        /// <summary>
        /// Sets the user agent for the whole process's urlmon session, so every later request from
        /// wbMain sends it. The length is a character count, which matches the ANSI byte count for
        /// this ASCII text.
        /// </summary>
        public void ChangeUserAgent(string Agent)
        {
            UrlMkSetSessionOption(URLMON_OPTION_USERAGENT, Agent, Agent.Length, 0);
        }

        private const int URLMON_OPTION_USERAGENT = 0x10000001;

        [DllImport("urlmon.dll", EntryPoint = "UrlMkSetSessionOption", CharSet = CharSet.Ansi)]
        private static extern int UrlMkSetSessionOption(int dwOption, string pBuffer, int dwBufferLength, int dwReserved);

        /// <summary>
        /// Switching TopMost on and then off brings the window to the front without keeping it
        /// above other windows; Normal undoes a minimize.
        /// </summary>
        private void noteIco_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Visible = true;
            TopMost = true;
            TopMost = false;
            WindowState = FormWindowState.Normal;
        }

        private void toolHome_Click(object sender, EventArgs e)
        {
            wbMain.Navigate("http://b.easou.com/c/index.m??esid=YOUR_ESID");
        }

        private void toolBack_Click(object sender, EventArgs e)
        {
            wbMain.GoBack();
        }

        /// <summary>
        /// Alt must be the only modifier held, so Ctrl+Alt does not start a move. A right button
        /// press on the page acts as next chapter.
        /// </summary>
        private void Html_MouseDown(object sender, EventArgs e)
        {
            if (Control.ModifierKeys == Keys.Alt)
            {
                ReleaseCapture();
                SendMessage(Handle.ToInt32(), WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }

            if (Control.MouseButtons == MouseButtons.Right && btnForward is not null)
                btnForward.InvokeMember("click");
        }

        /// <summary>
        /// This is the only way shown to bring back the toolbar after btnStyle hides it in
        /// borderless mode.
        /// </summary>
        private void Html_MouseDoubleClick(object sender, EventArgs e)
        {
            toolMain.Visible = true;
        }

        /// <summary>
        /// Set by wbMain_DocumentCompleted; a null value means the current page had no such link,
        /// and every user checks for null first.
        /// </summary>
        private HtmlElement btnForward;
        private HtmlElement btnBack;

        private void wbMain_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string url = wbMain.Document.Url.AbsoluteUri;
            if (url == "about:blank")
            {
                return;
            }
            else
            {
                // 该句必需，否则重复运行
                if (wbMain.ReadyState != WebBrowserReadyState.Complete)
                {
                    return;
                }

                // 该判断必是，否则跨框架会执行
                if (wbMain.Url.ToString() != e.Url.ToString())
                {
                    return;
                }
            }

            var alllink = wbMain.Document.Links;

            // These are attached to each new top-level document, because each navigation replaces
            // the document that held the earlier handlers.
            wbMain.Document.AttachEventHandler("onmousedown", Html_MouseDown);
            wbMain.Document.AttachEventHandler("ondblclick", Html_MouseDoubleClick);

            // The previous page's chapter links are dropped, whether or not this page has any.
            btnBack = null;
            btnForward = null;

            // 去除广告
            if (wbMain.Document.GetElementById("block12") is not null)
            {
                // block12 is taken as the sign of the chapter layout, and the other ids are then
                // expected to exist; a missing one makes GetElementById return null.
                wbMain.Document.GetElementById("block12").OuterHtml = "";
                wbMain.Document.GetElementById("block13").OuterHtml = "";
                wbMain.Document.GetElementById("block14").OuterHtml = "";
                wbMain.Document.GetElementById("block15").OuterHtml = "";
                wbMain.Document.GetElementById("block112").OuterHtml = "";
                wbMain.Document.GetElementById("block113").OuterHtml = "";
                // block114 is rebuilt from only its parts 1141, 1142 and 1144, so any other
                // content inside it is dropped.
                string block114 = wbMain.Document.GetElementById("block1141").OuterHtml;
                block114 += wbMain.Document.GetElementById("block1142").OuterHtml;
                block114 += wbMain.Document.GetElementById("block1144").OuterHtml;
                wbMain.Document.GetElementById("block114").OuterHtml = block114;

                // 获取上章和下章按纽
                foreach (HtmlElement link in alllink)
                {
                    // Matching uses exact link text, and when several links match, the last one in
                    // document order wins.
                    if (link.InnerText == "上章")
                    {
                        btnBack = link;
                    }
                    else if (link.InnerText == "下章")
                    {
                        btnForward = link;
                    }
                }
            }
        }

        /// <summary>
        /// Cancelling keeps links that ask for a new window from opening one, so all browsing stays
        /// in this window.
        /// </summary>
        private void wbMain_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void frmNote_Deactivate(object sender, EventArgs e)
        {
            // The window hides as soon as focus moves elsewhere.
            Visible = false;
        }

        private void frmNote_Load(object sender, EventArgs e)
        {
            // With the browser menu off, a right click on the page reaches Html_MouseDown without
            // a menu appearing.
            wbMain.IsWebBrowserContextMenuEnabled = false;
            wbMain.ScriptErrorsSuppressed = true;
            wbMain.WebBrowserShortcutsEnabled = false;
            wbMain.AllowWebBrowserDrop = false;
            // Places the window in the bottom-right corner of the working area; with a width of
            // 1366 and Width 341, Left is 1025.
            Left = Screen.PrimaryScreen.WorkingArea.Width - Width;
            Top = Screen.PrimaryScreen.WorkingArea.Height - Height;
            // This must run before the first Navigate so that the first request already carries
            // the mobile agent.
            ChangeUserAgent("User-Agent: Mozilla/5.0 (Linux; U; Android 4.0.2; en-us; Galaxy Nexus Build/ICL53F) AppleWebKit/534.30 (KHTML, like Gecko) Version/4.0 Mobile Safari/534.30");
            wbMain.Navigate("http://b.easou.com/c/index.m??esid=YOUR_ESID");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the process at once instead of closing the form.
            Environment.Exit(0);
        }

        private void toolMain_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press on the toolbar starts a window move, so the window can still be dragged
            // when it has no border.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle.ToInt32(), WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }

        private void xtsExit_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        private void wbMain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F1:
                    {
                        // SendKeys goes to the active window, which is the focused browser, to
                        // page through the text.
                        SendKeys.Send("{PGDN}");
                        break;
                    }

                case Keys.F2:
                    {
                        SendKeys.Send("{PGUP}");
                        break;
                    }

                case Keys.F3:
                    {
                        if (btnForward is null)
                        {
                            return;
                        }

                        btnForward.InvokeMember("click");
                        break;
                    }

                case Keys.F5:
                    {
                        wbMain.Refresh();
                        break;
                    }

                case Keys.F4:
                    {
                        if (btnForward is null)
                        {
                            return;
                        }

                        btnForward.InvokeMember("click");
                        break;
                    }

                case Keys.Left:
                    {
                        if (btnBack is null)
                        {
                            return;
                        }

                        btnBack.InvokeMember("click");
                        break;
                    }

                case Keys.Right:
                    {
                        if (btnForward is null)
                        {
                            return;
                        }

                        btnForward.InvokeMember("click");
                        break;
                    }

                case Keys.X:
                    {
                        // Form.Opacity caps itself at 1.0, so pressing X again at full opacity has
                        // no effect.
                        Opacity = Opacity + 0.1;
                        break;
                    }

                case Keys.Z:
                    {
                        Opacity = Opacity - 0.1;
                        // The 0.1 floor keeps the window from becoming fully invisible.
                        if (Opacity < 0.1)
                            Opacity = 0.1;
                        break;
                    }

                case Keys.Escape:
                    {
                        Visible = false;
                        break;
                    }
            }
        }

        private void txturl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Navigates to the typed text, then shows and raises the window just as a tray
                // double-click does.
                wbMain.Navigate(txturl.Text);
                Visible = true;
                TopMost = true;
                TopMost = false;
                WindowState = FormWindowState.Normal;
            }
        }

        private void btnStyle_Click(object sender, EventArgs e)
        {
            // Changing the border style changes the outer height, so the saved Height is put back
            // afterwards.
            var frmHeight = Height;
            if (FormBorderStyle == FormBorderStyle.Sizable)
            {
                FormBorderStyle = FormBorderStyle.None;
                toolMain.Visible = false;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
            }

            Height = frmHeight;
        }
    }
}
