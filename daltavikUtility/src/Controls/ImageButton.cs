using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// 图片按钮：按鼠标状态显示 Normal/Hover/Down/Up/Disabled 图片，标题（Text）画在图片上。
    /// </summary>
    public class ImageButton : PictureBox
    {
        private readonly ButtonLook look;

        public ImageButton()
        {
            look = new ButtonLook(this);
            BackColor = Color.Transparent;
        }

        public string ButtonState { get; set; }
        public Image NormalImage { get; set; }
        public Image HoverImage { get; set; }
        public Image DownImage { get; set; }
        public Image UpImage { get; set; }
        public Image DisabledImage { get; set; }

        /// <summary>
        /// 不为 None 时，单击把它交给所在窗体。
        /// </summary>
        public DialogResult DialogResult { get; set; }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Form form = FindForm();
            if (DialogResult != DialogResult.None && form != null)
            {
                form.DialogResult = DialogResult;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            look.Paint(pe.Graphics, look.Pick(NormalImage, HoverImage, DownImage, UpImage, DisabledImage), Text);
            base.OnPaint(pe);
        }
    }
}
