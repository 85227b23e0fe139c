using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public enum LookState { Normal, Hover, Down, Up }

    /// <summary>
    /// 跟踪控件的鼠标状态（经过、按下、抬起），并画出状态图片与标题。图片为 null 时只画标题。
    /// </summary>
    public class ButtonLook
    {
        private readonly Control owner;

        public ButtonLook(Control owner)
        {
            this.owner = owner;
            owner.MouseEnter += delegate { Set(LookState.Hover); };
            owner.MouseLeave += delegate { Set(LookState.Normal); };
            owner.MouseDown += delegate(object s, MouseEventArgs e) { if (e.Button == MouseButtons.Left) Set(LookState.Down); };
            owner.MouseUp += delegate(object s, MouseEventArgs e) { if (e.Button == MouseButtons.Left) Set(LookState.Up); };
            owner.EnabledChanged += delegate { Set(LookState.Normal); };
        }

        public LookState State { get; private set; }

        private void Set(LookState state)
        {
            State = state;
            owner.Invalidate();
        }

        /// <summary>
        /// 按状态选图：禁用、按下、经过、抬起，其余为常态。
        /// </summary>
        public Image Pick(Image normal, Image hover, Image down, Image up, Image disabled)
        {
            if (!owner.Enabled)
            {
                return disabled;
            }
            switch (State)
            {
                case LookState.Down: return down;
                case LookState.Hover: return hover;
                case LookState.Up: return up;
                default: return normal;
            }
        }

        public void Paint(Graphics g, Image image, string caption)
        {
            if (image != null)
            {
                g.DrawImage(image, owner.ClientRectangle);
            }
            if (!string.IsNullOrEmpty(caption))
            {
                TextRenderer.DrawText(g, caption, owner.Font, owner.ClientRectangle,
                    owner.Enabled ? owner.ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
        }
    }
}
