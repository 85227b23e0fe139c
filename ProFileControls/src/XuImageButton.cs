using System.Drawing;
using System.Windows.Forms;

namespace WebcamMax
{
    /// <summary>
    /// 图片按钮：按状态显示 Mou* 图片（给出 *B 图片时用 *B），标题为 Caption，SetTip 为提示文字。
    /// </summary>
    public class XuImageButton : UserControl
    {
        private readonly daltavik.Controls.ButtonLook look;
        private readonly ToolTip tip = new ToolTip();
        private string caption;
        private string setTip;

        public XuImageButton()
        {
            look = new daltavik.Controls.ButtonLook(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Invalidate(); }
        }

        public string SetTip
        {
            get { return setTip; }
            set { setTip = value; tip.SetToolTip(this, value); }
        }

        public bool LabHint { get; set; }
        public Bitmap MouNormal { get; set; }
        public Bitmap MouMouseOn { get; set; }
        public Bitmap MouMouseDown { get; set; }
        public Bitmap MouDisabled { get; set; }
        public Bitmap MouNormalB { get; set; }
        public Bitmap MouMouseOnB { get; set; }
        public Bitmap MouMouseDownB { get; set; }
        public Bitmap MouDisabledB { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            look.Paint(e.Graphics, look.Pick(MouNormalB ?? MouNormal, MouMouseOnB ?? MouMouseOn,
                MouMouseDownB ?? MouMouseDown, MouMouseOnB ?? MouMouseOn, MouDisabledB ?? MouDisabled), Caption);
        }
    }
}
