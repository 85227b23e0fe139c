using System.Windows.Forms;

namespace daltavik.client
{
    /// <summary>
    /// The message dialog that MessageDialog opens: a ShowMsg set up from MessageTitle,
    /// MessageBody and MessageButton.
    /// </summary>
    public class ShowMessage : ShowMsg
    {
    }

    /// <summary>
    /// MessageDialog's button styles (ints: MessageDialog takes int).
    /// </summary>
    public static class BtnStyle
    {
        public const int OK = 1;
        public const int YesNo = 2;
    }

    public static class MsgBoxStyle
    {
        public const int Information = 4;
    }

    public partial class ShowMsg
    {
        public string MessageTitle
        {
            get { return textBoxTitle.Text; }
            set { textBoxTitle.Text = value; }
        }

        public string MessageBody
        {
            get { return textBoxMessage.Text; }
            set { textBoxMessage.Text = value; }
        }

        private int messageButton;

        /// <summary>
        /// 2 asks Yes/No with the question picture; 4 (Information) is OK with the right picture;
        /// any other style (1, OK) is OK with the error picture.
        /// </summary>
        public int MessageButton
        {
            get { return messageButton; }
            set
            {
                messageButton = value;
                messageboxbuttons = value == BtnStyle.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
                pictype = value == BtnStyle.YesNo ? PicType.question : (value == MsgBoxStyle.Information ? PicType.right : PicType.error);
            }
        }

        /// <summary>
        /// The button bindings read the Show* properties here, once they are set: under Mono a
        /// binding reads its value when it is added, not when the dialog is shown. A dialog
        /// without an owner is centred on the screen, as Windows centres it on the active window.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            foreach (Control c in new Control[] { OkBtn, CancelBtn, YesBtn, NoBtn, ckb_messageNextShow })
            {
                foreach (Binding b in c.DataBindings)
                {
                    b.ReadValue();
                }
            }
            if (Owner == null)
            {
                CenterToScreen();
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// True once the dialog was closed with Yes or OK.
        /// </summary>
        public bool isYES
        {
            get { return DialogResult == DialogResult.Yes || DialogResult == DialogResult.OK; }
        }

        /// <summary>
        /// The name of the button that closed the dialog ("Yes", "No", "OK", "Cancel").
        /// </summary>
        public string MsgResult
        {
            get { return DialogResult.ToString(); }
        }
    }
}
