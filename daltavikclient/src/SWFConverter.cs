/*
 * The main window. Open reads a SWF header through swfinfo.FromFile, records the results in
 * ParamLists, shows them on the FlashMsg side window and loads the file into the ActiveX preview.
 * While a SWF is open, Scoll_timer moves FlashMsg to this window's top-right edge every 50 ms.
 * Next stops the preview, creates Option once and reuses it, hides this window and FlashMsg, and
 * shows Option. Play and Pause occupy one spot and swap visibility, and the borderless window is
 * dragged through its own mouse events.
 */
namespace daltavik.client
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using AxShockwaveFlashObjects;
    using daltavik.Controls;
    using daltavik.Utility;
    using XSwfPlayerforWin;

    /// <summary>
    /// The main window (objSWFConverter for Option and Converter): opens a SWF, shows its
    /// properties in FlashMsg beside itself, previews it, and hands on to Option with Next.
    /// </summary>
    public class SWFConverter : Form
    {
        private IContainer components;
        private AxShockwaveFlash flashPreview;
        private Label Title_Label;
        private Label FlashName_Label;
        private ImageButton Open_Btn;
        private ImageButton Next_Btn;
        private ImageButton About_Btn;
        private ImageButton Min_Btn;
        private ImageButton Exit_Btn;
        public ImageButton Play_Btn;
        public ImageButton Pause_Btn;
        /// <summary>
        /// Keeps FlashMsg beside this window while it is shown.
        /// </summary>
        public Timer Scoll_timer;
        public FlashMsg objFlashMsg;
        public Option objOption;
        /// <summary>
        /// Set when Converter went back to Option; Option's Back then refreshes the buttons.
        /// </summary>
        public bool isNewBack;
        /// <summary>
        /// Set when a conversion has ended and this window is shown again.
        /// </summary>
        public bool isNewConvert;
        private bool isStop;
        private Point MovePos;
        private bool IsMoveMouseDown;

        public SWFConverter()
        {
            this.InitializeComponent();
            this.objFlashMsg = new FlashMsg();
            Fun fun = new Fun();
            fun.SetRangFrm(this);
            ElementObject o = new ElementObject();
            o.CurrLangStr = "en_us";
            o.ActiveFrm = this;
            fun.ChangLang(this, "");
            // Button state follows the static ParamLists.IsFlash, so a new window starts with Next
            // and Play enabled if a SWF is already open.
            this.isEnble();
        }

        /// <summary>
        /// Set by Converter before the conversion takes over the player: the preview stops.
        /// </summary>
        public bool IsStop
        {
            get { return isStop; }
            set
            {
                // Only true acts; setting false just records the flag and leaves the preview as it
                // is.
                isStop = value;
                if (value)
                {
                    this.flashPreview.StopPlay();
                    this.Play_Btn.Visible = true;
                    this.Pause_Btn.Visible = false;
                }
            }
        }

        /// <summary>
        /// Next and Play only once a SWF is loaded.
        /// </summary>
        public void isEnble()
        {
            this.Open_Btn.Enabled = true;
            this.Next_Btn.Enabled = ParamLists.IsFlash;
            this.Play_Btn.Enabled = ParamLists.IsFlash;
            this.Pause_Btn.Enabled = ParamLists.IsFlash;
        }

        /// <summary>
        /// Reads the SWF header into ParamLists and shows the properties; a file that is not a SWF
        /// gets a message and changes nothing.
        /// </summary>
        public void OpenFlash(string fileName)
        {
            swfinfo info;
            try
            {
                // FromFile throws for unreadable files as well as non-SWF ones; the catch shows
                // the message and returns before ParamLists is touched, so any earlier SWF stays
                // in effect.
                info = swfinfo.FromFile(fileName);
            }
            catch (Exception e)
            {
                MessageDialog.Show("Information", e.Message, 1);
                return;
            }
            ParamLists.swfInfo = info;
            ParamLists.FlashFileName = fileName;
            ParamLists.FlashName = Path.GetFileNameWithoutExtension(fileName);
            ParamLists.FlashVersion = info.Version.ToString();
            // 8.8 fixed point: FrameRate 24 with remainder 128 gives 24 + 128 / 256.0 = 24.5,
            // which the "0.##" format below shows as "24.5 fps", and a remainder of 0 shows "24
            // fps".
            ParamLists.FlashFrameRate = info.FrameRate + info.FrameRateRemainder / 256.0;
            ParamLists.FlashTotalLength = info.FrameCount;
            ParamLists.FlashMovieSize = info.FrameXmax + "x" + info.FrameYmax;
            // The native player takes the path from these parameters, where FLASHPLAYERPARAMS has
            // room for 260 bytes.
            ParamLists.flashplayerParams.swf_file = fileName;
            ParamLists.IsFlash = true;
            ParamLists.HasFlash = true;
            this.objFlashMsg.VersionValue_Lable.Text = "Flash " + ParamLists.FlashVersion;
            this.objFlashMsg.TotalLengthValue_Lable.Text = info.FrameCount.ToString();
            this.objFlashMsg.FrameRateValue_Lable.Text = ParamLists.FlashFrameRate.ToString("0.##") + " fps";
            this.objFlashMsg.SizeValue_Lable.Text = ParamLists.FlashMovieSize;
            this.FlashName_Label.Text = Path.GetFileName(fileName);
            this.flashPreview.Movie = fileName;
            this.Play_Btn.Visible = true;
            this.Pause_Btn.Visible = false;
            // Called after IsFlash is set, so Next and Play become enabled for the new file.
            this.isEnble();
            this.objFlashMsg.Show();
            // The timer is what places FlashMsg beside this window; Show alone leaves it wherever
            // it was.
            this.Scoll_timer.Start();
        }

        private void Open_Btn_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Flash movies (*.swf)|*.swf|All files (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.OpenFlash(dialog.FileName);
            }
        }

        private void Play_Btn_Click(object sender, EventArgs e)
        {
            this.flashPreview.Play();
            this.Play_Btn.Visible = false;
            this.Pause_Btn.Visible = true;
        }

        private void Pause_Btn_Click(object sender, EventArgs e)
        {
            this.flashPreview.StopPlay();
            this.Play_Btn.Visible = true;
            this.Pause_Btn.Visible = false;
        }

        private void Next_Btn_Click(object sender, EventArgs e)
        {
            this.flashPreview.StopPlay();
            // Option is created once and linked back to this window, so pressing Next again reuses
            // the same instance.
            if (this.objOption == null)
            {
                this.objOption = new Option();
                this.objOption.objSWFConverter = this;
            }
            this.Scoll_timer.Stop();
            this.objFlashMsg.Hide();
            this.Hide();
            // Option is shown starting from fully transparent, and its timerOpacity is started
            // before Show.
            this.objOption.Opacity = 0.0;
            this.objOption.timerOpacity.Start();
            this.objOption.Show();
        }

        private void About_Btn_Click(object sender, EventArgs e)
        {
            new About().ShowDialog(this);
        }

        private void Min_Btn_Click(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Minimized;
        }

        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Scoll_timer_Tick(object sender, EventArgs e)
        {
            this.objFlashMsg.Location = new Point(this.Right, this.Top);
            // FlashMsg is visible only while a SWF is open and this window is shown in the normal
            // state, neither minimized nor maximized.
            this.objFlashMsg.Visible = ParamLists.IsFlash && this.Visible && this.WindowState == FormWindowState.Normal;
        }

        private void SWFConverter_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsMoveMouseDown = true;
                // Records the grab point in client coordinates.
                MovePos = e.Location;
            }
        }

        private void SWFConverter_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMoveMouseDown)
            {
                // The window moves by the cursor's offset from the grab point, which brings the
                // grab point back under the cursor, so each event adds only the latest movement.
                this.Left += e.X - MovePos.X;
                this.Top += e.Y - MovePos.Y;
            }
        }

        private void SWFConverter_MouseUp(object sender, MouseEventArgs e)
        {
            IsMoveMouseDown = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // components owns Scoll_timer, so disposing it also releases the timer.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the controls in code. Play and Pause share one rectangle with Pause hidden at
        /// first, the mouse handlers on the form drag the borderless window from any spot no
        /// control covers, and the timer ticks every 50 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.Scoll_timer = new Timer(this.components);
            this.Scoll_timer.Interval = 50;
            this.Scoll_timer.Tick += new EventHandler(this.Scoll_timer_Tick);
            this.Title_Label = Parts.Label("Title_Label", new Rectangle(12, 12, 300, 18));
            this.FlashName_Label = Parts.Label("FlashName_Label", new Rectangle(172, 377, 190, 16));
            this.flashPreview = new AxShockwaveFlash();
            this.flashPreview.Name = "flashPreview";
            this.flashPreview.Bounds = new Rectangle(10, 40, 540, 318);
            this.Open_Btn = Parts.Button("Open_Btn", new Rectangle(10, 370, 80, 30), this.Open_Btn_Click);
            this.Play_Btn = Parts.Button("Play_Btn", new Rectangle(98, 370, 66, 30), this.Play_Btn_Click);
            this.Pause_Btn = Parts.Button("Pause_Btn", new Rectangle(98, 370, 66, 30), this.Pause_Btn_Click);
            this.Pause_Btn.Visible = false;
            this.About_Btn = Parts.Button("About_Btn", new Rectangle(370, 370, 80, 30), this.About_Btn_Click);
            this.Next_Btn = Parts.Button("Next_Btn", new Rectangle(460, 370, 90, 30), this.Next_Btn_Click);
            this.Min_Btn = Parts.Button("Min_Btn", new Rectangle(476, 8, 32, 22), this.Min_Btn_Click);
            this.Exit_Btn = Parts.Button("Exit_Btn", new Rectangle(514, 8, 36, 22), this.Exit_Btn_Click);
            base.Controls.AddRange(new Control[] { this.Title_Label, this.flashPreview, this.FlashName_Label, this.Open_Btn,
                this.Play_Btn, this.Pause_Btn, this.About_Btn, this.Next_Btn, this.Min_Btn, this.Exit_Btn });
            base.ClientSize = new Size(560, 410);
            base.FormBorderStyle = FormBorderStyle.None;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Name = "SWFConverter";
            this.Text = "SWF Video Converter";
            this.MouseDown += new MouseEventHandler(this.SWFConverter_MouseDown);
            this.MouseMove += new MouseEventHandler(this.SWFConverter_MouseMove);
            this.MouseUp += new MouseEventHandler(this.SWFConverter_MouseUp);
        }
    }
}
