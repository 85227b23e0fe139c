using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// 双态按钮：ButtonState 为 "Change" 时用 Mou*Change 图片，否则用 Mou* 图片；标题为 Caption。
    /// </summary>
    public class ButtonControl : UserControl
    {
        private readonly ButtonLook look;
        private string caption;
        private string buttonState;

        public ButtonControl()
        {
            look = new ButtonLook(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string ButtonState
        {
            get { return buttonState; }
            set { buttonState = value; Invalidate(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Invalidate(); }
        }

        public bool LabHint { get; set; }
        public Bitmap MouNormal { get; set; }
        public Bitmap MouMouseOn { get; set; }
        public Bitmap MouMouseDown { get; set; }
        public Bitmap MouDisabled { get; set; }
        public Bitmap MouNormalChange { get; set; }
        public Bitmap MouMouseOnChange { get; set; }
        public Bitmap MouMouseDownChange { get; set; }
        public Bitmap MouDisabledChange { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = ButtonState == "Change"
                ? look.Pick(MouNormalChange, MouMouseOnChange, MouMouseDownChange, MouMouseOnChange, MouDisabledChange)
                : look.Pick(MouNormal, MouMouseOn, MouMouseDown, MouMouseOn, MouDisabled);
            look.Paint(e.Graphics, image, Caption);
        }
    }
}
