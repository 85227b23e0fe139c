/*
 * Shows Flash file properties (version, total frames, frame rate, size) on a borderless form kept
 * out of the taskbar. Its value labels, timer, panel and split button are public, so other code
 * fills and drives them. The constructor runs the same Fun language setup as other forms, moves
 * every label onto MainImg, and clips the window to a polygon whose right corners are stepped.
 * BackColor equals TransparencyKey, so any area showing the plain form background is see-through.
 * The region is built once from the size at construction and is not rebuilt on resize.
 */
using daltavik.Controls;
using daltavik.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace daltavik.client
{
    public class FlashMsg : Form
    {
        private IContainer components;
        private PictureBox MainImg;
        private Label FrameRate_Lable;
        private Label TotalLength_Lable;
        private Label Size_Lable;
        private Label FlashProPerties_Label;
        private Label Version_Lable;
        public Timer Split_timer;
        public Panel PanelMsg;
        /// <summary>
        /// Value labels start with no text; other code sets it.
        /// </summary>
        public Label FrameRateValue_Lable;
        public Label TotalLengthValue_Lable;
        public Label SizeValue_Lable;
        public Label VersionValue_Lable;
        public ImageButton Split_Btn;
        private Panel panel1;

        public FlashMsg()
        {
            this.InitializeComponent();
            Fun fun = new Fun();
            fun.SetRangFrm(this);
            ElementObject o = new ElementObject();
            o.CurrLangStr = "en_us";
            o.ActiveFrm = this;
            fun.ChangLang(this, "");
            // Reparenting keeps each Location value but measures it from MainImg's top-left
            // instead of PanelMsg's, and transparent label backgrounds now paint from MainImg.
            this.FlashProPerties_Label.Parent = this.MainImg;
            this.Version_Lable.Parent = this.MainImg;
            this.VersionValue_Lable.Parent = this.MainImg;
            this.TotalLength_Lable.Parent = this.MainImg;
            this.TotalLengthValue_Lable.Parent = this.MainImg;
            this.FrameRate_Lable.Parent = this.MainImg;
            this.FrameRateValue_Lable.Parent = this.MainImg;
            this.FlashProPerties_Label.Parent = this.MainImg;
            this.Size_Lable.Parent = this.MainImg;
            this.SizeValue_Lable.Parent = this.MainImg;
            // Traced clockwise from the top-left: straight top edge to Width-6, a staircase of
            // 1-pixel steps down to (Width, 6), a straight right side to Height-6, a mirrored
            // staircase to (Width-6, Height), then back along the bottom and up the left side. The
            // repeated corner points coincide and add no vertices.
            List<Point> list = new List<Point>();
            // Read after InitializeComponent, so these are the designer size; a borderless 301x253
            // client gives a right side at x 301 from y 6 to 247.
            int width = base.Width;
            int height = base.Height;
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(0, 0));
            list.Add(new Point(width - 6, 0));
            list.Add(new Point(width - 6, 1));
            list.Add(new Point(width - 5, 1));
            list.Add(new Point(width - 4, 1));
            list.Add(new Point(width - 4, 2));
            list.Add(new Point(width - 3, 2));
            list.Add(new Point(width - 3, 3));
            list.Add(new Point(width - 2, 3));
            list.Add(new Point(width - 2, 4));
            list.Add(new Point(width - 1, 4));
            list.Add(new Point(width - 1, 5));
            list.Add(new Point(width - 1, 6));
            list.Add(new Point(width, 6));
            list.Add(new Point(width, height - 6));
            list.Add(new Point(width - 1, height - 6));
            list.Add(new Point(width - 1, height - 5));
            list.Add(new Point(width - 1, height - 4));
            list.Add(new Point(width - 2, height - 4));
            list.Add(new Point(width - 2, height - 3));
            list.Add(new Point(width - 3, height - 3));
            list.Add(new Point(width - 3, height - 2));
            list.Add(new Point(width - 4, height - 2));
            list.Add(new Point(width - 4, height - 1));
            list.Add(new Point(width - 5, height - 1));
            list.Add(new Point(width - 6, height - 1));
            list.Add(new Point(width - 6, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            list.Add(new Point(0, height));
            Point[] points = list.ToArray();
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(points);
            // Pixels outside the polygon are not part of the window for either drawing or mouse
            // input.
            base.Region = new Region(path);
        }

        private void FlashMsg_Load(object sender, EventArgs e)
        {
        }

        private void Split_timer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposing components also disposes Split_timer, which was created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// PanelMsg is 289 pixels wide; Split_Btn is a 10-pixel strip at x 291 that covers the full
        /// 253-pixel height beside it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FlashMsg));
            this.MainImg = new System.Windows.Forms.PictureBox();
            this.PanelMsg = new System.Windows.Forms.Panel();
            this.FrameRateValue_Lable = new System.Windows.Forms.Label();
            this.FrameRate_Lable = new System.Windows.Forms.Label();
            this.TotalLengthValue_Lable = new System.Windows.Forms.Label();
            this.SizeValue_Lable = new System.Windows.Forms.Label();
            this.TotalLength_Lable = new System.Windows.Forms.Label();
            this.Size_Lable = new System.Windows.Forms.Label();
            this.VersionValue_Lable = new System.Windows.Forms.Label();
            this.FlashProPerties_Label = new System.Windows.Forms.Label();
            this.Version_Lable = new System.Windows.Forms.Label();
            this.Split_timer = new System.Windows.Forms.Timer(this.components);
            this.Split_Btn = new daltavik.Controls.ImageButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((ISupportInitialize)this.MainImg).BeginInit();
            this.PanelMsg.SuspendLayout();
            ((ISupportInitialize)this.Split_Btn).BeginInit();
            base.SuspendLayout();
            this.MainImg.BackColor = System.Drawing.Color.Transparent;
            this.MainImg.Location = new System.Drawing.Point(0x23, 130);
            this.MainImg.Name = "MainImg";
            this.MainImg.Size = new System.Drawing.Size(100, 50);
            this.MainImg.TabIndex = 0x27;
            this.MainImg.TabStop = false;
            this.PanelMsg.Controls.Add(this.FrameRateValue_Lable);
            this.PanelMsg.Controls.Add(this.FrameRate_Lable);
            this.PanelMsg.Controls.Add(this.TotalLengthValue_Lable);
            this.PanelMsg.Controls.Add(this.SizeValue_Lable);
            this.PanelMsg.Controls.Add(this.TotalLength_Lable);
            this.PanelMsg.Controls.Add(this.Size_Lable);
            this.PanelMsg.Controls.Add(this.VersionValue_Lable);
            this.PanelMsg.Controls.Add(this.FlashProPerties_Label);
            this.PanelMsg.Controls.Add(this.Version_Lable);
            this.PanelMsg.Location = new System.Drawing.Point(0, 0);
            this.PanelMsg.Name = "PanelMsg";
            this.PanelMsg.Size = new System.Drawing.Size(0x121, 0xfd);
            this.PanelMsg.TabIndex = 40;
            this.FrameRateValue_Lable.BackColor = System.Drawing.Color.Transparent;
            this.FrameRateValue_Lable.Location = new System.Drawing.Point(0x7f, 0xa1);
            this.FrameRateValue_Lable.Name = "FrameRateValue_Lable";
            this.FrameRateValue_Lable.Size = new System.Drawing.Size(0x4d, 12);
            this.FrameRateValue_Lable.TabIndex = 0x27;
            this.FrameRate_Lable.BackColor = System.Drawing.Color.Transparent;
            this.FrameRate_Lable.Location = new System.Drawing.Point(0x30, 0xa1);
            this.FrameRate_Lable.Name = "FrameRate_Lable";
            this.FrameRate_Lable.Size = new System.Drawing.Size(0x4d, 12);
            this.FrameRate_Lable.TabIndex = 40;
            this.FrameRate_Lable.Text = "Frame Rate:";
            this.TotalLengthValue_Lable.BackColor = System.Drawing.Color.Transparent;
            this.TotalLengthValue_Lable.Location = new System.Drawing.Point(0x7f, 0x73);
            this.TotalLengthValue_Lable.Name = "TotalLengthValue_Lable";
            this.TotalLengthValue_Lable.Size = new System.Drawing.Size(0x59, 12);
            this.TotalLengthValue_Lable.TabIndex = 0x2a;
            this.SizeValue_Lable.BackColor = System.Drawing.Color.Transparent;
            this.SizeValue_Lable.Location = new System.Drawing.Point(0x7f, 0xd3);
            this.SizeValue_Lable.Name = "SizeValue_Lable";
            this.SizeValue_Lable.Size = new System.Drawing.Size(0x4d, 15);
            this.SizeValue_Lable.TabIndex = 0x2b;
            this.TotalLength_Lable.BackColor = System.Drawing.Color.Transparent;
            this.TotalLength_Lable.Location = new System.Drawing.Point(40, 0x73);
            this.TotalLength_Lable.Name = "TotalLength_Lable";
            this.TotalLength_Lable.Size = new System.Drawing.Size(0x59, 12);
            this.TotalLength_Lable.TabIndex = 0x29;
            this.TotalLength_Lable.Text = "Total Frames:";
            this.Size_Lable.Location = new System.Drawing.Point(0x30, 0xd3);
            this.Size_Lable.Name = "Size_Lable";
            this.Size_Lable.Size = new System.Drawing.Size(0x4d, 12);
            this.Size_Lable.TabIndex = 0x2c;
            this.Size_Lable.Text = "Flash Size:";
            this.VersionValue_Lable.BackColor = System.Drawing.Color.Transparent;
            this.VersionValue_Lable.Location = new System.Drawing.Point(0x7f, 0x3d);
            this.VersionValue_Lable.Name = "VersionValue_Lable";
            this.VersionValue_Lable.Size = new System.Drawing.Size(0x5d, 0x11);
            this.VersionValue_Lable.TabIndex = 0x24;
            this.FlashProPerties_Label.BackColor = System.Drawing.Color.Transparent;
            this.FlashProPerties_Label.Location = new System.Drawing.Point(0x44, 0x1b);
            this.FlashProPerties_Label.Name = "FlashProPerties_Label";
            this.FlashProPerties_Label.Size = new System.Drawing.Size(0x6a, 0x11);
            this.FlashProPerties_Label.TabIndex = 0x25;
            this.FlashProPerties_Label.Text = "Flash Properties";
            this.Version_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Version_Lable.Location = new System.Drawing.Point(0x1b, 0x3d);
            this.Version_Lable.Name = "Version_Lable";
            this.Version_Lable.Size = new System.Drawing.Size(0x62, 0x11);
            this.Version_Lable.TabIndex = 0x26;
            this.Version_Lable.Text = "Flash Version:";
            this.Split_timer.Interval = 1;
            this.Split_timer.Tick += new System.EventHandler(this.Split_timer_Tick);
            this.Split_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Split_Btn.ButtonState = "Normal";
            this.Split_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Split_Btn.DisabledImage = null;
            this.Split_Btn.DownImage = null;
            this.Split_Btn.HoverImage = null;
            this.Split_Btn.Location = new System.Drawing.Point(0x123, 0);
            this.Split_Btn.Name = "Split_Btn";
            this.Split_Btn.NormalImage = null;
            this.Split_Btn.Size = new System.Drawing.Size(10, 0xfd);
            this.Split_Btn.TabIndex = 0x29;
            this.Split_Btn.TabStop = false;
            this.Split_Btn.UpImage = null;
            this.panel1.Location = new System.Drawing.Point(0x55, 230);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x77, 0x17);
            this.panel1.TabIndex = 0x2d;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0xc0, 0xc0, 0xff);
            base.ClientSize = new System.Drawing.Size(0x12d, 0xfd);
            base.Controls.Add(this.Split_Btn);
            base.Controls.Add(this.PanelMsg);
            base.Controls.Add(this.MainImg);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Icon = (System.Drawing.Icon) manager.GetObject("$this.Icon");
            base.Name = "FlashMsg";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "FlashMsg";
            this.TransparencyKey = System.Drawing.Color.FromArgb(0xc0, 0xc0, 0xff);
            base.Load += new System.EventHandler(this.FlashMsg_Load);
            ((ISupportInitialize)this.MainImg).EndInit();
            this.PanelMsg.ResumeLayout(false);
            ((ISupportInitialize)this.Split_Btn).EndInit();
            base.ResumeLayout(false);
        }
    }
}
