/*
 * Checks the reader window frmNote by raising its events the way user input would reach it,
 * calling protected and private handlers through the Forms helpers. Each test gets its own
 * frmNote, shown and pumped once in the constructor, and a ThreadException hook that stores what a
 * handler throws. The close and exit test runs in a child mono process, because those items must
 * end the whole process.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace Note.Tests
{
    public class FrmNoteTests : IDisposable
    {
        readonly frmNote form = new frmNote();
        Exception thrown;

        public FrmNoteTests()
        {
            // WinForms reports what a handler throws here instead of ending the program.
            Application.ThreadException += Thrown;
            // Show plus one DoEvents lets the start-up handlers run before a test reads position,
            // icon, opacity or the thrown field.
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Only the latest exception is kept, so the start-up test's Assert.Null(thrown) fails if
        /// any start-up handler threw.
        /// </summary>
        void Thrown(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            thrown = e.Exception;
        }

        public void Dispose()
        {
            // ThreadException is static, so a handler left attached would outlive this test
            // instance and keep writing into it.
            Application.ThreadException -= Thrown;
            form.Dispose();
        }

        void PressOnPage(Keys key)
        {
            // Raises the browser control's preview key event directly, as a key pressed on the
            // page would, with no focus needed.
            Forms.Raise(form.wbMain, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(key));
        }

        [Fact]
        public void StartPlacesTheWindowBottomRightWithTheTrayIcon()
        {
            // For example, a 1920×1040 working area and a 300×400 form require Left 1620 and Top
            // 640.
            var area = Screen.PrimaryScreen.WorkingArea;
            Assert.Equal(area.Width - form.Width, form.Left);
            Assert.Equal(area.Height - form.Height, form.Top);
            Assert.Null(thrown);
            Assert.True(form.noteIco.Visible);
            Assert.NotNull(form.noteIco.Icon);
        }

        [Theory]
        [InlineData("btnClose")]
        [InlineData("xtsExit")]
        public void CloseAndExitEndTheProcess(string item)
        {
            // The child runs this test assembly's Main with the item name. Main returns 2 if
            // Application.Run ever comes back, so exit code 0 shows the clicked item ended the
            // process itself.
            var start = new ProcessStartInfo("mono", typeof(Forms).Assembly.Location + " " + item) { UseShellExecute = false };
            using (var process = Process.Start(start))
            {
                Assert.True(process.WaitForExit(30000));
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void TitleBarToggleKeepsTheHeightAndThePageDoubleClickShowsTheToolbar()
        {
            // The height is taken once and checked after both toggles, so the borderless and
            // sizable states must each keep it.
            int height = form.Height;
            form.btnStyle.PerformClick();
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            Assert.False(form.toolMain.Visible);
            Assert.Equal(height, form.Height);

            // The page double-click handler is private, so it is invoked by name with the form as
            // sender.
            Forms.Raise(form, "Html_MouseDoubleClick", form, EventArgs.Empty);
            Assert.True(form.toolMain.Visible);

            form.btnStyle.PerformClick();
            Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
            Assert.Equal(height, form.Height);
        }

        [Fact]
        public void LeftButtonOnTheToolbarStartsAMove()
        {
            // The test passes as long as a left press on the toolbar runs without throwing.
            Forms.Raise(form.toolMain, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        [Fact]
        public void PageKeysChangeOpacityWithAFloorAndEscHides()
        {
            // After twelve Z presses opacity must rest at the 0.1 floor, and one X then gives 0.2.
            // Precision 3 lets the double sums match.
            for (int i = 0; i < 12; i++)
                PressOnPage(Keys.Z);
            Assert.Equal(0.1, form.Opacity, 3);
            PressOnPage(Keys.X);
            Assert.Equal(0.2, form.Opacity, 3);

            // No chapter links were found, so the chapter keys do nothing.
            PressOnPage(Keys.F3);
            PressOnPage(Keys.Left);

            PressOnPage(Keys.Escape);
            Assert.False(form.Visible);
        }

        [Fact]
        public void AddressBoxEnterAndTrayDoubleClickShowAndRestoreTheWindow()
        {
            // Hiding and minimizing first means the assertions prove that Enter in the address box
            // restores both.
            form.Visible = false;
            form.WindowState = FormWindowState.Minimized;
            form.txturl.Text = "about:blank";
            Forms.Raise(form.txturl, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.True(form.Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);

            form.Visible = false;
            form.WindowState = FormWindowState.Minimized;
            // A left double-click on the tray icon must give the same restore.
            Forms.Raise(form.noteIco, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(form.Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
        }

        [Fact]
        public void LosingFocusHidesTheWindowAndPopUpsAreCancelled()
        {
            var popUp = new System.ComponentModel.CancelEventArgs();
            // The browser's new-window handler must set Cancel on the request, so no pop-up opens.
            Forms.Raise(form.wbMain, "OnNewWindow", popUp);
            Assert.True(popUp.Cancel);

            // Raised directly, as focus moving to another window would raise it.
            Forms.Raise(form, "OnDeactivate", EventArgs.Empty);
            Assert.False(form.Visible);
        }
    }
}
