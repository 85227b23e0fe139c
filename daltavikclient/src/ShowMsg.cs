/*
 * Provides a borderless, draggable message box with custom image buttons, a hint picture and an
 * optional check box. The static Show builds a fresh form, sets the button flags, picture and
 * text, and runs it modally. It returns the DialogResult set by the clicked button. The form
 * starts fully transparent and fades in whenever a restore size message arrives. The check box
 * state is kept in a static field, so each dialog opens with the value the previous one was closed
 * with.
 */
using System;
using System.Windows.Forms;
using daltavik.Utility;
using System.Drawing;

namespace daltavik.client
{
    public partial class ShowMsg : Form
    {

        #region DllImport
        /// <summary>
        /// These are the Windows size message and its restored wParam value, both matched in
        /// DefWndProc.
        /// </summary>
        const int WM_SIZE = 0x0005;
        const int SIZE_RESTORED = 0;
        #endregion
        public ShowMsg()
        {
            InitializeComponent();
            MainImage.BackColor = Color.Transparent;
            // The form starts invisible; the fade-in timer raises its opacity after a restore size
            // message.
            Opacity = 0;
            // Each button's Visible is bound one way to a Show flag on this form, and Never keeps
            // the control from writing back to the flag. Show sets the flags before ShowDialog, so
            // they are already in place when the form is first displayed.
            this.CancelBtn.DataBindings.Add("Visible", this, "ShowCanel"
                , false, DataSourceUpdateMode.Never);
            this.NoBtn.DataBindings.Add("Visible", this, "ShowNO"
               , false, DataSourceUpdateMode.Never);
            this.OkBtn.DataBindings.Add("Visible", this, "ShowOK"
               , false, DataSourceUpdateMode.Never);
            this.YesBtn.DataBindings.Add("Visible", this, "ShowYes"
               , false, DataSourceUpdateMode.Never);
            this.ckb_messageNextShow.DataBindings.Add("Visible", this, "ShowCheckBox"
               , false, DataSourceUpdateMode.Never);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowMessage));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));

        }
        private void MessageForm_Load(object sender, EventArgs e)
        {
            Fun fun = new Fun();
            fun.SetRangFrm(this);
            ElementObject eo = new ElementObject();
            eo.CurrLangStr = "en_us";
            eo.ActiveFrm = this;
            fun.ChangLang(this, "");
            // Reparenting the buttons, check box, hint pictures and labels onto MainImage lets
            // their transparent backgrounds show MainImage instead of the form background. Their
            // Location values are then measured from MainImage.
            this.OkBtn.Parent = this.MainImage;
            this.CancelBtn.Parent = this.MainImage;
            this.NoBtn.Parent = this.MainImage;
            this.YesBtn.Parent = this.MainImage;
            this.ckb_messageNextShow.Parent = this.MainImage;
            HintImageA.BackColor = Color.Transparent;
            HintImageB.BackColor = Color.Transparent;
            HintImageC.BackColor = Color.Transparent;
            HintImageA.Parent = MainImage;
            HintImageB.Parent = MainImage;
            HintImageC.Parent = MainImage;
            textBoxTitle.Parent = MainImage;
            flpMessage.Parent = MainImage;
            textBoxMessage.BringToFront();
            // SendToBack keeps MainImage behind the form's other controls.
            MainImage.SendToBack();
        }
        #region 属性
        /// <summary>
        /// This write-only property maps a standard button set to the four Show flags. For example,
        /// YesNoCancel shows Yes, No and Cancel and hides OK.
        /// </summary>
        private System.Windows.Forms.MessageBoxButtons messageboxbuttons
        {
            set
            {
                // Other values change no flag: the dialog has no Abort, Retry or Ignore button.
                switch (value)
                {
                    case MessageBoxButtons.OK: ShowOK = true; ShowCanel = false; ShowNO = false; ShowYes = false; break;
                    case MessageBoxButtons.OKCancel: ShowOK = true; ShowCanel = true; ShowNO = false; ShowYes = false; break;
                    case MessageBoxButtons.YesNo: ShowYes = true; ShowNO = true; ShowOK = false; ShowCanel = false; break;
                    case MessageBoxButtons.AbortRetryIgnore: break;
                    case MessageBoxButtons.YesNoCancel: ShowYes = true; ShowNO = true; ShowOK = false; ShowCanel = true; break;
                }
            }
        }

        /// <summary>
        /// This write-only property shows exactly one of the three hint pictures for a known
        /// PicType and hides the other two.
        /// </summary>
        private PicType pictype
        {
            set
            {
                switch (value)
                {
                    case PicType.error: HintImageA.Visible = true; HintImageB.Visible = false; HintImageC.Visible = false; break;
                    case PicType.right: HintImageA.Visible = false; HintImageB.Visible = true; HintImageC.Visible = false; break;
                    case PicType.question: HintImageA.Visible = false; HintImageB.Visible = false; HintImageC.Visible = true; break;
                }
            }
        }
        public enum PicType { error, right, question }
        #region 新增属性
        /// <summary>
        /// Because it is static, the value is shared by every ShowMsg and survives between calls to
        /// Show.
        /// </summary>
        private static bool _isChecked;
        /// <summary>
        /// 保存CheckBox的值
        /// </summary>
        public static bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; }
        }
        private bool _showCheckBox;
        /// <summary>
        /// 获取或设置是否显示CheckBox
        /// </summary>
        public bool ShowCheckBox
        {
            get { return _showCheckBox; }
            set { _showCheckBox = value; }
        }
        private bool _showYes;
        /// <summary>
        /// 获取或设置是否显示Yes按钮
        /// </summary>
        public bool ShowYes
        {
            get { return _showYes; }
            set { _showYes = value; }
        }
        private bool _showCanel;
        /// <summary>
        /// 获取或设置是否显示Cancel按钮
        /// </summary>
        public bool ShowCanel
        {
            get { return _showCanel; }
            set { _showCanel = value; }
        }
        private bool _showOK;
        /// <summary>
        /// 获取或设置是否显示OK按钮
        /// </summary>
        public bool ShowOK
        {
            get { return _showOK; }
            set { _showOK = value; }
        }
        private bool _showNO;
        /// <summary>
        /// 获取或设置是否显示No按钮
        /// </summary>
        public bool ShowNO
        {
            get { return _showNO; }
            set { _showNO = value; }
        }
        #endregion
        #endregion
        #region 事件
        /// <summary>
        /// Each button click sets the matching DialogResult before closing, and that result is what
        /// Show returns.
        /// </summary>
        private void YesBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void NoBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        private void OkBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// MovePos is the cursor offset inside MainImage where the drag began.
        /// </summary>
        private Point MovePos = new Point(0, 0);
        private bool InitFrist = true;
        private bool IsMoveMouseDown = false;
        private void MainImage_MouseDown(object sender, MouseEventArgs e)
        {
            // Any left press with a Y of 0 or more starts a drag.
            if (e.Button == MouseButtons.Left && e.Y > -1)
            {
                IsMoveMouseDown = true;
                MovePos.X = e.X;
                MovePos.Y = e.Y;
            }
        }

        private void MainImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMoveMouseDown)
            {
                // Moving the form by the difference from the starting offset keeps the cursor over
                // the same point of MainImage. Example: pressed at (10, 10) and moved to (15, 12),
                // the form shifts 5 right and 2 down, and the cursor is back at (10, 10) inside
                // MainImage.
                this.Left += (e.X - MovePos.X);
                this.Top += (e.Y - MovePos.Y);
            }
        }

        private void MainImage_MouseUp(object sender, MouseEventArgs e)
        {
            IsMoveMouseDown = false;
        }
        #endregion
        #region 方法
        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="MessageTitle">对话框的标题</param>
        /// <param name="MessageBody">对话框的内容</param>
        /// <param name="pictype">对话框的类型</param>
        /// <param name="messageboxbutton">对话框按钮组合</param>
        /// <param name="isShowCheckBox">是否显示CheckBox</param>
        /// <returns></returns>
        static ShowMsg showmsgfrm;
        /// <summary>
        /// Show builds a new form for every call and disposes it before returning, so nothing
        /// carries over between dialogs except IsChecked. ShowDialog blocks until a button closes
        /// the form. The check box value is copied back to IsChecked and the result is read before
        /// Dispose. Because isShowCheckBox defaults to false, the check box is hidden unless a
        /// caller asks for it.
        /// </summary>
        public static System.Windows.Forms.DialogResult Show(string MessageTitle, string MessageBody, PicType pictype, MessageBoxButtons messageboxbutton, bool isShowCheckBox = false)
        {
            showmsgfrm = new ShowMsg();
            showmsgfrm.ShowCheckBox = isShowCheckBox;
            showmsgfrm.textBoxTitle.Text = MessageTitle;
            showmsgfrm.textBoxMessage.Text = MessageBody;
            showmsgfrm.messageboxbuttons = messageboxbutton;
            showmsgfrm.pictype = pictype;
            // This seeds the check box with the value the last dialog closed with.
            showmsgfrm.ckb_messageNextShow.Checked = IsChecked;
            showmsgfrm.ShowDialog();
            IsChecked = showmsgfrm.ckb_messageNextShow.Checked;
            System.Windows.Forms.DialogResult result = showmsgfrm.DialogResult;
            showmsgfrm.Dispose();
            return result;
        }
        private void StartTimer_Tick(object sender, EventArgs e)
        {
            // Each tick adds 0.5, so opacity goes 0, 0.5, 1, and the timer turns itself off on the
            // second tick.
            Opacity = Opacity + 0.5;
            if (Opacity == 1)
            {
                (sender as Timer).Enabled = false;
                if (InitFrist)
                {
                    InitFrist = false;
                }
            }
        }
        /// <summary>
        /// Every size message is consumed here and never reaches the base default handling; all
        /// other messages pass through unchanged. A restore restarts the fade from fully
        /// transparent.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case WM_SIZE:
                    {
                        if (m.WParam.ToInt32() == SIZE_RESTORED)
                        {
                            this.Opacity = 0;
                            this.StartTimer.Enabled = true;
                        }
                    }
                    return;
                default: base.DefWndProc(ref m); break;
            }
        }
        #endregion
    }
}
