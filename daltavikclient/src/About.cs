/*
 * Shows a borderless About window with version text and two links that start Iexplore.exe. The
 * form starts fully transparent, and WndProc makes it visible one timer tick after a size message
 * that is not a minimize. Hit testing reports the client area as caption, so the window can be
 * dragged from anywhere. Right clicks on the form or its controls are packed into a
 * WindowsSendMessage.TAGWINDOWSMESSAGE and sent to the window titled SetSkinMainFrm.
 * Fun.SetRangFrm and Fun.ChangLang run both in the constructor and whenever message 0x608 arrives.
 */
namespace daltavik.client
{
    using daltavik.Controls;
    using daltavik.Utility;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class About : Form
    {
        /// <summary>
        /// When true, WM_NCHITTEST reports 8-pixel bands along the border as resize edges; while
        /// false the whole form answers HTCAPTION.
        /// </summary>
        private bool _IsResize;
        /// <summary>
        /// Owns timerOpacity, so disposing this container also disposes the timer.
        /// </summary>
        private IContainer components;
        private LinkLabel Regnow_ll;
        private ButtonControl Min_Btn;
        private Label OutPath_Lab;
        private Label Profile_Lab;
        private Label Version_Lable;
        private Label Support_Lable;
        private Label Message_Lable;
        /// <summary>
        /// Started by size messages; its single tick sets Opacity to 1, which is what finally shows
        /// the form.
        /// </summary>
        private Timer timerOpacity;
        private LinkLabel HomePage_LL;
        private Label Homepage_Label;
        private ImageButton Exit_Btn;

        public About()
        {
            this.InitializeComponent();
            // The form stays invisible until WndProc starts timerOpacity on a size message that is
            // not a minimize.
            base.Opacity = 0.0;
            // Hooks right-click reporting on direct children and their children only; controls
            // nested deeper get no c_MouseDown handler, so their clicks are not reported.
            foreach (Control control in this.Controls)
            {
                control.MouseDown += new MouseEventHandler(this.c_MouseDown);
                if (control.HasChildren)
                {
                    foreach (Control control2 in control.Controls)
                    {
                        control2.MouseDown += new MouseEventHandler(this.c_MouseDown);
                    }
                }
            }
            // Clicks on the bare form are reported with null control name and type.
            this.MouseDown += new MouseEventHandler(this.From_MouseDown);
            Fun fun = new Fun();
            fun.SetRangFrm(this);
            ElementObject o = new ElementObject();
            o.CurrLangStr = "en_us";
            o.ActiveFrm = this;
            fun.ChangLang(this, "");
            // Example: Version "2.1" and CreateTime "abc" give "Version:2.1 Build abc".
            this.Version_Lable.Text = "Version:" + ParamLists.Version + " Build " + ParamLists.CreateTime;
        }

        private void Min_Btn_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Only the right button is reported. Fun.getControlInfo fills controlName by ref from the
        /// sender and its type name, and the structure is serialized with
        /// UtilityHelper.StructToBytes and sent with id 0x76c. FindWindow matches by exact title,
        /// so this.Text and the receiver's title must stay as they are for the lookup to find them.
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                string controlType = sender.GetType().Name;
                string controlName = string.Empty;
                Fun.getControlInfo(controlType, sender, ref controlName);
                WindowsSendMessage.TAGWINDOWSMESSAGE structure = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                structure.ControlName = controlName;
                structure.ControlType = controlType;
                structure.FormName = this.Text;
                structure.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 0x76c, UtilityHelper.StructToBytes(structure));
            }
        }

        /// <summary>
        /// Sends the same message as c_MouseDown with the control fields null, marking the click as
        /// on the form itself.
        /// </summary>
        private void From_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                WindowsSendMessage.TAGWINDOWSMESSAGE structure = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                structure.ControlName = null;
                structure.ControlType = null;
                structure.FormName = this.Text;
                structure.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 0x76c, UtilityHelper.StructToBytes(structure));
            }
        }

        /// <summary>
        /// Each case that returns skips base.WndProc, so Form never handles those messages itself.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // WM_SIZE: wParam 1 is SIZE_MINIMIZED, which hides the form with zero opacity; any
                // other size change starts the one-shot timer that makes it visible.
                case 5:
                    if (m.WParam.ToInt32() != 1)
                    {
                        this.timerOpacity.Start();
                        return;
                    }
                    base.Opacity = 0.0;
                    return;

                case 0x84:
                    this.WM_NCHITTEST(ref m);
                    return;

                // WM_NCCALCSIZE and WM_NCPAINT are swallowed, so no default frame is computed or
                // drawn.
                case 0x83:
                case 0x85:
                    return;

                // Double clicks in the non-client area are swallowed, so a double click on the
                // HTCAPTION area does not maximize or restore the form.
                case 0xa3:
                    m.Result = IntPtr.Zero;
                    return;

                // WM_NCACTIVATE: activation returns without calling base or setting a result;
                // deactivation answers 1 (TRUE).
                case 0x86:
                    if (m.WParam != IntPtr.Zero)
                    {
                        return;
                    }
                    m.Result = (IntPtr)1L;
                    return;

                // Reruns the constructor's SetRangFrm and ChangLang calls whenever this message id
                // arrives.
                case 0x608:
                {
                    Fun fun = new Fun();
                    fun.SetRangFrm(this);
                    ElementObject o = new ElementObject();
                    o.CurrLangStr = "en_us";
                    o.ActiveFrm = this;
                    fun.ChangLang(this, "");
                    return;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// lParam holds screen coordinates, low word X and high word Y, which are converted to
        /// client coordinates before the tests. Example with the 412x248 size: (410, 3) passes X
        /// &gt;= 404 and Y &lt;= 8, giving HTTOPRIGHT; (200, 100) matches no band and gives
        /// HTCAPTION.
        /// </summary>
        private void WM_NCHITTEST(ref Message m)
        {
            int lParam = m.LParam.ToInt32();
            Point point = new Point(Win32.LOWORD(lParam), Win32.HIWORD(lParam));
            point = base.PointToClient(point);
            if (this._IsResize)
            {
                // Inside each side band, the Y test decides between the corner and the plain edge.
                if (point.X <= 8)
                {
                    if (point.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOPLEFT;
                    }
                    else if (point.Y > (base.Height - 8))
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOMLEFT;
                    }
                    else
                    {
                        m.Result = (IntPtr)Win32.HTLEFT;
                    }
                }
                else if (point.X >= (base.Width - 8))
                {
                    if (point.Y <= 8)
                    {
                        m.Result = (IntPtr)Win32.HTTOPRIGHT;
                    }
                    else if (point.Y >= (base.Height - 8))
                    {
                        m.Result = (IntPtr)Win32.HTBOTTOMRIGHT;
                    }
                    else
                    {
                        m.Result = (IntPtr)Win32.HTRIGHT;
                    }
                }
                else if (point.Y <= 8)
                {
                    m.Result = (IntPtr)Win32.HTTOP;
                }
                else if (point.Y >= (base.Height - 8))
                {
                    m.Result = (IntPtr)Win32.HTBOTTOM;
                }
                else
                {
                    m.Result = (IntPtr)Win32.HTCAPTION;
                }
            }
            else
            {
                m.Result = (IntPtr)Win32.HTCAPTION;
            }
        }

        /// <summary>
        /// Starts Iexplore.exe on the support page with ParamLists.LinkID appended after "#from=".
        /// </summary>
        private void Regnow_ll_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", "http://support.vendor.example/#from=" + ParamLists.LinkID);
        }

        /// <summary>
        /// Fires once, then stops, so a later size message can start it again.
        /// </summary>
        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            base.Opacity = 1.0;
            this.timerOpacity.Stop();
        }

        private void HomePage_LL_Click(object sender, EventArgs e)
        {
            // Same pattern as Regnow_ll_Click, pointing at the product page.
            Process.Start("Iexplore.exe", "http://www.vendor.example/swf-video-converter/#from=" + ParamLists.LinkID);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Laid out for a 412x248 client area. Because FormBorderStyle is None, Min_Btn, Exit_Btn
        /// and the hit testing above replace the system caption and its buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.Regnow_ll = new System.Windows.Forms.LinkLabel();
            this.OutPath_Lab = new System.Windows.Forms.Label();
            this.Profile_Lab = new System.Windows.Forms.Label();
            this.Version_Lable = new System.Windows.Forms.Label();
            this.Support_Lable = new System.Windows.Forms.Label();
            this.Message_Lable = new System.Windows.Forms.Label();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.HomePage_LL = new System.Windows.Forms.LinkLabel();
            this.Homepage_Label = new System.Windows.Forms.Label();
            this.Exit_Btn = new ImageButton();
            this.Min_Btn = new ButtonControl();
            ((ISupportInitialize)this.Exit_Btn).BeginInit();
            base.SuspendLayout();
            this.Regnow_ll.AutoSize = true;
            this.Regnow_ll.BackColor = Color.Transparent;
            this.Regnow_ll.LinkColor = Color.Blue;
            this.Regnow_ll.Location = new Point(0x5b, 0x51);
            this.Regnow_ll.Name = "Regnow_ll";
            this.Regnow_ll.Size = new Size(0xfb, 12);
            this.Regnow_ll.TabIndex = 0x70;
            this.Regnow_ll.TabStop = true;
            this.Regnow_ll.Text = "http://www.vendor.example/support-center/";
            this.Regnow_ll.Click += new EventHandler(this.Regnow_ll_Click);
            this.OutPath_Lab.AutoSize = true;
            this.OutPath_Lab.BackColor = Color.Transparent;
            this.OutPath_Lab.Location = new Point(0xe0, 0x89);
            this.OutPath_Lab.Name = "OutPath_Lab";
            this.OutPath_Lab.Size = new Size(0x29, 12);
            this.OutPath_Lab.TabIndex = 0x2a;
            this.OutPath_Lab.Text = "label1";
            this.OutPath_Lab.Visible = false;
            this.Profile_Lab.AutoSize = true;
            this.Profile_Lab.BackColor = Color.Transparent;
            this.Profile_Lab.Location = new Point(0xe0, 0xa8);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new Size(0x23, 12);
            this.Profile_Lab.TabIndex = 0x29;
            this.Profile_Lab.Text = "About";
            this.Profile_Lab.Visible = false;
            this.Version_Lable.BackColor = Color.Transparent;
            this.Version_Lable.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.Version_Lable.Location = new Point(0x19, 0x29);
            this.Version_Lable.Name = "Version_Lable";
            this.Version_Lable.Size = new Size(0x13d, 0x17);
            this.Version_Lable.TabIndex = 0x2c;
            this.Support_Lable.AutoSize = true;
            this.Support_Lable.BackColor = Color.Transparent;
            this.Support_Lable.Location = new Point(0x1a, 0x51);
            this.Support_Lable.Name = "Support_Lable";
            this.Support_Lable.Size = new Size(0x35, 12);
            this.Support_Lable.TabIndex = 0x2d;
            this.Support_Lable.Text = "Support:";
            this.Message_Lable.BackColor = Color.Transparent;
            this.Message_Lable.Location = new Point(0x5d, 0xc9);
            this.Message_Lable.Name = "Message_Lable";
            this.Message_Lable.Size = new Size(0x133, 0x26);
            this.Message_Lable.TabIndex = 0x2d;
            this.Message_Lable.Text = "Copyright©2013 Contoso All Rights Reserved \r\nDeveloped by Contoso Software Corporation.";
            this.timerOpacity.Interval = 1;
            this.timerOpacity.Tick += new EventHandler(this.timerOpacity_Tick);
            this.HomePage_LL.AutoSize = true;
            this.HomePage_LL.BackColor = Color.Transparent;
            this.HomePage_LL.LinkColor = Color.Blue;
            this.HomePage_LL.Location = new Point(0x5b, 0x6b);
            this.HomePage_LL.Name = "HomePage_LL";
            this.HomePage_LL.Size = new Size(0x119, 12);
            this.HomePage_LL.TabIndex = 0x74;
            this.HomePage_LL.TabStop = true;
            this.HomePage_LL.Text = "http://www.vendor.example/swf-video-converter/";
            this.HomePage_LL.Click += new EventHandler(this.HomePage_LL_Click);
            this.Homepage_Label.AutoSize = true;
            this.Homepage_Label.BackColor = Color.Transparent;
            this.Homepage_Label.Location = new Point(0x1a, 0x6b);
            this.Homepage_Label.Name = "Homepage_Label";
            this.Homepage_Label.Size = new Size(0x3b, 12);
            this.Homepage_Label.TabIndex = 0x2d;
            this.Homepage_Label.Text = "Homepage:";
            this.Exit_Btn.ButtonState = null;
            this.Exit_Btn.DialogResult = DialogResult.None;
            this.Exit_Btn.DisabledImage = null;
            this.Exit_Btn.DownImage = null;
            this.Exit_Btn.HoverImage = null;
            this.Exit_Btn.Location = new Point(0x164, 12);
            this.Exit_Btn.Name = "Exit_Btn";
            this.Exit_Btn.NormalImage = null;
            this.Exit_Btn.Size = new Size(0x2c, 0x15);
            this.Exit_Btn.TabIndex = 0x75;
            this.Exit_Btn.TabStop = false;
            this.Exit_Btn.UpImage = null;
            this.Exit_Btn.Click += new EventHandler(this.Exit_Btn_Click);
            this.Min_Btn.BackColor = Color.Transparent;
            this.Min_Btn.ButtonState = "Normal";
            this.Min_Btn.Caption = "";
            this.Min_Btn.LabHint = false;
            this.Min_Btn.Location = new Point(330, 12);
            this.Min_Btn.MouDisabled = null;
            this.Min_Btn.MouDisabledChange = null;
            this.Min_Btn.MouMouseDown = null;
            this.Min_Btn.MouMouseDownChange = null;
            this.Min_Btn.MouMouseOn = null;
            this.Min_Btn.MouMouseOnChange = null;
            this.Min_Btn.MouNormal = null;
            this.Min_Btn.MouNormalChange = null;
            this.Min_Btn.Name = "Min_Btn";
            this.Min_Btn.Size = new Size(0x1f, 0x19);
            this.Min_Btn.TabIndex = 0x27;
            this.Min_Btn.Click += new EventHandler(this.Min_Btn_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(0x19c, 0xf8);
            base.Controls.Add(this.Exit_Btn);
            base.Controls.Add(this.Message_Lable);
            base.Controls.Add(this.Homepage_Label);
            base.Controls.Add(this.Support_Lable);
            base.Controls.Add(this.Version_Lable);
            base.Controls.Add(this.OutPath_Lab);
            base.Controls.Add(this.Profile_Lab);
            base.Controls.Add(this.Min_Btn);
            base.Controls.Add(this.HomePage_LL);
            base.Controls.Add(this.Regnow_ll);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "About";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
            ((ISupportInitialize)this.Exit_Btn).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
