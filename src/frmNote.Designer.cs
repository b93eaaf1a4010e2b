using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Note
{
    [DesignerGenerated()]
    public partial class frmNote : Form
    {
        [DebuggerNonUserCode()]
        public frmNote()
        {
            Deactivate += frmNote_Deactivate;
            Load += frmNote_Load;
            InitializeComponent();
        }

        // Form 重写 dispose，以清理组件列表。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Windows 窗体设计器所必需的
        private System.ComponentModel.IContainer components;

        // 注意: 以下过程是 Windows 窗体设计器所必需的
        // 可使用 Windows 窗体设计器修改它。  
        // 不要使用代码编辑器修改它。
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNote));
            noteIco = new System.Windows.Forms.NotifyIcon(components);
            csExit = new System.Windows.Forms.ContextMenuStrip(components);
            btnLink = new System.Windows.Forms.ToolStripMenuItem();
            txturl = new System.Windows.Forms.ToolStripTextBox();
            xtsExit = new System.Windows.Forms.ToolStripMenuItem();
            toolMain = new System.Windows.Forms.ToolStrip();
            toolHome = new System.Windows.Forms.ToolStripButton();
            toolBack = new System.Windows.Forms.ToolStripButton();
            btnStyle = new System.Windows.Forms.ToolStripButton();
            btnClose = new System.Windows.Forms.ToolStripButton();
            wbMain = new System.Windows.Forms.WebBrowser();
            csExit.SuspendLayout();
            toolMain.SuspendLayout();
            SuspendLayout();
            noteIco.ContextMenuStrip = csExit;
            noteIco.Icon = (System.Drawing.Icon)resources.GetObject("noteIco.Icon");
            noteIco.Visible = true;
            csExit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnLink, xtsExit });
            csExit.Name = "csExit";
            csExit.Size = new System.Drawing.Size(117, 48);
            btnLink.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { txturl });
            btnLink.Name = "btnLink";
            btnLink.Size = new System.Drawing.Size(116, 22);
            btnLink.Text = "跳转(&E)";
            txturl.Name = "txturl";
            txturl.Size = new System.Drawing.Size(100, 23);
            xtsExit.Name = "xtsExit";
            xtsExit.Size = new System.Drawing.Size(116, 22);
            xtsExit.Text = "退出(&X)";
            toolMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolHome, toolBack, btnStyle, btnClose });
            toolMain.Location = new System.Drawing.Point(0, 0);
            toolMain.Name = "toolMain";
            toolMain.Size = new System.Drawing.Size(325, 25);
            toolMain.TabIndex = 99;
            toolMain.Text = "ToolStrip1";
            toolHome.Image = (System.Drawing.Image)resources.GetObject("toolHome.Image");
            toolHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolHome.Name = "toolHome";
            toolHome.Size = new System.Drawing.Size(80, 22);
            toolHome.Text = "Home(&H)";
            toolBack.Image = (System.Drawing.Image)resources.GetObject("toolBack.Image");
            toolBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolBack.Name = "toolBack";
            toolBack.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            toolBack.Size = new System.Drawing.Size(80, 22);
            toolBack.Text = "Back(&B)";
            btnStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            btnStyle.Image = (System.Drawing.Image)resources.GetObject("btnStyle.Image");
            btnStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnStyle.Name = "btnStyle";
            btnStyle.Size = new System.Drawing.Size(69, 22);
            btnStyle.Text = "标题栏(&F4)";
            btnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            btnClose.Image = (System.Drawing.Image)resources.GetObject("btnClose.Image");
            btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(57, 22);
            btnClose.Text = "关闭(&F4)";
            wbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            wbMain.Location = new System.Drawing.Point(0, 25);
            wbMain.MinimumSize = new System.Drawing.Size(20, 20);
            wbMain.Name = "wbMain";
            wbMain.Size = new System.Drawing.Size(325, 159);
            wbMain.TabIndex = 1;
            wbMain.Url = new System.Uri("", System.UriKind.Relative);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(325, 184);
            Controls.Add(wbMain);
            Controls.Add(toolMain);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmNote";
            ShowInTaskbar = false;
            csExit.ResumeLayout(false);
            toolMain.ResumeLayout(false);
            toolMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.ToolStrip _toolMain;

        internal virtual System.Windows.Forms.ToolStrip toolMain
        {
            [DebuggerNonUserCode()]
            get { return _toolMain; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_toolMain != null)
                {
                    _toolMain.MouseDown -= toolMain_MouseDown;
                }

                _toolMain = value;
                if (_toolMain != null)
                {
                    _toolMain.MouseDown += toolMain_MouseDown;
                }
            }
        }
        private System.Windows.Forms.ToolStripButton _toolHome;

        internal virtual System.Windows.Forms.ToolStripButton toolHome
        {
            [DebuggerNonUserCode()]
            get { return _toolHome; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_toolHome != null)
                {
                    _toolHome.Click -= toolHome_Click;
                }

                _toolHome = value;
                if (_toolHome != null)
                {
                    _toolHome.Click += toolHome_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripButton _toolBack;

        internal virtual System.Windows.Forms.ToolStripButton toolBack
        {
            [DebuggerNonUserCode()]
            get { return _toolBack; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_toolBack != null)
                {
                    _toolBack.Click -= toolBack_Click;
                }

                _toolBack = value;
                if (_toolBack != null)
                {
                    _toolBack.Click += toolBack_Click;
                }
            }
        }
        private System.Windows.Forms.WebBrowser _wbMain;

        internal virtual System.Windows.Forms.WebBrowser wbMain
        {
            [DebuggerNonUserCode()]
            get { return _wbMain; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_wbMain != null)
                {
                    _wbMain.PreviewKeyDown -= wbMain_PreviewKeyDown;
                    _wbMain.DocumentCompleted -= wbMain_DocumentCompleted;
                    _wbMain.NewWindow -= wbMain_NewWindow;
                }

                _wbMain = value;
                if (_wbMain != null)
                {
                    _wbMain.PreviewKeyDown += wbMain_PreviewKeyDown;
                    _wbMain.DocumentCompleted += wbMain_DocumentCompleted;
                    _wbMain.NewWindow += wbMain_NewWindow;
                }
            }
        }
        private System.Windows.Forms.NotifyIcon _noteIco;

        internal virtual System.Windows.Forms.NotifyIcon noteIco
        {
            [DebuggerNonUserCode()]
            get { return _noteIco; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_noteIco != null)
                {
                    _noteIco.MouseDoubleClick -= noteIco_MouseDoubleClick;
                }

                _noteIco = value;
                if (_noteIco != null)
                {
                    _noteIco.MouseDoubleClick += noteIco_MouseDoubleClick;
                }
            }
        }
        private System.Windows.Forms.ToolStripButton _btnClose;

        internal virtual System.Windows.Forms.ToolStripButton btnClose
        {
            [DebuggerNonUserCode()]
            get { return _btnClose; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_btnClose != null)
                {
                    _btnClose.Click -= btnClose_Click;
                }

                _btnClose = value;
                if (_btnClose != null)
                {
                    _btnClose.Click += btnClose_Click;
                }
            }
        }
        private System.Windows.Forms.ContextMenuStrip _csExit;

        internal virtual System.Windows.Forms.ContextMenuStrip csExit
        {
            [DebuggerNonUserCode()]
            get { return _csExit; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _csExit = value;
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _xtsExit;

        internal virtual System.Windows.Forms.ToolStripMenuItem xtsExit
        {
            [DebuggerNonUserCode()]
            get { return _xtsExit; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_xtsExit != null)
                {
                    _xtsExit.Click -= xtsExit_Click;
                }

                _xtsExit = value;
                if (_xtsExit != null)
                {
                    _xtsExit.Click += xtsExit_Click;
                }
            }
        }
        private System.Windows.Forms.ToolStripMenuItem _btnLink;

        internal virtual System.Windows.Forms.ToolStripMenuItem btnLink
        {
            [DebuggerNonUserCode()]
            get { return _btnLink; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _btnLink = value;
            }
        }
        private System.Windows.Forms.ToolStripTextBox _txturl;

        internal virtual System.Windows.Forms.ToolStripTextBox txturl
        {
            [DebuggerNonUserCode()]
            get { return _txturl; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_txturl != null)
                {
                    _txturl.KeyDown -= txturl_KeyDown;
                }

                _txturl = value;
                if (_txturl != null)
                {
                    _txturl.KeyDown += txturl_KeyDown;
                }
            }
        }
        private System.Windows.Forms.ToolStripButton _btnStyle;

        internal virtual System.Windows.Forms.ToolStripButton btnStyle
        {
            [DebuggerNonUserCode()]
            get { return _btnStyle; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_btnStyle != null)
                {
                    _btnStyle.Click -= btnStyle_Click;
                }

                _btnStyle = value;
                if (_btnStyle != null)
                {
                    _btnStyle.Click += btnStyle_Click;
                }
            }
        }
    }
}
