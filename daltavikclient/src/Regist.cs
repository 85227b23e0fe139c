/*
 * The registration window. Register trims the name and code and checks them with the native
 * checkRegCode against the company and product values in ParamLists. On success it saves both
 * under ParamLists.KeyPath in HKEY_CURRENT_USER and sets IsRegist to 0. After a successful
 * registration the window continues as Try does, which depends on isLoad.
 */
namespace daltavik.client
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using daltavik.Controls;
    using daltavik.Utility;
    using daltavik.Utility.RegistInfo;

    /// <summary>
    /// The registration window. Program starts it when the licence check refuses; Option opens it
    /// (isLoad true) before a conversion while the program is unregistered.
    /// </summary>
    public class Regist : Form
    {
        /// <summary>
        /// True when Option opened this window: Try only closes it, so the conversion goes on.
        /// </summary>
        public bool isLoad;
        private Label Title_Label;
        private Label Message_Label;
        private Label UserName_Label;
        private Label Code_Label;
        private TextBox txtUserName;
        private TextBox txtCode;
        private ImageButton Regist_Btn;
        private ImageButton Try_Btn;
        private ImageButton Exit_Btn;

        public Regist()
        {
            this.InitializeComponent();
            Fun fun = new Fun();
            fun.SetRangFrm(this);
            ElementObject o = new ElementObject();
            o.CurrLangStr = "en_us";
            o.ActiveFrm = this;
            fun.ChangLang(this, "");
        }

        /// <summary>
        /// Checks the name and code as Program does at start-up; on success stores them and sets
        /// IsRegist 0. Returns the message shown, or null on success.
        /// </summary>
        public string Register(string userName, string code)
        {
            // Trimming rejects a name or code made only of spaces, and the trimmed text is what
            // gets checked and stored.
            if (string.IsNullOrEmpty(userName.Trim()) || string.IsNullOrEmpty(code.Trim()))
            {
                return "Please enter your user name and registration code.";
            }
            RegistrationInfo info = new RegistrationInfo();
            info.companyName = ParamLists.RegistCompanyMD5;
            info.productName = ParamLists.RegistProductNameMD5;
            info.userName = userName.Trim();
            info.md5LicenseCode = code.Trim();
            // The check comes before any registry write, so a refused code leaves the stored name
            // and licence as they were.
            int errNo = NativeMethods.checkRegCode(ref info);
            if (errNo != 0)
            {
                return NativeMethods.getErrorInfo(errNo, string.Empty);
            }
            RegistryKeys keys = new RegistryKeys("CURRENT_USER");
            // Name and licence are stored as two separate values under the same key.
            keys.CreateRegKey(ParamLists.KeyPath);
            keys.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, info.userName);
            keys.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, info.md5LicenseCode);
            ParamLists.IsRegist = 0;
            return null;
        }

        private void Regist_Btn_Click(object sender, EventArgs e)
        {
            string msg = this.Register(this.txtUserName.Text, this.txtCode.Text);
            if (msg != null)
            {
                MessageDialog.Show("Information", msg, 1);
                return;
            }
            MessageDialog.Show("Information", "Thank you for registering.", MsgBoxStyle.Information);
            // After success the window continues exactly as Try does: opened by Option it closes,
            // and as the start window it opens the main one.
            this.Try_Btn_Click(sender, e);
        }

        /// <summary>
        /// As the start window, opens the main window and closes when it closes; opened by
        /// Option, only closes.
        /// </summary>
        private void Try_Btn_Click(object sender, EventArgs e)
        {
            if (this.isLoad)
            {
                base.Close();
                return;
            }
            SWFConverter main = new SWFConverter();
            // Hide rather than Close keeps this window alive while the main window is open; the
            // FormClosed handler closes it once the main window closes.
            main.FormClosed += delegate { base.Close(); };
            base.Hide();
            main.Show();
        }

        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            base.Close();
        }



        /// <summary>
        /// Builds the borderless, screen-centred layout in code; Try_Btn_Click is also the path
        /// Regist_Btn takes after a successful registration.
        /// </summary>
        private void InitializeComponent()
        {
            this.Title_Label = Parts.Label("Title_Label", new Rectangle(12, 12, 300, 18));
            this.Message_Label = Parts.Label("Message_Label", new Rectangle(24, 44, 370, 34));
            this.UserName_Label = Parts.Label("UserName_Label", new Rectangle(24, 92, 110, 18));
            this.Code_Label = Parts.Label("Code_Label", new Rectangle(24, 124, 110, 18));
            this.txtUserName = new TextBox();
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Bounds = new Rectangle(140, 89, 250, 21);
            this.txtCode = new TextBox();
            this.txtCode.Name = "txtCode";
            this.txtCode.Bounds = new Rectangle(140, 121, 250, 21);
            this.Regist_Btn = Parts.Button("Regist_Btn", new Rectangle(200, 164, 90, 30), this.Regist_Btn_Click);
            this.Try_Btn = Parts.Button("Try_Btn", new Rectangle(300, 164, 90, 30), this.Try_Btn_Click);
            this.Exit_Btn = Parts.Button("Exit_Btn", new Rectangle(374, 8, 36, 22), this.Exit_Btn_Click);
            base.Controls.AddRange(new Control[] { this.Title_Label, this.Message_Label, this.UserName_Label, this.Code_Label,
                this.txtUserName, this.txtCode, this.Regist_Btn, this.Try_Btn, this.Exit_Btn });
            base.ClientSize = new Size(420, 210);
            base.FormBorderStyle = FormBorderStyle.None;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Name = "Regist";
            this.Text = "Register";
        }
    }
}
