namespace daltavik.client
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using daltavik.Controls;

    /// <summary>
    /// The controls that SWFConverter and Regist lay out: skinned image buttons and plain labels.
    /// </summary>
    internal static class Parts
    {
        public static ImageButton Button(string name, Rectangle bounds, EventHandler click)
        {
            ImageButton button = new ImageButton();
            button.Name = name;
            button.Bounds = bounds;
            button.Click += click;
            return button;
        }

        public static Label Label(string name, Rectangle bounds)
        {
            Label label = new Label();
            label.Name = name;
            label.Bounds = bounds;
            label.BackColor = Color.Transparent;
            return label;
        }
    }
}
