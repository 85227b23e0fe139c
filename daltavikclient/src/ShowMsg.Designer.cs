namespace daltavik.client
{
    partial class ShowMsg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox MainImage;
        private System.Windows.Forms.PictureBox HintImageA;
        private System.Windows.Forms.PictureBox HintImageB;
        private System.Windows.Forms.Label textBoxMessage;
        private System.Windows.Forms.Label textBoxTitle;
        private Controls.ImageButton OkBtn;
        private Controls.ImageButton CancelBtn;
        private Controls.ImageButton NoBtn;
        private System.Windows.Forms.Timer StartTimer;
        private System.Windows.Forms.PictureBox HintImageC;
        private System.Windows.Forms.FlowLayoutPanel flpMessage;
        private Controls.ImageButton YesBtn;
        private Controls.NewCheckButton ckb_messageNextShow;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainImage = new System.Windows.Forms.PictureBox();
            this.HintImageA = new System.Windows.Forms.PictureBox();
            this.HintImageB = new System.Windows.Forms.PictureBox();
            this.textBoxMessage = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.Label();
            this.StartTimer = new System.Windows.Forms.Timer(this.components);
            this.HintImageC = new System.Windows.Forms.PictureBox();
            this.flpMessage = new System.Windows.Forms.FlowLayoutPanel();
            this.NoBtn = new daltavik.Controls.ImageButton();
            this.CancelBtn = new daltavik.Controls.ImageButton();
            this.OkBtn = new daltavik.Controls.ImageButton();
            this.YesBtn = new daltavik.Controls.ImageButton();
            this.ckb_messageNextShow = new daltavik.Controls.NewCheckButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageC)).BeginInit();
            this.flpMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OkBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YesBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // MainImage
            // 
            this.MainImage.BackColor = System.Drawing.Color.Fuchsia;
            this.MainImage.Location = new System.Drawing.Point(12, 180);
            this.MainImage.Name = "MainImage";
            this.MainImage.Size = new System.Drawing.Size(145, 47);
            this.MainImage.TabIndex = 0;
            this.MainImage.TabStop = false;
            this.MainImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseDown);
            this.MainImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseMove);
            this.MainImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainImage_MouseUp);
            // 
            // HintImageA
            // 
            this.HintImageA.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.HintImageA.Location = new System.Drawing.Point(35, 12);
            this.HintImageA.Name = "HintImageA";
            this.HintImageA.Size = new System.Drawing.Size(100, 46);
            this.HintImageA.TabIndex = 1;
            this.HintImageA.TabStop = false;
            this.HintImageA.Visible = false;
            // 
            // HintImageB
            // 
            this.HintImageB.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.HintImageB.Location = new System.Drawing.Point(35, 076);
            this.HintImageB.Name = "HintImageB";
            this.HintImageB.Size = new System.Drawing.Size(100, 46);
            this.HintImageB.TabIndex = 2;
            this.HintImageB.TabStop = false;
            this.HintImageB.Visible = false;
            // 
            // textBoxMessage
            //
            this.textBoxMessage.AutoSize = true;
            this.textBoxMessage.BackColor = System.Drawing.Color.Transparent;
            this.textBoxMessage.Location = new System.Drawing.Point(3, 0);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new System.Drawing.Size(89, 12);
            this.textBoxMessage.TabIndex = 45;
            this.textBoxMessage.Text = "textBoxMessage";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.textBoxTitle.Location = new System.Drawing.Point(186, 37);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(100, 21);
            this.textBoxTitle.TabIndex = 44;
            this.textBoxTitle.Text = "textBoxTitle";
            // 
            // StartTimer
            // 
            this.StartTimer.Interval = 5;
            this.StartTimer.Tick += new System.EventHandler(this.StartTimer_Tick);
            // 
            // HintImageC
            // 
            this.HintImageC.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.HintImageC.Location = new System.Drawing.Point(026, 128);
            this.HintImageC.Name = "HintImageC";
            this.HintImageC.Size = new System.Drawing.Size(100, 46);
            this.HintImageC.TabIndex = 50;
            this.HintImageC.TabStop = false;
            this.HintImageC.Visible = false;
            // 
            // flpMessage
            //
            this.flpMessage.BackColor = System.Drawing.Color.Transparent;
            this.flpMessage.Controls.Add(this.textBoxMessage);
            this.flpMessage.Location = new System.Drawing.Point(194, 76);
            this.flpMessage.Name = "flpMessage";
            this.flpMessage.Size=new System.Drawing.Size(275, 139);
            this.flpMessage.TabIndex=51;
            // 
            // NoBtn
            // 
            this.NoBtn.ButtonState = null;
            this.NoBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.NoBtn.DisabledImage = null;
            this.NoBtn.DownImage = null;
            this.NoBtn.HoverImage = null;
            this.NoBtn.Location = new System.Drawing.Point(342, 225);
            this.NoBtn.Name = "NoBtn";
            this.NoBtn.NormalImage = null;
            this.NoBtn.Size = new System.Drawing.Size(100, 50);
            this.NoBtn.TabIndex = 55;
            this.NoBtn.TabStop = false;
            this.NoBtn.UpImage = null;
            this.NoBtn.Click += new System.EventHandler(this.NoBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.ButtonState = null;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CancelBtn.DisabledImage = null;
            this.CancelBtn.DownImage = null;
            this.CancelBtn.HoverImage = null;
            this.CancelBtn.Location = new System.Drawing.Point(129, 233);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.NormalImage = null;
            this.CancelBtn.Size = new System.Drawing.Size(100, 50);
            this.CancelBtn.TabIndex = 56;
            this.CancelBtn.TabStop = false;
            this.CancelBtn.UpImage = null;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.ButtonState = null;
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OkBtn.DisabledImage = null;
            this.OkBtn.DownImage = null;
            this.OkBtn.HoverImage = null;
            this.OkBtn.Location = new System.Drawing.Point(000, 000);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.NormalImage = null;
            this.OkBtn.Size = new System.Drawing.Size(100, 50);
            this.OkBtn.TabIndex = 57;
            this.OkBtn.TabStop = false;
            this.OkBtn.UpImage = null;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // YesBtn
            // 
            this.YesBtn.ButtonState = null;
            this.YesBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.YesBtn.DisabledImage = null;
            this.YesBtn.DownImage = null;
            this.YesBtn.HoverImage = null;
            this.YesBtn.Location = new System.Drawing.Point(236, 225);
            this.YesBtn.Name = "YesBtn";
            this.YesBtn.NormalImage = null;
            this.YesBtn.Size = new System.Drawing.Size(100, 50);
            this.YesBtn.TabIndex = 54;
            this.YesBtn.TabStop = false;
            this.YesBtn.Text = "fdsa";
            this.YesBtn.UpImage = null;
            this.YesBtn.Click += new System.EventHandler(this.YesBtn_Click);
            // 
            // ckb_messageNextShow
            // 
            this.ckb_messageNextShow.AutoSize = true;
            this.ckb_messageNextShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckb_messageNextShow.Location = new System.Drawing.Point(012, 250);
            this.ckb_messageNextShow.Name = "ckb_messageNextShow";
            this.ckb_messageNextShow.NoBtnDisabled = null;
            this.ckb_messageNextShow.NoBtnMouseDown = null;
            this.ckb_messageNextShow.NoBtnMouseOn = null;
            this.ckb_messageNextShow.NoBtnNormal = null;
            this.ckb_messageNextShow.Size = new System.Drawing.Size(111, 16);
            this.ckb_messageNextShow.TabIndex = 53;
            this.ckb_messageNextShow.Text = "newCheckButton1";
            this.ckb_messageNextShow.UseVisualStyleBackColor = true;
            this.ckb_messageNextShow.YesBtnDisabled = null;
            this.ckb_messageNextShow.YesBtnMouseDown = null;
            this.ckb_messageNextShow.YesBtnMouseOn = null;
            this.ckb_messageNextShow.YesBtnNormal = null;
            // 
            // ShowMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 287);
            this.Controls.Add(this.ckb_messageNextShow);
            this.Controls.Add(this.YesBtn);
            this.Controls.Add(this.flpMessage);
            this.Controls.Add(this.HintImageC);
            this.Controls.Add(this.NoBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.HintImageB);
            this.Controls.Add(this.HintImageA);
            this.Controls.Add(this.MainImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShowMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Evretix SWF Video Converter";
            this.Load += new System.EventHandler(this.MessageForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HintImageC)).EndInit();
            this.flpMessage.ResumeLayout(false);
            this.flpMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OkBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YesBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
}
}
