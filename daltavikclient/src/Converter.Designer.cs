namespace daltavik.client
{
	partial class Converter
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Converter));
			this.Duration_Lable = new System.Windows.Forms.Label();
			this.Profile_Lab = new System.Windows.Forms.Label();
			this.FlashPlayer_Panel = new System.Windows.Forms.Panel();
			this.timerOpacity = new System.Windows.Forms.Timer(this.components);
			this.CheckFullView_Label = new System.Windows.Forms.Label();
			this.Progress_Timer = new System.Windows.Forms.Timer(this.components);
			this.PauseBtn = new daltavik.Controls.ImageButton();
			this.PlayBtn = new daltavik.Controls.ImageButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.Finish_Btn = new daltavik.Controls.ImageButton();
			this.Max_Btn = new daltavik.Controls.ImageButton();
			this.Exit_Btn = new daltavik.Controls.ImageButton();
			this.StartConverter_Btn = new daltavik.Controls.ImageButton();
			this.progressBar = new daltavik.Controls.ProgressBar();
			this.Min_Btn = new daltavik.Controls.ImageButton();
			this.CheckFullView_Btn = new daltavik.Controls.ImageButton();
			this.lblMsg = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.PauseBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Finish_Btn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Max_Btn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StartConverter_Btn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Min_Btn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckFullView_Btn)).BeginInit();
			this.SuspendLayout();
			// 
			// Duration_Lable
			// 
			this.Duration_Lable.BackColor = System.Drawing.Color.Transparent;
			this.Duration_Lable.Location = new System.Drawing.Point(22, 230);
			this.Duration_Lable.Name = "Duration_Lable";
			this.Duration_Lable.Size = new System.Drawing.Size(124, 12);
			this.Duration_Lable.Visible = false;
			this.Duration_Lable.TabIndex = 20;
			this.Duration_Lable.Text = "Duration: 00:00:00";
			// 
			// Profile_Lab
			// 
			this.Profile_Lab.AutoSize = true;
			this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
			this.Profile_Lab.Location = new System.Drawing.Point(10, 9);
			this.Profile_Lab.Name = "Profile_Lab";
			this.Profile_Lab.Size = new System.Drawing.Size(65, 12);
			this.Profile_Lab.TabIndex = 41;
			this.Profile_Lab.Text = "Conversion";
			this.Profile_Lab.Visible = false;
			// 
			// FlashPlayer_Panel
			// 
			this.FlashPlayer_Panel.BackColor = System.Drawing.Color.Black;
			this.FlashPlayer_Panel.Location = new System.Drawing.Point(35, 69);
			this.FlashPlayer_Panel.Name = "FlashPlayer_Panel";
			this.FlashPlayer_Panel.Size = new System.Drawing.Size(134, 103);
			this.FlashPlayer_Panel.TabIndex = 44;
			this.FlashPlayer_Panel.Visible = false;
			// 
			// timerOpacity
			// 
			this.timerOpacity.Interval = 1;
			this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
			// 
			// CheckFullView_Label
			// 
			this.CheckFullView_Label.BackColor = System.Drawing.Color.Transparent;
			this.CheckFullView_Label.Location = new System.Drawing.Point(56, 209);
			this.CheckFullView_Label.Name = "CheckFullView_Label";
			this.CheckFullView_Label.Size = new System.Drawing.Size(147, 21);
			this.CheckFullView_Label.TabIndex = 46;
			this.CheckFullView_Label.Text = "Preview original effect";
			this.CheckFullView_Label.Click += new System.EventHandler(this.CheckFullView_Btn_Click);
			// 
			// Progress_Timer
			// 
			this.Progress_Timer.Interval = 1000;
			this.Progress_Timer.Tick += new System.EventHandler(this.Progress_Timer_Tick);
			// 
			// PauseBtn
			// 
			this.PauseBtn.BackColor = System.Drawing.Color.Transparent;
			this.PauseBtn.ButtonState = null;
			this.PauseBtn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.PauseBtn.DisabledImage = null;
			this.PauseBtn.DownImage = null;
			this.PauseBtn.ForeColor = System.Drawing.Color.Black;
			this.PauseBtn.HoverImage = null;
			this.PauseBtn.Location = new System.Drawing.Point(89, 273);
			this.PauseBtn.Name = "PauseBtn";
			this.PauseBtn.NormalImage = null;
			this.PauseBtn.Size = new System.Drawing.Size(57, 33);
			this.PauseBtn.TabIndex = 60;
			this.PauseBtn.TabStop = false;
			this.PauseBtn.UpImage = null;
			this.PauseBtn.Visible = false;
			this.PauseBtn.Click += new System.EventHandler(this.PauseBtn_Click);
			// 
			// PlayBtn
			// 
			this.PlayBtn.BackColor = System.Drawing.Color.Transparent;
			this.PlayBtn.ButtonState = null;
			this.PlayBtn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.PlayBtn.DisabledImage = null;
			this.PlayBtn.DownImage = null;
			this.PlayBtn.ForeColor = System.Drawing.Color.Black;
			this.PlayBtn.HoverImage = null;
			this.PlayBtn.Location = new System.Drawing.Point(18, 273);
			this.PlayBtn.Name = "PlayBtn";
			this.PlayBtn.NormalImage = null;
			this.PlayBtn.Size = new System.Drawing.Size(57, 33);
			this.PlayBtn.TabIndex = 60;
			this.PlayBtn.TabStop = false;
			this.PlayBtn.UpImage = null;
			this.PlayBtn.Click += new System.EventHandler(this.PlayBtn_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::daltavik.client.Properties.Resources.m;
			this.pictureBox1.Location = new System.Drawing.Point(209, 30);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(421, 237);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 59;
			this.pictureBox1.TabStop = false;
			// 
			// Finish_Btn
			// 
			this.Finish_Btn.BackColor = System.Drawing.Color.Transparent;
			this.Finish_Btn.ButtonState = null;
			this.Finish_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Finish_Btn.DisabledImage = null;
			this.Finish_Btn.DownImage = null;
			this.Finish_Btn.ForeColor = System.Drawing.Color.Black;
			this.Finish_Btn.HoverImage = null;
			this.Finish_Btn.Location = new System.Drawing.Point(312, 300);
			this.Finish_Btn.Name = "Finish_Btn";
			this.Finish_Btn.NormalImage = null;
			this.Finish_Btn.Size = new System.Drawing.Size(74, 18);
			this.Finish_Btn.TabIndex = 49;
			this.Finish_Btn.TabStop = false;
			this.Finish_Btn.UpImage = null;
			this.Finish_Btn.Visible = false;
			this.Finish_Btn.Click += new System.EventHandler(this.Finish_Btn_Click);
			// 
			// Max_Btn
			// 
			this.Max_Btn.ButtonState = null;
			this.Max_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Max_Btn.DisabledImage = null;
			this.Max_Btn.DownImage = null;
			this.Max_Btn.ForeColor = System.Drawing.Color.Black;
			this.Max_Btn.HoverImage = null;
			this.Max_Btn.Location = new System.Drawing.Point(402, 12);
			this.Max_Btn.Name = "Max_Btn";
			this.Max_Btn.NormalImage = null;
			this.Max_Btn.Size = new System.Drawing.Size(21, 20);
			this.Max_Btn.TabIndex = 58;
			this.Max_Btn.TabStop = false;
			this.Max_Btn.UpImage = null;
			this.Max_Btn.Click += new System.EventHandler(this.Max_Btn_Click);
			// 
			// Exit_Btn
			// 
			this.Exit_Btn.ButtonState = null;
			this.Exit_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Exit_Btn.DisabledImage = null;
			this.Exit_Btn.DownImage = null;
			this.Exit_Btn.HoverImage = null;
			this.Exit_Btn.Location = new System.Drawing.Point(462, 12);
			this.Exit_Btn.Name = "Exit_Btn";
			this.Exit_Btn.NormalImage = null;
			this.Exit_Btn.Size = new System.Drawing.Size(27, 18);
			this.Exit_Btn.TabIndex = 49;
			this.Exit_Btn.TabStop = false;
			this.Exit_Btn.UpImage = null;
			this.Exit_Btn.Click += new System.EventHandler(this.Exit_Btn_Click);
			// 
			// StartConverter_Btn
			// 
			this.StartConverter_Btn.ButtonState = null;
			this.StartConverter_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.StartConverter_Btn.DisabledImage = null;
			this.StartConverter_Btn.DownImage = null;
			this.StartConverter_Btn.HoverImage = null;
			this.StartConverter_Btn.Location = new System.Drawing.Point(270, 297);
			this.StartConverter_Btn.Name = "StartConverter_Btn";
			this.StartConverter_Btn.NormalImage = null;
			this.StartConverter_Btn.Size = new System.Drawing.Size(27, 21);
			this.StartConverter_Btn.TabIndex = 49;
			this.StartConverter_Btn.TabStop = false;
			this.StartConverter_Btn.UpImage = null;
			this.StartConverter_Btn.Click += new System.EventHandler(this.StartConverter_Btn_Click);
			// 
			// progressBar
			// 
			this.progressBar.BtnRect = new System.Drawing.Rectangle(0, 3, 22, 11);
			this.progressBar.CurrentSecond = 0;
			this.progressBar.IsMove = false;
			this.progressBar.Location = new System.Drawing.Point(72, 182);
			this.progressBar.Name = "progressBar";
			this.progressBar.PlanBtnDown = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanBtnDown")));
			this.progressBar.PlanBtnNol = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanBtnNol")));
			this.progressBar.PlanBtnOn = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanBtnOn")));
			this.progressBar.PlanLeft = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanLeft")));
			this.progressBar.PlanMid = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanMid")));
			this.progressBar.PlanMidOn = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanMidOn")));
			this.progressBar.PlanRight = ((System.Drawing.Bitmap)(resources.GetObject("progressBar.PlanRight")));
			this.progressBar.Size = new System.Drawing.Size(93, 18);
			this.progressBar.TabIndex = 50;
			this.progressBar.VideoSecond = 0;
			this.progressBar.ScollLactionChange += new daltavik.Controls.ProgressBar._ScollLactionChange(this.progressBar_ScollLactionChange);
			// 
			// Min_Btn
			// 
			this.Min_Btn.ButtonState = null;
			this.Min_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.Min_Btn.DisabledImage = null;
			this.Min_Btn.DownImage = null;
			this.Min_Btn.HoverImage = null;
			this.Min_Btn.Location = new System.Drawing.Point(429, 12);
			this.Min_Btn.Name = "Min_Btn";
			this.Min_Btn.NormalImage = null;
			this.Min_Btn.Size = new System.Drawing.Size(27, 18);
			this.Min_Btn.TabIndex = 49;
			this.Min_Btn.TabStop = false;
			this.Min_Btn.UpImage = null;
			this.Min_Btn.Click += new System.EventHandler(this.Min_Btn_Click);
			// 
			// CheckFullView_Btn
			// 
			this.CheckFullView_Btn.ButtonState = null;
			this.CheckFullView_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
			this.CheckFullView_Btn.DisabledImage = null;
			this.CheckFullView_Btn.DownImage = null;
			this.CheckFullView_Btn.HoverImage = null;
			this.CheckFullView_Btn.Location = new System.Drawing.Point(18, 209);
			this.CheckFullView_Btn.Name = "CheckFullView_Btn";
			this.CheckFullView_Btn.NormalImage = null;
			this.CheckFullView_Btn.Size = new System.Drawing.Size(27, 18);
			this.CheckFullView_Btn.TabIndex = 49;
			this.CheckFullView_Btn.TabStop = false;
			this.CheckFullView_Btn.UpImage = null;
			this.CheckFullView_Btn.Click += new System.EventHandler(this.CheckFullView_Btn_Click);
			// 
			// lblMsg
			// 
			this.lblMsg.AutoSize = true;
			this.lblMsg.BackColor = System.Drawing.Color.Transparent;
			this.lblMsg.Location = new System.Drawing.Point(87, 255);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(167, 12);
			this.lblMsg.TabIndex = 61;
			this.lblMsg.Text = "| Conversion in progress...";
			this.lblMsg.Visible = false;
			// 
			// Converter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(508, 318);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.PauseBtn);
			this.Controls.Add(this.PlayBtn);
			this.Controls.Add(this.Finish_Btn);
			this.Controls.Add(this.CheckFullView_Label);
			this.Controls.Add(this.Max_Btn);
			this.Controls.Add(this.Exit_Btn);
			this.Controls.Add(this.StartConverter_Btn);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.Min_Btn);
			this.Controls.Add(this.FlashPlayer_Panel);
			this.Controls.Add(this.Profile_Lab);
			this.Controls.Add(this.Duration_Lable);
			this.Controls.Add(this.CheckFullView_Btn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Converter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Converter";
			this.Load += new System.EventHandler(this.Converter_Load);
			this.ClientSizeChanged += new System.EventHandler(this.Converter_ClientSizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.PauseBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Finish_Btn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Max_Btn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Exit_Btn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StartConverter_Btn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Min_Btn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CheckFullView_Btn)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label Duration_Lable;
		private System.Windows.Forms.Label Profile_Lab;
		public System.Windows.Forms.Panel FlashPlayer_Panel;
		private System.Windows.Forms.Timer timerOpacity;
		public System.Windows.Forms.Label CheckFullView_Label;
		private daltavik.Controls.ImageButton Min_Btn;
		private daltavik.Controls.ImageButton Exit_Btn;
		private daltavik.Controls.ImageButton CheckFullView_Btn;
		private daltavik.Controls.ImageButton Finish_Btn;
		private daltavik.Controls.ImageButton StartConverter_Btn;
		private daltavik.Controls.ProgressBar progressBar;
		private System.Windows.Forms.Timer Progress_Timer;
		private daltavik.Controls.ImageButton Max_Btn;
		private System.Windows.Forms.PictureBox pictureBox1;
		private daltavik.Controls.ImageButton PlayBtn;
		private daltavik.Controls.ImageButton PauseBtn;
		private System.Windows.Forms.Label lblMsg;
	}
}
