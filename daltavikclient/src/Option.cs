/*
 * Runs the settings page of a converter wizard: the user picks an output profile and an output
 * folder, can adjust video, audio or image parameters, and then moves on to the conversion step or
 * goes back to the main window. Every choice is written at once into static ParamLists fields as
 * controls change, so later forms read the settings from there rather than from this form.
 * Choosing a profile, on the first Shown or through the profile menu's SubClick event, either
 * fills the video and audio combo boxes from the profile's config items through
 * ShowProfileConfirmInfo and bindControlList, or switches the page to the image settings group.
 * SetControlEnble and SetPictureEnble work out which controls are enabled from the
 * Default/Customize radios and the profile label, so they are rerun after each change to either.
 * The borderless window is dragged, hit-tested and faded in through WndProc, WM_NCHITTEST and a
 * one-shot opacity timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using ProFile.Controls;
using Profile;
using AxShockwaveFlashObjects;
using daltavik.Utility;
using daltavik.Controls;
using daltavik.client.Properties;

namespace daltavik.client
{
    /// <summary>
    /// Borderless form that the opener must give a SWFConverter through objSWFConverter before
    /// Back, Exit or Next is clicked, because those handlers use it without a check.
    /// </summary>
    public class Option : Form
    {
        #region 窗体拖动
        /// <summary>
        /// Sprite sheet loaded in the constructor from the image file whose name the icon XML
        /// supplies.
        /// </summary>
        private Bitmap BigImage;
        /// <summary>
        /// Client point where the left button went down on the main image; MouseMove moves the form
        /// by the distance from this point.
        /// </summary>
        private Point MovePos;
        /// <summary>
        /// True from a left press on the main image until its release; only while it is true does
        /// MouseMove drag the form.
        /// </summary>
        private bool IsMoveMouseDown;
        #endregion
    

        #region 变量声明
        /// <summary>
        /// Main window that this page hands control back to, and that is passed on to the Converter
        /// form in Next_Btn_Click.
        /// </summary>
        public SWFConverter objSWFConverter;//定义主窗口
        private List<UtilityHelper.tagProfile> lProfile = new List<UtilityHelper.tagProfile>();
        /// <summary>
        /// Filled in the constructor from the ProfileCategoryIcons section of the XML; each
        /// rectangle locates one icon inside BigImage.
        /// </summary>
        private Dictionary<string, Rectangle> dicImageIcon = new Dictionary<string, Rectangle>();//定义imageicon图片
        /// <summary>
        /// Filled from the ProfileListIcons section of the same XML file, keyed the same way.
        /// </summary>
        private Dictionary<string, Rectangle> dicImageIconList = new Dictionary<string, Rectangle>();//定义imageicon图片

        /// <summary>
        /// Mirrors Default_Radio.Checked and starts true to match the designer, where Default is
        /// the checked radio.
        /// </summary>
        private bool bDefault = true;
        /// <summary>
        /// Mirrors rdoRecord.Checked; SetControlEnble enables the audio combo boxes only while it
        /// and bCustomize are both true.
        /// </summary>
        private bool bCurrent = true;
        /// <summary>
        /// Starts false, so every parameter control stays disabled until the Customize radio is
        /// checked.
        /// </summary>
        private Boolean bCustomize;
        /// <summary>
        /// Mirrors rdoNoSound.Checked and decides ParamLists.audio_source in the sound radio
        /// handlers.
        /// </summary>
        private Boolean bNoSound;
        /// <summary>
        /// Set at the end of each bindControlList call that has rows; until then the Tags hold no
        /// default indices, so the Default radio restores nothing.
        /// </summary>
        private Boolean isFirstBind;//只绑一次视频参数
        /// <summary>
        /// Makes Option_Shown set up the profile menu and subscribe its events only once; without
        /// it each new showing would add another SubClick and Click handler.
        /// </summary>
        private bool isCreate;
        /// <summary>
        /// Last selected non-picture profile, replaced on each video or audio profile selection.
        /// </summary>
        public ProFile.Controls.ProfilesForm.ProfileIcon CustPro = new ProFile.Controls.ProfilesForm.ProfileIcon();
        //自定义设置
        private List<ProFile.Controls.ProfilesForm.TagConfigItem> _CusConfig = new List<ProFile.Controls.ProfilesForm.TagConfigItem>();
        /// <summary>
        /// Never set in the code here, so it stays false and WM_NCHITTEST reports the whole form as
        /// caption.
        /// </summary>
        private bool _IsResize;
        /// <summary>
        /// Value restored by txt_Resolution_x_TextChanged when the box holds no valid number; it
        /// starts from the shared custom width.
        /// </summary>
        private int last_width = ParamLists.VideoResolution_custom_w; //记录上次值
        /// <summary>
        /// Same fallback for the height box, starting from the shared custom height.
        /// </summary>
        private int last_height = ParamLists.VideoResolution_custom_h; //记录上次值
        #endregion
        /// <summary>
        /// Id of the current profile; it is passed to ShowE so the menu knows the selection and is
        /// used in Option_Shown to pick the start-up profile.
        /// </summary>
        int VideoConverterTypeId;
        /// <summary>
        /// 配置集
        /// </summary>
        public List<ProFile.Controls.ProfilesForm.TagConfigItem> CusConfig
        {
            // Returns the live list; Option_Shown and Profilesform_SubClick clear and refill this
            // same list in place.
            get { return _CusConfig; }
            // Replaces the list reference, after which the handlers refill the new list instead.
            set { _CusConfig = value;}
        }
        #region 初始化
        /// <summary>
        /// 窗体初始化函数
        /// </summary>
        public Option()
        {
            // Start-up id; Option_Shown replaces it with 120 before the profile menu can be
            // opened.
            VideoConverterTypeId = 1041;

            // Must run first, because everything below touches designer-created controls.
            InitializeComponent();
            // Keeps the form invisible until WM_SIZE starts timerOpacity, whose first tick sets
            // Opacity to 1.
            Opacity = 0;
            try
            {
                // Icon XML under the startup folder's skins\default directory; Option_Shown gives
                // the profile menu a different path, skins\ProfileIcons.xml.
                string strFilePath = Application.StartupPath + "\\skins\\default\\ProfileIcons.xml";
                string strImageIconPath = string.Empty;
                //获取视频转换类型图标
                dicImageIcon = ImageHelper.getImageScopeFromXML(strFilePath, out strImageIconPath, "ProfileCategoryIcons");
                //获取视频转换图标
                dicImageIconList = ImageHelper.getImageScopeFromXML(strFilePath, out strImageIconPath, "ProfileListIcons");
                // strImageIconPath holds the value written by the second XML call, the last one to
                // set the out parameter, and is combined with skins\default to load the sheet.
                BigImage = (Bitmap)Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "skins", "default", strImageIconPath));
            }
            catch (System.Exception  ex)
            {

                // Any failure while reading the XML or loading the image leaves the constructor,
                // so the form is never created.
                throw ex;
            }

            #region 拖动窗体
            // Only top-level controls and their direct children get the right-click handler;
            // controls nested more deeply are not covered.
            foreach (Control item in this.Controls)
            {
                // c_MouseDown acts only on the right button, so this does not get in the way of
                // normal left clicks.
                item.MouseDown += new System.Windows.Forms.MouseEventHandler(c_MouseDown);

                if (item.HasChildren)
                {
                    foreach (Control cont in item.Controls)
                    {
                        cont.MouseDown += new MouseEventHandler(c_MouseDown);
                    } 
                }
            }



            // Right clicks on the bare form go to From_MouseDown, which sends the report without
            // control details.
            this.MouseDown += new MouseEventHandler(From_MouseDown);
            #endregion

            #region 多语言
            //多语言
            Fun fun = new Fun();
            // The same SetRangFrm and ChangLang sequence runs again when message 0x0608 arrives in
            // WndProc.
            fun.SetRangFrm(this);

            ElementObject objElement = new ElementObject();
            objElement.CurrLangStr = "en_us";
            objElement.ActiveFrm = this;
            fun.ChangLang(this, "");

            // Shows the shared output path, which Open_Btn_Click later updates in both places.
            txtOutPutFile.Text = ParamLists.ConvertPath;
            // Moves the group boxes away from their designer positions; the video and image groups
            // share one origin because a profile shows either the video and audio groups or the
            // image group, never both.
            this.gbVideoSettings.Location = new Point(31, 273);
            this.gbVideoSettings.Size = new Size(234, 235);

            this.gbAudioSetting.Location = new Point(279, 273);
            this.gbAudioSetting.Size = new Size(264, 235);

            this.gbImageSetting.Location = new Point(31, 273);
            this.gbImageSetting.Size = new Size(512, 235);
                // Each label is placed 3 px below the top of its combo box, so these lines depend
                // on the combo positions already set by the designer.
                this.AudioEncoder_Label.Location = new Point(12, this.cbAudioEncoder.Location.Y + 3);
                this.AudioEncoder_Label.Size = new Size(59, 12);
                this.AudioBitRate_Label.Location = new Point(12, cbAudioBitRate.Location.Y + 3);
                this.AudioBitRate_Label.Size = new Size(65, 12);
                this.AudioChanner_Label.Size = new Size(59, 12);
                this.AudioChanner_Label.Location = new Point(12, cbAudioChannel.Location.Y + 3);
                this.AudioSampleRate_Label.Location = new Point(12, cbAudioSamleRate.Location.Y + 3);
                this.AudioSampleRate_Label.Size = new Size(83, 12);

                this.VideoEncoder_Label.Location = new Point(15, cbVideoEncoder.Location.Y + 3);
                this.VideoEncoder_Label.Size = new Size(59, 12);
                this.VideoBitRate_Label.Location = new Point(15, cbVideoBitRate.Location.Y + 3);
                this.VideoBitRate_Label.Size = new Size(65, 12);
                this.VideoFrameRate_Label.Location = new Point(15, cbVideoFrameRate.Location.Y + 3);
                this.VideoFrameRate_Label.Size = new Size(77, 12);
                this.Resolution_Label.Location = new Point(15, cbVideoResolution.Location.Y + 3);
                this.Resolution_Label.Size = new Size(77, 12);

                // The image group's labels, combo boxes and size boxes are laid out with fixed
                // coordinates, overriding the designer values.
                this.lbImageType.Location = new Point(82, 38);
                this.lbImageType.Size = new Size(71, 12);
                this.cbImageType.Location = new Point(175, 38);
                this.cbImageType.Size = new Size(121, 20);
                this.lbFrameRate.Location = new Point(82, 92);
                this.lbFrameRate.Size = new Size(71, 12);
                this.cbFrameRate.Location = new Point(175, 89);
                this.cbFrameRate.Size = new Size(121, 20);
                this.lbPictureSize.Location = new Point(80, 145);
                this.lbPictureSize.Size = new Size(83, 12);
                this.cbPictureSize.Location = new Point(175, 140);
                this.cbPictureSize.Size = new Size(121, 20);
                this.txtPictureWidth.Location = new Point(174, 178);
                this.txtPictureWidth.Size = new Size(65, 21);
                this.lblFu.Location = new Point(245, 183);
                this.lblFu.Size = new Size(17, 12);
                this.txtPictureHeight.Location = new Point(268, 178);
                this.txtPictureHeight.Size = new Size(65, 21);

            // Repositions the profile button; the picture and label then become its children, so
            // their designer coordinates count from the button's corner.
            this.SelectProfile_Btn.Location = new Point(105, 120);
            // Reparenting keeps the icon and text on top of the button, and their MouseDown
            // handler is the same one that opens the profile menu.
            ProfileMsg_Pic.Parent = SelectProfile_Btn;
            ProfileMsg_Lable.Parent = SelectProfile_Btn;

            // Both enable passes run while the profile label is still empty, so Default, Customize
            // and Next start disabled until a profile is chosen.
            SetControlEnble();
            SetPictureEnble();
            #endregion

        }
        #endregion

        #region 按钮
        //最小化按钮
        private void Min_Btn_Click(object sender, EventArgs e)
        {
            // Minimizing sends WM_SIZE with wParam 1 (SIZE_MINIMIZED), which WndProc answers by
            // setting Opacity to 0.
            WindowState = FormWindowState.Minimized;
        }
        //关闭按钮
        private void Exit_Btn_Click(object sender, EventArgs e)
        {
            // Opacity drops to 0 before the page switch. objSWFConverter must be set by whoever opens
            // this form, as it is used here without a check.
            this.Opacity = 0;

            // Returns to the main window: restarts its Scoll_timer, hides this page through the
            // main window's objOption reference, and shows Play rather than Pause.
            objSWFConverter.Scoll_timer.Start();
            this.objSWFConverter.objOption.Hide();
            this.objSWFConverter.Visible = true;
            this.objSWFConverter.Play_Btn.Visible = true;
            this.objSWFConverter.Pause_Btn.Visible = false;

            this.objSWFConverter.Play_Btn.Enabled = true;
            this.objSWFConverter.objFlashMsg.Visible = true;
            // isEnble is called only when the main window's isNewBack flag is set.
            if (objSWFConverter.isNewBack == true)
            {
                objSWFConverter.isEnble();
            }       
        }


        #endregion

        #region 窗体

        //窗体显示事件
        private void Option_Shown(object sender, EventArgs e)
        {
            // Everything inside this block happens on the first showing only; the enable pass
            // after it runs on every showing.
            if (!isCreate)
            {
                // The menu gets its icon XML, group XML and profile folder before IniPro, and the
                // two highlight bitmaps are copied from resources.
                proFiles1.ProIconXMLPath = Application.StartupPath + "\\skins\\ProfileIcons.xml";
                proFiles1.ProMainXMLPath = Application.StartupPath + "\\Group.xml";
                proFiles1.ProSubXMLPath = Application.StartupPath + "\\profile";
                this.proFiles1.Profilesform.MouOn = new Bitmap(Resources.MouOn);
                this.proFiles1.Profilesform.PitchOn = new Bitmap(Resources.PitchOn);
                proFiles1.IniPro();
                // A click on a profile in the menu goes to Profilesform_SubClick, which repeats
                // the selection logic below for the clicked profile.
                this.proFiles1.Profilesform.SubClick += new ProFile.Controls.ProfilesForm.SubClickDel(Profilesform_SubClick);
                // The menu's customize button opens the Customize dialog through CustBtn_Click.
                this.proFiles1.Profilesform.CustBtn.Click += new EventHandler(CustBtn_Click);
                isCreate = true;

                // Start-up profile id; if no entry in PorFileSubRList has it, nothing is selected
                // and the label stays empty, so Next stays disabled.
                VideoConverterTypeId = 120;

                foreach (ProFile.Controls.ProfilesForm.ProfileIcon item in proFiles1.PorFileSubRList)
                {
                    if (item.Id==VideoConverterTypeId)
                    {
                        // The profile's icon rectangle is looked up by its Icon key and cut out of
                        // ProfileIconsExImage.
                        Rectangle imageScope = proFiles1.ProfileIconsExList[item.Icon];
                        Bitmap objImageIcon = getImageFromImageFile(proFiles1.ProfileIconsExImage, imageScope.X, imageScope.Y, imageScope.Width, imageScope.Height);
                        // A DisplayName containing "Picture" switches the page to image mode; any
                        // other profile is treated as video plus audio.
                        if (!item.DisplayName.Contains("Picture"))//不是图片转换
                        {
                            // Refills the shared list in place from the profile's config items,
                            // which ShowProfileConfirmInfo reads next.
                            CusConfig.Clear();
                            foreach (ProFile.Controls.ProfilesForm.TagConfigItem tag in item.CusConfigList)
                            {
                                CusConfig.Add(tag);
                            }
                            CustPro = item;
                            

                            this.ProfileMsg_Pic.Image = objImageIcon;
                            // Label text such as Name "MP4" with ExtName "mp4" becomes
                            // "MP4(*.mp4)"; the SubClick path uses DisplayName here instead of
                            // Name.
                            this.ProfileMsg_Lable.Text = item.Name + "(*." + item.ExtName + ")";

                            // Reset to 0 before ShowProfileConfirmInfo, which sets it to 1 when
                            // any of the s, r, vcodec or b lists has no usable rows.
                            ParamLists.videodisable = 0;
                            ParamLists.ExtName = item.ExtName;
                            ParamLists.Format = item.Format;
                            // Convert.ToInt32 throws a FormatException if the profile's Device
                            // text is not a number.
                            ParamLists.device = Convert.ToInt32(item.Device);

                            ParamLists.isPicture = false;
                            gbAudioSetting.Visible = true;
                            gbVideoSettings.Visible = true;
                            gbImageSetting.Visible = false;
                            // Binding must come before SetControlEnble, because video enabling
                            // depends on cbVideoEncoder.Text, which only the binding fills.
                            ShowProfileConfirmInfo();

                            SetControlEnble();                  
                            break;
                        }
                        else
                        {
                            // This flag chooses which enable method runs and which group boxes are
                            // visible on later showings and radio changes.
                            ParamLists.isPicture = true;

                            // Index 0 is "1 fps", and the resulting SelectedIndexChanged sets
                            // PicFrameRate to "1000"; picture size index 0 is "Original".
                            this.cbFrameRate.SelectedIndex = 0;
                            // If Format matches one of the listed image types, the selection
                            // changes and cbImageType_SelectedIndexChanged may update the label
                            // and icon; the next lines then overwrite both with this profile's
                            // values.
                            this.cbImageType.Text = item.Format;
                            this.cbPictureSize.SelectedIndex = 0;
                            this.ProfileMsg_Lable.Text = item.Name;

                            this.ProfileMsg_Pic.Image = objImageIcon;
                            // In image mode only this line enables Next, because SetPictureEnble
                            // never touches that button.
                            this.Next_Btn.Enabled = !string.IsNullOrEmpty(this.ProfileMsg_Lable.Text);
                       
                            gbAudioSetting.Visible = false;
                            gbVideoSettings.Visible = false;
                            gbImageSetting.Visible = true;
                            break;
                        }

                    }
                }
            }

            // Runs on every showing so the enabled state follows radio changes made since the last
            // time the page was open.
            if (ParamLists.isPicture==true)
            {
                SetPictureEnble();
            }
            else
            {
                 SetControlEnble();
            }
        }

        private void MainImg_MouseDown(object sender, MouseEventArgs e)
        {
            // Left button only; the press point is kept in client coordinates for MouseMove.
            if (e.Button == MouseButtons.Left && e.Y > -1)
            {
                IsMoveMouseDown = true;
                MovePos.X = e.X;
                MovePos.Y = e.Y;
            }
        }

        private void MainImg_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMoveMouseDown == true)
            {

                // Example: pressed at (10,5) and a move event at (14,5) shifts the form 4 px
                // right, after which the cursor is again at (10,5) relative to the control, so the
                // grab point follows the cursor.
                this.Left += e.X - MovePos.X;
                this.Top += e.Y - MovePos.Y;
            }
        }

        private void MainImg_MouseUp(object sender, MouseEventArgs e)
        {

            // Ends dragging for any button release.
            IsMoveMouseDown = false;
        }

        #endregion

        //后退
        private void Back_Btn_Click(object sender, EventArgs e)
        {
            // Back does the same hand-over to the main window as the close button.
            this.Opacity = 0;
            objSWFConverter.Scoll_timer.Start();  
            this.objSWFConverter.objOption.Hide();
            this.objSWFConverter.Visible = true;
            this.objSWFConverter.Play_Btn.Visible = true;
            this.objSWFConverter.Pause_Btn.Visible = false;

            this.objSWFConverter.Play_Btn.Enabled = true;
            this.objSWFConverter.objFlashMsg.Visible = true;
            if (objSWFConverter.isNewBack == true)
            {
                objSWFConverter.isEnble();

            }
        }

        //下一步
        private void Next_Btn_Click(object sender, EventArgs e)
        {
            // An empty profile label means no profile was chosen; the user is told and the page
            // stays open.
            if (string.IsNullOrEmpty(ProfileMsg_Lable.Text))
            {
                MessageDialog.Show("Information",
                    "Select a device format please.", 
                    MsgBoxStyle.Information);
                return;
            }

            // The custom size is checked only when the resolution combo's value is "Custom";
            // listed sizes pass unchecked.
            if (ParamLists.VideoResolution == "Custom")
            {
                TextBox txtfocus = null; //判断出现问题的文本框
                // Shifting right then left by 2 clears the two low bits, so the result equals the
                // value only for multiples of 4: 642 becomes 640 and fails, 640 passes. Width is
                // tested first and height only if width passed, so focus goes to the first bad
                // box.
                if ((ParamLists.VideoResolution_custom_w >> 2) << 2 != ParamLists.VideoResolution_custom_w ||
                    ParamLists.VideoResolution_custom_w < ParamLists.minResolution_w ||
                    ParamLists.VideoResolution_custom_w > ParamLists.maxResolution_w)
                    txtfocus = this.txt_Resolution_x;
                else if ((ParamLists.VideoResolution_custom_h >> 2) << 2 != ParamLists.VideoResolution_custom_h ||
                    ParamLists.VideoResolution_custom_h < ParamLists.minResolution_h ||
                    ParamLists.VideoResolution_custom_h > ParamLists.maxResolution_h)
                    txtfocus = this.txt_Resolution_y;

                // On a bad value the message gives both limits, and the offending box gets focus
                // with its text selected before returning.
                if (txtfocus != null)
                {
                    MessageDialog.Show(
                        "Information",
                        string.Format("Please input an appropriate resolution \n(Both values must be multiples of 4 \nand range from {0} to {1}).",
                                        ParamLists.minResolution_w + "x" + ParamLists.minResolution_h,
                                        ParamLists.maxResolution_w + "x" + ParamLists.maxResolution_h), 
                    MsgBoxStyle.Information);
                    txtfocus.Focus();
                    txtfocus.SelectAll();
                    return;
                }
            }
            
            
            // The page hides before the registration dialog appears.
            this.Hide();
            // When IsRegist is 1, Regist is shown modally and disposed once it closes, before the
            // conversion starts.
            if ((ParamLists.IsRegist == 1))
            {
                Regist objRegist = new Regist();
                objRegist.isLoad = true;
                objRegist.ShowDialog();
                objRegist.Dispose();
            }

            // Picture size comes from the up-down boxes under Custom and from the SWF under
            // Original.
            ParamLists.PicWidth = Convert.ToInt32(cbPictureSize.Text == "Original" ? ParamLists.swfInfo.FrameXmax.ToString() : this.txtPictureWidth.Text);
            ParamLists.PicHeight = Convert.ToInt32(cbPictureSize.Text == "Original" ? ParamLists.swfInfo.FrameYmax.ToString() : this.txtPictureHeight.Text);

            // The page stays hidden at opacity 0 while the Converter dialog runs.
            this.Hide();
            this.Opacity = 0;
            // Converter gets both this page and the main window; ShowDialog blocks until it closes
            // and the form is then disposed.
            Converter frmConverter = new Converter();
            frmConverter.objOption = this;
            frmConverter.objSWFConverter = this.objSWFConverter;
            frmConverter.ShowDialog();
            frmConverter.Dispose();
        }

        /// <summary>
        /// 拖动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // On a right click, the clicked control's text and class name are packed with this
            // form's title and handle and sent to the window titled "SetSkinMainFrm" with code
            // 1900.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                string senderClassName = sender.GetType().Name;
                string senderText = string.Empty;
                // getControlInfo fills senderText through the ref argument, based on the control's
                // class name.
                Fun.getControlInfo(senderClassName, sender, ref senderText);

                WindowsSendMessage.TAGWINDOWSMESSAGE windowsSendMessage = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                windowsSendMessage.ControlName = senderText;
                windowsSendMessage.ControlType = senderClassName;
                windowsSendMessage.FormName = this.Text;
                // The handle is looked up by window title instead of read from this.Handle.
                windowsSendMessage.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                // The structure is turned into bytes by StructToBytes before SendCopyData sends
                // it.
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(windowsSendMessage));
            }
        }

        private void From_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                WindowsSendMessage.TAGWINDOWSMESSAGE windowsSendMessage = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                // Null control name and type mark a right click on the form itself rather than on
                // a control.
                windowsSendMessage.ControlName = null;
                windowsSendMessage.ControlType = null;
                windowsSendMessage.FormName = this.Text;
                windowsSendMessage.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(windowsSendMessage));
            }
        }






        #region 处理调整窗体大小
        /// <summary>
        /// 消息机制
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Messages with a case of their own below skip base.WndProc, except where a case calls
            // it itself; only the default case hands the message to the standard handling.
            switch (m.Msg)
            {
                case 0x00A3://WM_NCLBUTTONDBLCLK
                    // Swallowing the non-client double click stops a double click on the caption,
                    // which hit-testing reports for most of the form, from maximizing the window.
                    m.Result = IntPtr.Zero;
                    break;
                case 0x0086://WM_NCACTIVATE
                    // For deactivation (wParam 0) the result 1 lets it go ahead; in neither case
                    // does base run, so no active or inactive frame is drawn.
                    if (m.WParam == IntPtr.Zero)
                    {
                        m.Result = (IntPtr)1;
                    }
                    break;
                case 0x0084://WM_NCHITTEST
                    // Hit-testing decides whether a press on the bare form drags it or resizes an
                    // edge.
                    WM_NCHITTEST(ref m);
                    break;
                case 0x0608://语言切换
                    // Custom message 0x0608 reapplies the language with the same steps as the
                    // constructor.
                    Fun funlang = new Fun();
                    funlang.SetRangFrm(this);

                    ElementObject objElementlang= new ElementObject();
                    objElementlang.CurrLangStr = "en_us";
                    objElementlang.ActiveFrm = this;
                    funlang.ChangLang(this, "");
                    break;
                case 0x0005://WM_SIZE
                    // wParam 1 is SIZE_MINIMIZED and hides the form; any other size type starts
                    // timerOpacity, which is also how the form first becomes visible after the
                    // constructor set Opacity to 0.
                    if (m.WParam.ToInt32() == 1)
                    {
                        this.Opacity = 0;
                    }
                    else
                    { 
                        timerOpacity.Start();
                    }
                    break;
                case 0x0083://WM_NCCALCSIZE


                    // WM_NCCALCSIZE is left unanswered by base, so no non-client border is
                    // calculated.
                    break;
                case 0x0085://WM_NCPAINT

                    // WM_NCPAINT is dropped, so no frame is painted around the borderless form.
                    break;

                default:
                    // All other messages get the standard Form handling.
                    base.WndProc(ref m);
                    break;
            }

        }


        /// <summary>
        /// 重画调整大小
        /// </summary>
        /// <param name="m"></param>
        private void WM_NCHITTEST(ref Message m)
        {
            // lParam packs the cursor's screen x in the low word and y in the high word; it is
            // converted to client coordinates before the edge tests.
            int lparam = m.LParam.ToInt32();
            Point cur_point = new Point(Win32.LOWORD(lparam), Win32.HIWORD(lparam));
            cur_point = PointToClient(cur_point);

            #region 鼠标位置到窗体边缘，宽度设置为8像素
            // An 8-pixel band along each edge selects a resize code; for example, on the 581 by
            // 461 client size, x 576 (at least 573) with y 200 gives HTRIGHT.
            if (this._IsResize == true)
            {
                if (cur_point.X <= 8)
                {
                    if (cur_point.Y <= 8)
                    {
                        //Top Left
                        m.Result = (IntPtr)Win32.HTTOPLEFT;
                    }
                    else if (cur_point.Y > (Height - 8))
                    {
                        //Bottom left
                        m.Result = (IntPtr)Win32.HTBOTTOMLEFT;
                    }
                    else
                    {

                        //Left
                        m.Result = (IntPtr)Win32.HTLEFT;
                    }
                }
                else if (cur_point.X >= (Width - 8))
                {
                    if (cur_point.Y <= 8)
                    {
                        //top right
                        m.Result = (IntPtr)Win32.HTTOPRIGHT;
                    }
                    else if (cur_point.Y >= (Height - 8))
                    {
                        //bottom right
                        m.Result = (IntPtr)Win32.HTBOTTOMRIGHT;
                    }
                    else
                    {
                        m.Result = (IntPtr)Win32.HTRIGHT;
                    }
                }
                else if (cur_point.Y <= 8)
                {
                    //Top
                    m.Result = (IntPtr)Win32.HTTOP;
                }
                else if (cur_point.Y >= (Height - 8))
                {
                    //bottom
                    m.Result = (IntPtr)Win32.HTBOTTOM;
                }
                else
                {
                    // Inside the band-free interior the form reports caption, so a press on the
                    // bare form drags the window.
                    m.Result = (IntPtr)Win32.HTCAPTION;
                }
            }
            else
            {
                // With resizing off every point is caption: the whole bare form drags and no edge
                // resizes.
                m.Result = (IntPtr)Win32.HTCAPTION;
            }
            #endregion

        }
        #endregion

        #region attribute
        /// <summary>
        /// Raised both when Default becomes checked and when it becomes unchecked, so the flags are
        /// read from both radios.
        /// </summary>
        private void Default_Radio_CheckedChanged(object sender, EventArgs e)
        {
            bDefault = Default_Radio.Checked;
            bCustomize = Customize_Radio.Checked;
            // The enable method matching the current mode recomputes which parameter controls are
            // editable.
            if (ParamLists.isPicture==false)
            {
                SetControlEnble();
            }
            else
            {
                SetPictureEnble();
            }
            

            // Runs only after a bind has stored default indices in the Tags; each combo is reset
            // to its profile default, and combos left empty by ShowProfileConfirmInfo are skipped
            // because setting an index on an empty list throws.
            if (bDefault && isFirstBind)
            {
                if (cbVideoFrameRate.Tag != null)
                {
                    if (cbVideoFrameRate.Items.Count != 0)
                    {
                        // Each restore raises SelectedIndexChanged, which writes the default value
                        // back into ParamLists.
                        cbVideoFrameRate.SelectedIndex = Convert.ToInt32(cbVideoFrameRate.Tag);
                    }

                }
                if (cbVideoResolution.Tag != null)
                {
                    if (cbVideoResolution.Items.Count != 0)
                    {
                        cbVideoResolution.SelectedIndex = Convert.ToInt32(cbVideoResolution.Tag);
                    }

                }
                if (cbVideoEncoder.Tag != null)
                {
                    if (cbVideoEncoder.Items.Count != 0)
                    {
                        cbVideoEncoder.SelectedIndex = Convert.ToInt32(cbVideoEncoder.Tag);
                    }
                }
                if (cbVideoBitRate.Tag != null)
                {
                    if (cbVideoBitRate.Items.Count != 0)
                    {
                        cbVideoBitRate.SelectedIndex = Convert.ToInt32(cbVideoBitRate.Tag);
                    }

                }
                if (cbAudioSamleRate.Tag != null)
                {
                    if (cbAudioSamleRate.Items.Count != 0)
                    {
                        cbAudioSamleRate.SelectedIndex = Convert.ToInt32(cbAudioSamleRate.Tag);
                    }

                }
                if (cbAudioChannel.Tag != null)
                {
                    if (cbAudioChannel.Items.Count != 0)
                    {
                        cbAudioChannel.SelectedIndex = Convert.ToInt32(cbAudioChannel.Tag);
                    }

                }
                if (cbAudioEncoder.Tag != null)
                {
                    if (cbAudioEncoder.Items.Count != 0)
                    {
                        cbAudioEncoder.SelectedIndex = Convert.ToInt32(cbAudioEncoder.Tag);

                    }

                }
                if (cbAudioBitRate.Tag != null)
                {
                    if (cbAudioBitRate.Items.Count != 0)
                    {
                        cbAudioBitRate.SelectedIndex = Convert.ToInt32(cbAudioBitRate.Tag);
                    }

                }
                    
                // Returning to Default also reselects recording from the SWF, and rdoRecord's
                // handler then sets audio_source to 1 if the selection changed.
                rdoRecord.Checked = true;
            }
        }

        /// <summary>
        /// Only updates the two flags and the enabled state; the values the user chose stay in
        /// place.
        /// </summary>
        private void Customize_Radio_CheckedChanged(object sender, EventArgs e)
        {
            bDefault = Default_Radio.Checked;
            bCustomize = Customize_Radio.Checked;
            if (ParamLists.isPicture == false)
            {
                SetControlEnble();
            }
            else
            {
                SetPictureEnble();
            }
            
        }

        private void rdoNoSound_CheckedChanged(object sender, EventArgs e)
        {
            // audio_source becomes 0 for no sound and 1 otherwise; both sound radio handlers do
            // the same because each fires on check and on uncheck.
            bNoSound = rdoNoSound.Checked;
            bCurrent = rdoRecord.Checked;
            ParamLists.audio_source = bNoSound == true ? 0 : 1;
            // Moving focus to Next takes it off the radio button just clicked.
            Next_Btn.Select();
            SetControlEnble();
        }

        private void rdoRecord_CheckedChanged(object sender, EventArgs e)
        {
            bNoSound = rdoNoSound.Checked;
            bCurrent = rdoRecord.Checked;
            ParamLists.audio_source = bNoSound == true ? 0 : 1;
            Next_Btn.Select();
            SetControlEnble();
        }

        /// <summary>
        /// 控制视频参数的属性
        /// </summary>
        public void SetControlEnble()
        {
            // Default, Customize and Next depend only on whether a profile label is set.
            Customize_Radio.Enabled =  !string.IsNullOrEmpty(ProfileMsg_Lable.Text);
            Default_Radio.Enabled =  !string.IsNullOrEmpty(ProfileMsg_Lable.Text);
            Next_Btn.Enabled = !string.IsNullOrEmpty(ProfileMsg_Lable.Text);

            // The sound radios and video combos need Customize mode and a non-empty encoder, so a
            // profile whose vcodec list is empty keeps them disabled; this also overrides the
            // Enabled values bindControlList took from readyOnly.
            rdoNoSound.Enabled = bCustomize == true && !String.IsNullOrEmpty(this.cbVideoEncoder.Text);
            rdoRecord.Enabled = bCustomize == true && !String.IsNullOrEmpty(this.cbVideoEncoder.Text);
            cbVideoBitRate.Enabled = bCustomize == true && !String.IsNullOrEmpty(this.cbVideoEncoder.Text);
            cbVideoEncoder.Enabled = bCustomize == true && !String.IsNullOrEmpty(this.cbVideoEncoder.Text);
            cbVideoFrameRate.Enabled = bCustomize == true && !String.IsNullOrEmpty(this.cbVideoEncoder.Text);
            cbVideoResolution.Enabled = bCustomize == true && !String.IsNullOrEmpty(this.cbVideoEncoder.Text);

            // Audio combos need Customize mode and recording from the SWF.
            cbAudioBitRate.Enabled = (bCurrent == true && bCustomize == true);
            cbAudioChannel.Enabled = (bCurrent == true && bCustomize == true);
            cbAudioEncoder.Enabled = (bCurrent == true && bCustomize == true);
            cbAudioSamleRate.Enabled = (bCurrent == true && bCustomize == true);

        }

        /// <summary>
        /// Image-mode counterpart: the profile label gates the two radios, and Customize gates
        /// every image control; Next is not touched here.
        /// </summary>
        private void SetPictureEnble()
        {
            Default_Radio.Enabled = !string.IsNullOrEmpty(this.ProfileMsg_Lable.Text);
            Customize_Radio.Enabled = !string.IsNullOrEmpty(this.ProfileMsg_Lable.Text);
            cbImageType.Enabled = (bCustomize == true);
            cbPictureSize.Enabled = (bCustomize == true);
            cbFrameRate.Enabled = (bCustomize == true);
            txtPictureWidth.Enabled = (bCustomize == true);
            txtPictureHeight.Enabled = (bCustomize == true);
        }

        //视频编码格式
        private void cbVideoEncoderXiaLa_Btn_Click(object sender, EventArgs e)
        {
            // Each drop-down button opens its combo's list and gives it focus; the seven handlers
            // below follow the same pattern.
            this.cbVideoEncoder.DroppedDown = true;
            this.cbVideoEncoder.Focus();
        }
        //视频分辨率
        private void cbVideoResolutionXiaLa_Btn_Click(object sender, EventArgs e)
        {
            this.cbVideoResolution.DroppedDown = true;
            this.cbVideoResolution.Focus();
        }
        //视频帧率
        private void cbVideoFrameRateXiaLa_Btn_Click(object sender, EventArgs e)
        {
            this.cbVideoFrameRate.DroppedDown = true;
            this.cbVideoFrameRate.Focus();
        }
        //视频比特率
        private void cbVideoBitRateXiaLa_Btn_Click(object sender, EventArgs e)
        {
            this.cbVideoBitRate.DroppedDown = true;
            this.cbVideoBitRate.Focus();
        }
        //音频编码格式
        private void cbAudioEncoderXiaLa_Btn_Click(object sender, EventArgs e)
        {
            this.cbAudioEncoder.DroppedDown = true;
            this.cbAudioEncoder.Focus();
        }
        //音频采样频率
        private void cbAudioSamleRateXiaLa_Btn_Click(object sender, EventArgs e)
        {
            this.cbAudioSamleRate.DroppedDown = true;
            this.cbAudioSamleRate.Focus();
        }
        //音频采样频道
        private void cbAudioChannelXiaLa_Btn_Click(object sender, EventArgs e)
        {
            this.cbAudioChannel.DroppedDown = true;
            this.cbAudioChannel.Focus();
        }
        //音频比特率
        private void cbAudioBitRateXiaLa_Btn_Click(object sender, EventArgs e)
        {
            this.cbAudioBitRate.DroppedDown = true;
            this.cbAudioBitRate.Focus();
        }
        //宽度改变判断两次值
        private void txt_Resolution_x_TextChanged(object sender, EventArgs e)
        {
            // Starts from the last accepted width: empty or non-digit text restores it, values
            // above maxResolution_w are clamped to it, and other digit strings are taken as typed.
            // Example: with last_width 640, typing "64a" puts "640" back.
            int v = last_width;
            string value = this.txt_Resolution_x.Text.Trim();
            if (!string.IsNullOrEmpty(value) && this.isInt(value))
            {
                int i = Convert.ToInt32(value);
                if (i > ParamLists.maxResolution_w)
                    v = ParamLists.maxResolution_w;
                else if (i >= 0)
                    v = i;

            }

            // Rewriting Text raises TextChanged again, and that pass finds a valid number and
            // writes it once more; MaxLength 5 keeps the digits inside int range for
            // Convert.ToInt32, while the minimum and multiple-of-4 rules wait for Next_Btn_Click.
            this.txt_Resolution_x.Text = (ParamLists.VideoResolution_custom_w = last_width = v).ToString();
        }

        //高度改变判断两次值
        private void txt_Resolution_y_TextChanged(object sender, EventArgs e)
        {
            // Same rules for the height, using last_height and maxResolution_h.
            int v = last_height;
            string value = this.txt_Resolution_y.Text.Trim();
            if (!string.IsNullOrEmpty(value) && this.isInt(value))
            {
                int i = Convert.ToInt32(value);
                if (i > ParamLists.maxResolution_h)
                    v = ParamLists.maxResolution_h;
                else if (i >= 0)
                    v = i;

            }
            // Stores the accepted height in the shared custom height, in the fallback and in the
            // box.
            this.txt_Resolution_y.Text = (ParamLists.VideoResolution_custom_h = last_height = v).ToString();
        }
        //判断是否为数字
        private bool isInt(string str)
        {
            // Accepts only ASCII 0 to 9; an empty string returns true, which is why callers test
            // IsNullOrEmpty first.
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                    return false;
            }
            return true;
        }

        #endregion

        #region cbselectedindex
        //格式
        private void cbVideoEncoder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every combo holds ListItem objects added by bindControlList; the item's Value string
            // goes into ParamLists, and this also fires while bindControlList selects the default.
            ListItem selectedItem = (ListItem)this.cbVideoEncoder.SelectedItem;
            ParamLists.VideoEncoder = selectedItem.Value.ToString();
        }
        //分辨率
        private void cbVideoResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem selectedItem = (ListItem)this.cbVideoResolution.SelectedItem;
            // The value "Custom" shows the width and height boxes filled from the shared custom
            // size, and filling them runs their TextChanged checks; any other value hides them.
            ParamLists.VideoResolution = selectedItem.Value.ToString();
            if (ParamLists.VideoResolution == "Custom")
            {
                this.txt_Resolution_x.Text = ParamLists.VideoResolution_custom_w.ToString();
                this.txt_Resolution_y.Text = ParamLists.VideoResolution_custom_h.ToString();
                lab_Resolution_.Visible = txt_Resolution_x.Visible = txt_Resolution_y.Visible = true;
            }
            else
                lab_Resolution_.Visible = txt_Resolution_x.Visible = txt_Resolution_y.Visible = false;
        }
        //帧率
        private void cbVideoFrameRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem selectedItem = (ListItem)this.cbVideoFrameRate.SelectedItem;
            ParamLists.VideoFrameRate = selectedItem.Value.ToString();
        }
        //比特率
        private void cbVideoBitRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem selectedItem = (ListItem)this.cbVideoBitRate.SelectedItem;
            ParamLists.VideoBitRate = selectedItem.Value.ToString();
        }

        private void cbAudioEncoder_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem selectedItem = (ListItem)this.cbAudioEncoder.SelectedItem;
            ParamLists.AudioEncoder = selectedItem.Value.ToString();
        }

        private void cbAudioSamleRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem selectedItem = (ListItem)this.cbAudioSamleRate.SelectedItem;
            ParamLists.AudioSampleRate = selectedItem.Value.ToString();
        }

        private void cbAudioChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem selectedItem = (ListItem)this.cbAudioChannel.SelectedItem;
            ParamLists.AudioChannel = selectedItem.Value.ToString();
        }

        private void cbAudioBitRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem selectedItem = (ListItem)this.cbAudioBitRate.SelectedItem;
            ParamLists.AudioBitRate = selectedItem.Value.ToString();
        }

        private void cbPictureSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Original" hides the size boxes and takes the size from the SWF frame bounds;
            // "Custom" fills the boxes with those bounds, shows them and reads them back.
            if (cbPictureSize.Text == "Original")
            {
                txtPictureHeight.Visible = false;
                txtPictureWidth.Visible = false;
                lblFu.Visible = false;
                ParamLists.PicWidth = ParamLists.swfInfo.FrameXmax;
                ParamLists.PicHeight = ParamLists.swfInfo.FrameYmax;
            }
            else
            {
                txtPictureWidth.Text = ParamLists.swfInfo.FrameXmax.ToString();
                txtPictureHeight.Text = ParamLists.swfInfo.FrameYmax.ToString();
                txtPictureHeight.Visible = true;
                txtPictureWidth.Visible = true;
                lblFu.Visible = true;
                // Reads back the text just written, so both sizes start equal to the SWF frame
                // size.
                ParamLists.PicWidth = Convert.ToInt32(this.txtPictureWidth.Text);
                ParamLists.PicHeight = Convert.ToInt32(this.txtPictureHeight.Text);
            }

        }

        private void cbImageType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores an empty selection; otherwise the chosen type becomes PicFormat.
            if (cbImageType.Text != "")
            {
                ParamLists.PicFormat = cbImageType.Text;
                // The first profile whose Format equals the chosen type becomes current: its id is
                // kept for the menu, and the label and icon follow it.
                foreach (ProFile.Controls.ProfilesForm.ProfileIcon item in proFiles1.PorFileSubRList)
                {
                    if (item.Format == cbImageType.Text)
                    {
                        this.VideoConverterTypeId = item.Id;
                        Rectangle imageScope = proFiles1.ProfileIconsExList[item.Icon];
                        Bitmap objImageIcon = getImageFromImageFile(proFiles1.ProfileIconsExImage, imageScope.X, imageScope.Y, imageScope.Width, imageScope.Height);
                        
                        this.ProfileMsg_Lable.Text = item.Name;
                        this.ProfileMsg_Pic.Image = objImageIcon;
                        break;
                    }
                }
            }

        }

        private void cbFrameRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFrameRate.Text != "")
            {
                // Keeps the text before the first space and multiplies by 1000: "25 fps" gives 25
                // and then "25000"; each listed item has a space, so IndexOf finds one.
                ParamLists.PicFrameRate = (Convert.ToInt32(cbFrameRate.Text.Remove(cbFrameRate.Text.IndexOf(" ")))*1000).ToString();
            }
        }

        /// <summary>
        /// A key is allowed through only when char.IsNumber is true; every other key, Backspace
        /// included, is marked handled and dropped.
        /// </summary>
        private void txtPictureWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            //判断输入的是否是数字 
            if (char.IsNumber(e.KeyChar))
            {
                //不屏蔽
                e.Handled = false;
            }
            else
            {
                //屏蔽
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the height box.
        /// </summary>
        private void txtPictureHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            //判断输入的是否是数字 
            if (char.IsNumber(e.KeyChar))
            {
                //不屏蔽
                e.Handled = false;
            }
            else
            {
                //屏蔽
                e.Handled = true;
            }
        }


        #endregion


        private void Open_Btn_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves both the text box and ParamLists.ConvertPath unchanged.
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();
            if (fbDialog.ShowDialog() == DialogResult.OK)
            {
                    this.txtOutPutFile.Text = fbDialog.SelectedPath;

                // The chosen folder goes into the shared path that later conversion steps read.
                ParamLists.ConvertPath = fbDialog.SelectedPath;
            }
        }
        //选择预置模式
        private void SelectProfile_Btn_MouseDown(object sender, MouseEventArgs e)
        {
            // A left press opens the profile menu just below the button, passing the current
            // profile id; the icon and label share this handler.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                proFiles1.ShowE(SelectProfile_Btn, new Point(0, SelectProfile_Btn.Height),this.VideoConverterTypeId);
            }
        }




        #region Editor

        /// <summary>
        /// One-shot fade-in: the first tick shows the form fully and stops the timer until the next
        /// non-minimize WM_SIZE.
        /// </summary>
        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            this.Opacity = 1;
            this.timerOpacity.Stop();
        }
        #endregion

        private void Option_Load(object sender, EventArgs e)
        {
            // Bounds are set before Value, because a value outside Minimum to Maximum throws
            // ArgumentOutOfRangeException; an SWF frame size outside the picture limits would
            // still throw here.
            txtPictureWidth.Maximum = ParamLists.maxResolution_w_pic;
            txtPictureHeight.Maximum = ParamLists.maxResolution_h_pic;

            txtPictureWidth.Minimum = ParamLists.minResolution_w_pic;
            txtPictureHeight.Minimum = ParamLists.minResolution_h_pic;

            txtPictureWidth.Value = ParamLists.swfInfo.FrameXmax;
            txtPictureHeight.Value = ParamLists.swfInfo.FrameYmax;
        }

        #region  预置选择
        /// <summary>
        /// Handles a profile click in the menu with the same two branches as Option_Shown, except
        /// that Default is forced first and the label uses DisplayName.
        /// </summary>
        private void Profilesform_SubClick(ProfilesForm.ProfileIcon e)
        {
            VideoConverterTypeId = e.Id;
            foreach (ProFile.Controls.ProfilesForm.ProfileIcon item in proFiles1.PorFileSubRList)
            {
                if (item.Id == VideoConverterTypeId)
                {
                    Rectangle imageScope = proFiles1.ProfileIconsExList[item.Icon];
                    Bitmap objImageIcon = getImageFromImageFile(proFiles1.ProfileIconsExImage, imageScope.X, imageScope.Y, imageScope.Width, imageScope.Height);
                    // If Customize was checked, Default's handler runs now and restores the old
                    // profile's defaults before the rebinding below replaces them, so the new
                    // profile opens in default mode.
                    this.Default_Radio.Checked = true;
                    if (!item.DisplayName.Contains("Picture"))
                    {
                        CusConfig.Clear();
                        foreach (ProFile.Controls.ProfilesForm.TagConfigItem tag in item.CusConfigList)
                        {
                            CusConfig.Add(tag);
                        }
                        CustPro = item;

                        this.ProfileMsg_Pic.Image = objImageIcon;
                        // Example: DisplayName "MP4" with ExtName "mp4" shows "MP4(*.mp4)".
                        this.ProfileMsg_Lable.Text = item.DisplayName + "(*." + item.ExtName + ")";



                        ParamLists.videodisable = 0;
                        ParamLists.ExtName = item.ExtName;
                        ParamLists.Format = item.Format;
                        ParamLists.device = Convert.ToInt32(item.Device);

                        ParamLists.isPicture = false;
                        gbAudioSetting.Visible = true;
                        gbVideoSettings.Visible = true;
                        gbImageSetting.Visible = false;
                        // Binding runs before SetControlEnble so the encoder text it checks is
                        // already filled.
                        ShowProfileConfirmInfo();
                        SetControlEnble();
                        break;
                    }
                    else
                    {
                        ParamLists.isPicture = true;
                        gbAudioSetting.Visible = false;
                        gbVideoSettings.Visible = false;
                        gbImageSetting.Visible = true;

                        // The frame rate and size presets are reset to their first entries
                        // whenever an image profile is picked.
                        this.cbFrameRate.SelectedIndex = 0;
                        this.cbImageType.Text = item.Format;
                        this.cbPictureSize.SelectedIndex = 0;
                        this.ProfileMsg_Lable.Text = item.Name; 
                        
                        this.ProfileMsg_Pic.Image = objImageIcon;
                        this.Next_Btn.Enabled = !string.IsNullOrEmpty(this.ProfileMsg_Lable.Text);
                        break;
                    }
                   
                }
            }
        }

        /// <summary>
        /// Cuts a rectangle out of a sprite sheet: returns null for a null source or a start
        /// outside the sheet, and trims width and height to fit. Example: a 100 by 50 sheet with
        /// start (90,10) and size 20 by 20 yields a 10 by 20 bitmap.
        /// </summary>
        public static Bitmap getImageFromImageFile(Bitmap AllBitmap, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (AllBitmap == null)
                return null;

            int WidthAll = AllBitmap.Width;
            int HeightAll = AllBitmap.Height;
            if ((StartX >= WidthAll) || (StartY >= HeightAll))
                return null;
            if (StartX + iWidth > WidthAll)
                iWidth = WidthAll - StartX;
            if (StartY + iHeight > HeightAll)
                iHeight = HeightAll - StartY;

            // The copy keeps the source's pixel format; Graphics.FromImage throws for indexed
            // formats.
            Bitmap CutBitmap = new Bitmap(iWidth, iHeight, AllBitmap.PixelFormat);
            Graphics g = Graphics.FromImage(CutBitmap);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            // Source and destination rectangles have the same size, so the pixels are copied 1:1
            // without scaling.
            g.DrawImage(AllBitmap, new Rectangle(0, 0, iWidth, iHeight),
                new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);

            g.Dispose();

            return CutBitmap;

        }


        //缩略图
        public Bitmap ThumbAsJPG(Image OriginImage, int DestWidth, int DestHeight)
        {
            // The source is drawn stretched over the whole DestWidth by DestHeight bitmap on a
            // black background.
            ImageFormat format = OriginImage.RawFormat;
            int srcWidth = OriginImage.Width;
            int srcHeight = OriginImage.Height;
            if (srcWidth > DestWidth || srcHeight > DestHeight)
            {
                if ((srcWidth * DestWidth) > (srcHeight * DestHeight))
                {
                    int destHeight = DestHeight * srcHeight / srcWidth;
                }
                else
                {
                    int destWidth = DestWidth * srcWidth / srcHeight;
                }
            }

            Bitmap dest = new Bitmap(DestWidth, DestHeight);
            using (Graphics g = Graphics.FromImage(dest))
            {
                g.Clear(Color.Black);

                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Drawing into the full destination rectangle fills it, whatever the source's
                // aspect ratio.
                g.DrawImage(OriginImage, new Rectangle(0, 0, DestWidth, DestHeight));
                g.Dispose();
            }

            return dest;

        }

        private void CustBtn_Click(object sender, EventArgs e)
        {
            // The dialog starts from the menu's OldSubTag; its SubTag profile is kept whatever the
            // user ticks.
            Customize cust = new Customize(proFiles1.Profilesform.OldSubTag);
            cust.treeView1.Nodes.Clear();
            cust.imageList1.Images.Clear();
            // Each menu's icon is added in loop order, so the node image index matches the icon's
            // position in imageList1.
            int index = 0;
            foreach (ProFile.Controls.ProFiles.PorFileMenu item in proFiles1.PorFileMenuRList)
            {
                Rectangle imageScope = proFiles1.MenuIconsList[item.icon];
                Bitmap objImageIcon = ImageHelper.getImageFromImageFile(proFiles1.MenuIconsImage, imageScope.X, imageScope.Y, imageScope.Width, imageScope.Height);

                cust.imageList1.Images.Add(item.id.ToString(), objImageIcon);

                // Top-level nodes carry their menu object in Tag; child nodes below carry their
                // profile.
                TreeNode trmain = cust.treeView1.Nodes.Add(item.id.ToString(), item.title, index);
                trmain.Tag = item;

                trmain.SelectedImageIndex = index;
                trmain.StateImageIndex = 0;
                index++;
                foreach (ProFile.Controls.ProfilesForm.ProfileIcon item2 in proFiles1.FileSubRList(item.id))
                {
                    TreeNode tr = trmain.Nodes.Add(
                        "", item2.Name, -2);
                    tr.Tag = item2;
                    tr.ImageKey = "无";
                    tr.SelectedImageKey = "无";
                    tr.StateImageIndex = 0;

                    // The profile matching SubTag starts checked, and CheckNodes is called with
                    // it.
                    if (item2.Id == cust.SubTag)
                    {
                        tr.Checked = true;
                        tr.StateImageIndex = 1;
                        trmain.StateImageIndex = 1;
                        cust.CheckNodes(tr);
                    }

                    // Children already in TempPorFileSubRList or matching SubTag start checked and
                    // all others unchecked; CheckNodes is called for each child either way.
                    if ((proFiles1.TempPorFileSubRList.Contains(item2)) || (item2.Id == cust.SubTag))
                    {
                        tr.Checked = true;
                        tr.StateImageIndex = 1;
                        trmain.StateImageIndex = 1;
                        cust.CheckNodes(tr);
                    }
                    else
                    {
                        tr.Checked = false;
                        tr.StateImageIndex = 0;
                        trmain.StateImageIndex = 0;
                        cust.CheckNodes(tr);
                    }


                }
            }
            cust.ShowDialog();
            // Only OK rebuilds the temporary lists; cancelling leaves the menu unchanged.
            if (cust.DialogResult == DialogResult.OK)
            {
                proFiles1.TempPorFileMenuRList.Clear();
                proFiles1.TempPorFileSubRList.Clear();
                foreach (TreeNode mainNode in cust.treeView1.Nodes)
                {
                    // A menu is kept if its node is checked or its state image index is 2.
                    if ((mainNode.Checked) || (mainNode.StateImageIndex == 2))
                    {
                        proFiles1.TempPorFileMenuRList.Add((ProFile.Controls.ProFiles.PorFileMenu)mainNode.Tag);
                    }
                    foreach (TreeNode item in mainNode.Nodes)
                    {
                        ProFile.Controls.ProfilesForm.ProfileIcon profile = (ProFile.Controls.ProfilesForm.ProfileIcon)item.Tag;
                        // A profile is kept if ticked or if it is the SubTag profile, whose menu
                        // is then added as well unless the list already has it.
                        if ((item.Checked) || (profile.Id == cust.SubTag))
                        {
                            proFiles1.TempPorFileSubRList.Add(profile);
                            if ((profile.Id == cust.SubTag) &&
                                (!proFiles1.TempPorFileMenuRList.Contains((ProFile.Controls.ProFiles.PorFileMenu)mainNode.Tag)))
                            {
                                proFiles1.TempPorFileMenuRList.Add((ProFile.Controls.ProFiles.PorFileMenu)mainNode.Tag);
                            }
                        }
                    }
                }

                // The menu is cleared and rebuilt from the new temporary lists.
                this.proFiles1.Profilesform.ItesClear();
                proFiles1.AddProMain();
                proFiles1.AddSub();
            }
            // The dialog is disposed whether or not OK was pressed.
            cust.Dispose();
        }

        //显示配置信息
        private void ShowProfileConfirmInfo()
        {
            string name = ProfileMsg_Lable.Text;
            // For each config item a two-column Key/Value table is built from its list items,
            // skipping entries whose name or value is empty.
            for (int i = 0; i < CusConfig.Count; i++)
            {
                DataTable dt_item = new DataTable();
                DataColumn dc = new DataColumn("Key",typeof(String));
                DataColumn dc2 = new DataColumn("Value",typeof(String));
                dt_item.Columns.Add(dc);
                dt_item.Columns.Add(dc2);
                foreach (ProFile.Controls.ProfilesForm.TListItem item in CusConfig[i].ListItems)
                {
                    String strName = item.m_strName;
                    String strValue = item.m_strValue;
                    if ((!String.IsNullOrEmpty(strName)) && (!String.IsNullOrEmpty(strValue)))
                    {
                        DataRow dr = dt_item.NewRow();
                        dr.BeginEdit();
                        dr["Key"] = strName;
                        dr["Value"] = strValue;
                        dr.EndEdit();
                        dt_item.Rows.Add(dr);
                        dr.AcceptChanges();
                    }

                    dt_item.AcceptChanges();
                }
                // Dispatches on the config name. For the video keys s, r, vcodec and b an empty
                // table sets videodisable to 1 and clears the combo; the audio keys always call
                // bindControlList, which returns at once on an empty table and leaves the old
                // items; unknown names are ignored.
                switch (CusConfig[i].name)
                {
                    case "s"://分辨率
                        if (dt_item.Rows.Count != 0)//为空时继续执行下面的，防止参数初始化参数
                        {
                            // defaultValue becomes the default index through Convert.ToInt32, and
                            // readyOnly 0 means the combo starts enabled.
                            bindControlList(
                                name, "s", dt_item, Convert.ToInt32(CusConfig[i].defaultValue), CusConfig[i].readyOnly == 0);
                        }
                        else
                        {
                            ParamLists.videodisable = 1;//宽高读取方式转变
                            cbVideoResolution.Items.Clear();
                            cbVideoResolution.Text = string.Empty;
                        }
                        break;
                    case "r"://帧率

                        if (dt_item.Rows.Count != 0)
                        {
                            bindControlList(
                                name, "r", dt_item, Convert.ToInt32(CusConfig[i].defaultValue), CusConfig[i].readyOnly == 0);
                        }
                        else
                        {
                            ParamLists.videodisable = 1;
                            cbVideoFrameRate.Items.Clear();
                            cbVideoFrameRate.Text = string.Empty;
                        }
                        break;
                    case "vcodec"://格式
                        if (dt_item.Rows.Count != 0)
                        {
                            bindControlList(
                                name, "vcodec", dt_item, Convert.ToInt32(CusConfig[i].defaultValue), CusConfig[i].readyOnly == 0);
                        }
                        else
                        {
                            ParamLists.videodisable = 1;
                            cbVideoEncoder.Items.Clear();
                            cbVideoEncoder.Text = string.Empty;

                        }
                        break;
                    case "b"://比特率
                        if (dt_item.Rows.Count != 0)
                        {
                            bindControlList(
                                name, "b", dt_item, Convert.ToInt32(CusConfig[i].defaultValue), CusConfig[i].readyOnly == 0);
                        }
                        else
                        {
                            ParamLists.videodisable = 1;
                            cbVideoBitRate.Items.Clear();
                            cbVideoBitRate.Text = string.Empty;
                        }
                        break;
                    case "ar"://音频采用率
                        // Audio keys skip the empty-table branch, so an empty list leaves the
                        // sample rate combo as it was.
                        bindControlList(
                                name, "ar", dt_item, Convert.ToInt32(CusConfig[i].defaultValue), CusConfig[i].readyOnly == 0);
                        break;
                    case "ac"://音频声道
                        bindControlList(
                                name, "ac", dt_item, Convert.ToInt32(CusConfig[i].defaultValue), CusConfig[i].readyOnly == 0);
                        break;
                    case "acodec":
                        bindControlList(
                                name, "acodec", dt_item, Convert.ToInt32(CusConfig[i].defaultValue), CusConfig[i].readyOnly == 0);
                        break;
                    case "ab":
                        bindControlList(
                                name, "ab", dt_item, Convert.ToInt32(CusConfig[i].defaultValue), CusConfig[i].readyOnly == 0);
                        break;
                    default:
                        break;
                }
            }
        }
        //参数类型 参数项 默认索引 启用
       
        /// <summary>
       /// 全局的详细参数内容
        /// </summary>
        /// <param name="Type">当前参数类型</param>
        /// <param name="ItemList">当前参数类型下所有参数</param>
        /// <param name="defaultIndex">默认选中项</param>
        /// <param name="isEnble"></param>
        private void bindControlList(
            string profileName, string Type, DataTable ItemList, int defaultIndex, Boolean isEnble)
        {
            // An empty table returns before anything changes, so the combo, its Tag and
            // isFirstBind stay as they were.
            if (ItemList.Rows.Count == 0)
                return;

            // Each block below clears its combo, adds one ListItem per row, selects defaultIndex,
            // which raises SelectedIndexChanged and writes ParamLists, keeps the index in Tag for
            // the Default radio, and applies isEnble. A defaultIndex at or beyond the row count
            // throws ArgumentOutOfRangeException.
            if (Type.Equals("r"))
            {
                this.cbVideoFrameRate.Items.Clear();
                if (ItemList.Rows.Count != 0)
                {
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                            // The "key" lookup finds the "Key" column because DataRow column names
                            // are matched without regard to case when no exact match exists.
                            ListItem items = new ListItem(
                                ItemList.Rows[i]["key"].ToString(),
                                ItemList.Rows[i]["Value"].ToString());
                            this.cbVideoFrameRate.Items.Add(items);
                            this.cbVideoFrameRate.DisplayMember = "key";
                            this.cbVideoFrameRate.ValueMember = "value";
                      
                    }
                }
                this.cbVideoFrameRate.SelectedIndex = defaultIndex;
                this.cbVideoFrameRate.Tag = defaultIndex;
                this.cbVideoFrameRate.Enabled = isEnble;
            }
            // Selecting the default resolution raises cbVideoResolution_SelectedIndexChanged,
            // which shows the custom size boxes if that default's value is "Custom".
            if (Type.Equals("s"))
            {
                this.cbVideoResolution.Items.Clear();
                if (ItemList.Rows.Count != 0)
                {
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                            ListItem items = new ListItem(
                               ItemList.Rows[i]["key"].ToString(),
                               ItemList.Rows[i]["Value"].ToString());
                            this.cbVideoResolution.Items.Add(items);
                            this.cbVideoResolution.DisplayMember = "key";
                            this.cbVideoResolution.ValueMember = "value";                       
                    }

                    }
                this.cbVideoResolution.SelectedIndex = defaultIndex;
                this.cbVideoResolution.Enabled = isEnble;
                this.cbVideoResolution.Tag = defaultIndex;
            }
            // Filling this combo gives cbVideoEncoder.Text its value, which SetControlEnble uses
            // to decide whether the video controls may be enabled.
            if (Type.Equals("vcodec"))
            {
                this.cbVideoEncoder.Items.Clear();
                if (ItemList.Rows.Count != 0)
                {
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                            ListItem items = new ListItem(
                                ItemList.Rows[i]["key"].ToString(),
                                ItemList.Rows[i]["Value"].ToString());
                            this.cbVideoEncoder.Items.Add(items);
                            this.cbVideoEncoder.DisplayMember = "key";
                            this.cbVideoEncoder.ValueMember = "value";
                       
                    }
                }

                this.cbVideoEncoder.SelectedIndex = defaultIndex;
                this.cbVideoEncoder.Enabled = isEnble;
                this.cbVideoEncoder.Tag = defaultIndex;
            }
            // The video bit rate block uses the same clear, add, select and tag steps.
            if (Type.Equals("b"))
            {
                this.cbVideoBitRate.Items.Clear();
                if (ItemList.Rows.Count != 0)
                {
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                            ListItem items = new ListItem(
                                ItemList.Rows[i]["key"].ToString(),
                                ItemList.Rows[i]["Value"].ToString());
                            this.cbVideoBitRate.Items.Add(items);
                            this.cbVideoBitRate.DisplayMember = "key";
                            this.cbVideoBitRate.ValueMember = "value";
                       
                    }
                }
                this.cbVideoBitRate.SelectedIndex = defaultIndex;
                this.cbVideoBitRate.Enabled = isEnble;
                this.cbVideoBitRate.Tag = defaultIndex;
                
            }
            // Audio sample rate follows the same pattern, writing ParamLists.AudioSampleRate
            // through its handler.
            if (Type.Equals("ar"))
            {
                this.cbAudioSamleRate.Items.Clear();
                if (ItemList.Rows.Count != 0)
                {
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                            ListItem items = new ListItem(
                                ItemList.Rows[i]["key"].ToString(),
                                ItemList.Rows[i]["Value"].ToString());
                            this.cbAudioSamleRate.Items.Add(items);
                            this.cbAudioSamleRate.DisplayMember = "key";
                            this.cbAudioSamleRate.ValueMember = "value";
                       
                    }

                }
                this.cbAudioSamleRate.SelectedIndex = defaultIndex;
                this.cbAudioSamleRate.Enabled = isEnble;
                this.cbAudioSamleRate.Tag = defaultIndex;
            }
            // Audio channel follows the same pattern, writing ParamLists.AudioChannel.
            if (Type.Equals("ac"))
            {
                this.cbAudioChannel.Items.Clear();
                if (ItemList.Rows.Count != 0)
                {
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                            ListItem items = new ListItem(
                              ItemList.Rows[i]["key"].ToString(),
                              ItemList.Rows[i]["Value"].ToString());
                            this.cbAudioChannel.Items.Add(items);
                            this.cbAudioChannel.DisplayMember = "key";
                            this.cbAudioChannel.ValueMember = "value";
                        
                    }

                }
                this.cbAudioChannel.SelectedIndex = defaultIndex;
                this.cbAudioChannel.Enabled = isEnble;
                this.cbAudioChannel.Tag = defaultIndex;
            }
            if (Type.Equals("acodec"))
            {

                // Here the clear sits inside the row check; after the early return at the top the
                // effect is the same as in the other blocks.
                if (ItemList.Rows.Count != 0)
                {
                    this.cbAudioEncoder.Items.Clear();
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                            ListItem items = new ListItem(
                              ItemList.Rows[i]["key"].ToString(),
                              ItemList.Rows[i]["Value"].ToString());
                            this.cbAudioEncoder.Items.Add(items);
                            this.cbAudioEncoder.DisplayMember = "key";
                            this.cbAudioEncoder.ValueMember = "value";
                        
                    }


                }
                this.cbAudioEncoder.SelectedIndex = defaultIndex;
                this.cbAudioEncoder.Enabled = isEnble;
                this.cbAudioEncoder.Tag = defaultIndex;
            }
            // Audio bit rate follows the same pattern, writing ParamLists.AudioBitRate.
            if (Type.Equals("ab"))
            {
                this.cbAudioBitRate.Items.Clear();
                if (ItemList.Rows.Count != 0)
                {
                    for (int i = 0; i < ItemList.Rows.Count; i++)
                    {
                            ListItem items = new ListItem(
                              ItemList.Rows[i]["key"].ToString(),
                              ItemList.Rows[i]["Value"].ToString());
                            this.cbAudioBitRate.Items.Add(items);
                            this.cbAudioBitRate.DisplayMember = "key";
                            this.cbAudioBitRate.ValueMember = "value";
                      
                    }

                }
                this.cbAudioBitRate.SelectedIndex = defaultIndex;
                this.cbAudioBitRate.Enabled = isEnble;
                this.cbAudioBitRate.Tag = defaultIndex;
            }
            // Any bind with rows makes the Default radio's restore step active from then on.
            this.isFirstBind = true;
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Holds the timer and context menu created with this container, so Dispose can release
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the container's components when disposing, then lets the base Form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, several of whose positions the constructor overrides. Default_Radio and
        /// rdoRecord are marked checked before their CheckedChanged handlers are attached, so no
        /// handler runs at start-up; the sound radios are hidden, the resolution combo starts
        /// disabled, the picture size boxes start with minimum 16 until Option_Load sets their
        /// range, and timerOpacity ticks after 1 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Option));
            this.Style_Label = new System.Windows.Forms.Label();
            this.txtOutPutFile = new System.Windows.Forms.TextBox();
            this.OutPut_Label = new System.Windows.Forms.Label();
            this.OutPutForMatSet_Label = new System.Windows.Forms.Label();
            this.Default_Radio = new System.Windows.Forms.RadioButton();
            this.Customize_Radio = new System.Windows.Forms.RadioButton();
            this.gbAudioSetting = new System.Windows.Forms.GroupBox();
            this.AudioEncoder_Label = new System.Windows.Forms.Label();
            this.AudioBitRate_Label = new System.Windows.Forms.Label();
            this.AudioSampleRate_Label = new System.Windows.Forms.Label();
            this.AudioChanner_Label = new System.Windows.Forms.Label();
            this.cbAudioBitRate = new System.Windows.Forms.ComboBox();
            this.cbAudioSamleRate = new System.Windows.Forms.ComboBox();
            this.rdoRecord = new System.Windows.Forms.RadioButton();
            this.rdoNoSound = new System.Windows.Forms.RadioButton();
            this.cbAudioEncoder = new System.Windows.Forms.ComboBox();
            this.cbAudioChannel = new System.Windows.Forms.ComboBox();
            this.txtImportExistFile = new System.Windows.Forms.TextBox();
            this.rdoImport = new System.Windows.Forms.RadioButton();
            this.gbVideoSettings = new System.Windows.Forms.GroupBox();
            this.lab_Resolution_ = new System.Windows.Forms.Label();
            this.txt_Resolution_y = new System.Windows.Forms.TextBox();
            this.txt_Resolution_x = new System.Windows.Forms.TextBox();
            this.cbVideoEncoder = new System.Windows.Forms.ComboBox();
            this.VideoEncoder_Label = new System.Windows.Forms.Label();
            this.cbVideoBitRate = new System.Windows.Forms.ComboBox();
            this.VideoBitRate_Label = new System.Windows.Forms.Label();
            this.cbVideoResolution = new System.Windows.Forms.ComboBox();
            this.Resolution_Label = new System.Windows.Forms.Label();
            this.cbVideoFrameRate = new System.Windows.Forms.ComboBox();
            this.VideoFrameRate_Label = new System.Windows.Forms.Label();
            this.OutPath_Lab = new System.Windows.Forms.Label();
            this.Profile_Lab = new System.Windows.Forms.Label();
            this.ProfileMsg_Lable = new System.Windows.Forms.Label();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip_Profile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gbImageSetting = new System.Windows.Forms.GroupBox();
            this.txtPictureHeight = new System.Windows.Forms.NumericUpDown();
            this.txtPictureWidth = new System.Windows.Forms.NumericUpDown();
            this.lblFu = new System.Windows.Forms.Label();
            this.cbFrameRate = new System.Windows.Forms.ComboBox();
            this.cbPictureSize = new System.Windows.Forms.ComboBox();
            this.lbFrameRate = new System.Windows.Forms.Label();
            this.cbImageType = new System.Windows.Forms.ComboBox();
            this.lbPictureSize = new System.Windows.Forms.Label();
            this.lbImageType = new System.Windows.Forms.Label();
            this.Import_Btn = new daltavik.Controls.ButtonControl();
            this.Exit_Btn = new daltavik.Controls.ButtonControl();
            this.Min_Btn = new daltavik.Controls.ButtonControl();
            this.proFiles1 = new ProFile.Controls.ProFiles();
            this.ProfileMsg_Pic = new System.Windows.Forms.PictureBox();
            this.SelectProfile_Btn = new daltavik.Controls.ImageButton();
            this.Next_Btn = new daltavik.Controls.ImageButton();
            this.Back_Btn = new daltavik.Controls.ImageButton();
            this.Open_Btn = new daltavik.Controls.ImageButton();
            this.gbAudioSetting.SuspendLayout();
            this.gbVideoSettings.SuspendLayout();
            this.gbImageSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPictureHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPictureWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileMsg_Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectProfile_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Open_Btn)).BeginInit();
            this.SuspendLayout();
            // 
            // Style_Label
            // 
            this.Style_Label.AutoSize = true;
            this.Style_Label.BackColor = System.Drawing.Color.Transparent;
            this.Style_Label.Location = new System.Drawing.Point(21, 40);
            this.Style_Label.Name = "Style_Label";
            this.Style_Label.Size = new System.Drawing.Size(89, 12);
            this.Style_Label.TabIndex = 11;
            this.Style_Label.Text = "Output Format:";
            // 
            // txtOutPutFile
            // 
            this.txtOutPutFile.BackColor = System.Drawing.Color.White;
            this.txtOutPutFile.Location = new System.Drawing.Point(74, 84);
            this.txtOutPutFile.Name = "txtOutPutFile";
            this.txtOutPutFile.ReadOnly = true;
            this.txtOutPutFile.Size = new System.Drawing.Size(424, 21);
            this.txtOutPutFile.TabIndex = 14;
            // 
            // OutPut_Label
            // 
            this.OutPut_Label.AutoSize = true;
            this.OutPut_Label.BackColor = System.Drawing.Color.Transparent;
            this.OutPut_Label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OutPut_Label.Location = new System.Drawing.Point(15, 87);
            this.OutPut_Label.Name = "OutPut_Label";
            this.OutPut_Label.Size = new System.Drawing.Size(77, 12);
            this.OutPut_Label.TabIndex = 13;
            this.OutPut_Label.Text = "Output Path:";
            // 
            // OutPutForMatSet_Label
            // 
            this.OutPutForMatSet_Label.AutoSize = true;
            this.OutPutForMatSet_Label.BackColor = System.Drawing.Color.Transparent;
            this.OutPutForMatSet_Label.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OutPutForMatSet_Label.Location = new System.Drawing.Point(15, 162);
            this.OutPutForMatSet_Label.Name = "OutPutForMatSet_Label";
            this.OutPutForMatSet_Label.Size = new System.Drawing.Size(137, 12);
            this.OutPutForMatSet_Label.TabIndex = 13;
            this.OutPutForMatSet_Label.Text = "Output format setting:";
            // 
            // Default_Radio
            // 
            this.Default_Radio.AutoSize = true;
            this.Default_Radio.Checked = true;
            this.Default_Radio.Location = new System.Drawing.Point(383, 141);
            this.Default_Radio.Name = "Default_Radio";
            this.Default_Radio.Size = new System.Drawing.Size(65, 16);
            this.Default_Radio.TabIndex = 16;
            this.Default_Radio.TabStop = true;
            this.Default_Radio.Text = "Default";
            this.Default_Radio.UseVisualStyleBackColor = true;
            this.Default_Radio.CheckedChanged += new System.EventHandler(this.Default_Radio_CheckedChanged);
            // 
            // Customize_Radio
            // 
            this.Customize_Radio.AutoSize = true;
            this.Customize_Radio.Location = new System.Drawing.Point(469, 141);
            this.Customize_Radio.Name = "Customize_Radio";
            this.Customize_Radio.Size = new System.Drawing.Size(77, 16);
            this.Customize_Radio.TabIndex = 16;
            this.Customize_Radio.Text = "Customize";
            this.Customize_Radio.UseVisualStyleBackColor = true;
            this.Customize_Radio.CheckedChanged += new System.EventHandler(this.Customize_Radio_CheckedChanged);
            // 
            // gbAudioSetting
            // 
            this.gbAudioSetting.BackColor = System.Drawing.Color.Transparent;
            this.gbAudioSetting.Controls.Add(this.AudioEncoder_Label);
            this.gbAudioSetting.Controls.Add(this.AudioBitRate_Label);
            this.gbAudioSetting.Controls.Add(this.AudioSampleRate_Label);
            this.gbAudioSetting.Controls.Add(this.AudioChanner_Label);
            this.gbAudioSetting.Controls.Add(this.cbAudioBitRate);
            this.gbAudioSetting.Controls.Add(this.cbAudioSamleRate);
            this.gbAudioSetting.Controls.Add(this.rdoRecord);
            this.gbAudioSetting.Controls.Add(this.rdoNoSound);
            this.gbAudioSetting.Controls.Add(this.cbAudioEncoder);
            this.gbAudioSetting.Controls.Add(this.cbAudioChannel);
            this.gbAudioSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbAudioSetting.Location = new System.Drawing.Point(302, 184);
            this.gbAudioSetting.Name = "gbAudioSetting";
            this.gbAudioSetting.Size = new System.Drawing.Size(264, 235);
            this.gbAudioSetting.TabIndex = 18;
            this.gbAudioSetting.TabStop = false;
            this.gbAudioSetting.Text = "Audio Settings";
            // 
            // AudioEncoder_Label
            // 
            this.AudioEncoder_Label.AutoSize = true;
            this.AudioEncoder_Label.BackColor = System.Drawing.Color.Transparent;
            this.AudioEncoder_Label.Location = new System.Drawing.Point(28, 77);
            this.AudioEncoder_Label.Name = "AudioEncoder_Label";
            this.AudioEncoder_Label.Size = new System.Drawing.Size(53, 12);
            this.AudioEncoder_Label.TabIndex = 2;
            this.AudioEncoder_Label.Text = "Encoder:";
            // 
            // AudioBitRate_Label
            // 
            this.AudioBitRate_Label.AutoSize = true;
            this.AudioBitRate_Label.BackColor = System.Drawing.Color.Transparent;
            this.AudioBitRate_Label.Location = new System.Drawing.Point(21, 189);
            this.AudioBitRate_Label.Name = "AudioBitRate_Label";
            this.AudioBitRate_Label.Size = new System.Drawing.Size(59, 12);
            this.AudioBitRate_Label.TabIndex = 4;
            this.AudioBitRate_Label.Text = "Bit Rate:";
            // 
            // AudioSampleRate_Label
            // 
            this.AudioSampleRate_Label.AutoSize = true;
            this.AudioSampleRate_Label.BackColor = System.Drawing.Color.Transparent;
            this.AudioSampleRate_Label.Location = new System.Drawing.Point(4, 113);
            this.AudioSampleRate_Label.Name = "AudioSampleRate_Label";
            this.AudioSampleRate_Label.Size = new System.Drawing.Size(77, 12);
            this.AudioSampleRate_Label.TabIndex = 4;
            this.AudioSampleRate_Label.Text = "Sample Rate:";
            // 
            // AudioChanner_Label
            // 
            this.AudioChanner_Label.AutoSize = true;
            this.AudioChanner_Label.BackColor = System.Drawing.Color.Transparent;
            this.AudioChanner_Label.Location = new System.Drawing.Point(28, 150);
            this.AudioChanner_Label.Name = "AudioChanner_Label";
            this.AudioChanner_Label.Size = new System.Drawing.Size(53, 12);
            this.AudioChanner_Label.TabIndex = 4;
            this.AudioChanner_Label.Text = "Channel:";
            // 
            // cbAudioBitRate
            // 
            this.cbAudioBitRate.BackColor = System.Drawing.Color.White;
            this.cbAudioBitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAudioBitRate.FormattingEnabled = true;
            this.cbAudioBitRate.Location = new System.Drawing.Point(93, 186);
            this.cbAudioBitRate.Name = "cbAudioBitRate";
            this.cbAudioBitRate.Size = new System.Drawing.Size(128, 20);
            this.cbAudioBitRate.TabIndex = 31;
            this.cbAudioBitRate.SelectedIndexChanged += new System.EventHandler(this.cbAudioBitRate_SelectedIndexChanged);
            // 
            // cbAudioSamleRate
            // 
            this.cbAudioSamleRate.BackColor = System.Drawing.Color.White;
            this.cbAudioSamleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAudioSamleRate.FormattingEnabled = true;
            this.cbAudioSamleRate.Location = new System.Drawing.Point(93, 110);
            this.cbAudioSamleRate.Name = "cbAudioSamleRate";
            this.cbAudioSamleRate.Size = new System.Drawing.Size(128, 20);
            this.cbAudioSamleRate.TabIndex = 27;
            this.cbAudioSamleRate.SelectedIndexChanged += new System.EventHandler(this.cbAudioSamleRate_SelectedIndexChanged);
            // 
            // rdoRecord
            // 
            this.rdoRecord.AutoSize = true;
            this.rdoRecord.Checked = true;
            this.rdoRecord.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoRecord.Location = new System.Drawing.Point(30, 47);
            this.rdoRecord.Name = "rdoRecord";
            this.rdoRecord.Size = new System.Drawing.Size(191, 16);
            this.rdoRecord.TabIndex = 0;
            this.rdoRecord.TabStop = true;
            this.rdoRecord.Text = "Record from current SWF file";
            this.rdoRecord.UseVisualStyleBackColor = true;
            this.rdoRecord.Visible = false;
            this.rdoRecord.CheckedChanged += new System.EventHandler(this.rdoRecord_CheckedChanged);
            // 
            // rdoNoSound
            // 
            this.rdoNoSound.AutoSize = true;
            this.rdoNoSound.Location = new System.Drawing.Point(30, 20);
            this.rdoNoSound.Name = "rdoNoSound";
            this.rdoNoSound.Size = new System.Drawing.Size(71, 16);
            this.rdoNoSound.TabIndex = 0;
            this.rdoNoSound.TabStop = true;
            this.rdoNoSound.Text = "No Sound";
            this.rdoNoSound.UseVisualStyleBackColor = true;
            this.rdoNoSound.Visible = false;
            this.rdoNoSound.CheckedChanged += new System.EventHandler(this.rdoNoSound_CheckedChanged);
            // 
            // cbAudioEncoder
            // 
            this.cbAudioEncoder.BackColor = System.Drawing.Color.White;
            this.cbAudioEncoder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAudioEncoder.FormattingEnabled = true;
            this.cbAudioEncoder.Location = new System.Drawing.Point(93, 74);
            this.cbAudioEncoder.Name = "cbAudioEncoder";
            this.cbAudioEncoder.Size = new System.Drawing.Size(128, 20);
            this.cbAudioEncoder.TabIndex = 25;
            this.cbAudioEncoder.SelectedIndexChanged += new System.EventHandler(this.cbAudioEncoder_SelectedIndexChanged);
            // 
            // cbAudioChannel
            // 
            this.cbAudioChannel.BackColor = System.Drawing.Color.White;
            this.cbAudioChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAudioChannel.FormattingEnabled = true;
            this.cbAudioChannel.Location = new System.Drawing.Point(93, 147);
            this.cbAudioChannel.Name = "cbAudioChannel";
            this.cbAudioChannel.Size = new System.Drawing.Size(128, 20);
            this.cbAudioChannel.TabIndex = 29;
            this.cbAudioChannel.SelectedIndexChanged += new System.EventHandler(this.cbAudioChannel_SelectedIndexChanged);
            // 
            // txtImportExistFile
            // 
            this.txtImportExistFile.BackColor = System.Drawing.Color.White;
            this.txtImportExistFile.Location = new System.Drawing.Point(74, 131);
            this.txtImportExistFile.Name = "txtImportExistFile";
            this.txtImportExistFile.Size = new System.Drawing.Size(203, 21);
            this.txtImportExistFile.TabIndex = 1;
            this.txtImportExistFile.Visible = false;
            // 
            // rdoImport
            // 
            this.rdoImport.AutoSize = true;
            this.rdoImport.Location = new System.Drawing.Point(74, 108);
            this.rdoImport.Name = "rdoImport";
            this.rdoImport.Size = new System.Drawing.Size(191, 16);
            this.rdoImport.TabIndex = 0;
            this.rdoImport.TabStop = true;
            this.rdoImport.Text = "Import from an existing file";
            this.rdoImport.UseVisualStyleBackColor = true;
            this.rdoImport.Visible = false;
            // 
            // gbVideoSettings
            // 
            this.gbVideoSettings.BackColor = System.Drawing.Color.Transparent;
            this.gbVideoSettings.Controls.Add(this.lab_Resolution_);
            this.gbVideoSettings.Controls.Add(this.txt_Resolution_y);
            this.gbVideoSettings.Controls.Add(this.txt_Resolution_x);
            this.gbVideoSettings.Controls.Add(this.cbVideoEncoder);
            this.gbVideoSettings.Controls.Add(this.VideoEncoder_Label);
            this.gbVideoSettings.Controls.Add(this.cbVideoBitRate);
            this.gbVideoSettings.Controls.Add(this.VideoBitRate_Label);
            this.gbVideoSettings.Controls.Add(this.cbVideoResolution);
            this.gbVideoSettings.Controls.Add(this.Resolution_Label);
            this.gbVideoSettings.Controls.Add(this.cbVideoFrameRate);
            this.gbVideoSettings.Controls.Add(this.VideoFrameRate_Label);
            this.gbVideoSettings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbVideoSettings.Location = new System.Drawing.Point(17, 184);
            this.gbVideoSettings.Name = "gbVideoSettings";
            this.gbVideoSettings.Size = new System.Drawing.Size(266, 235);
            this.gbVideoSettings.TabIndex = 19;
            this.gbVideoSettings.TabStop = false;
            this.gbVideoSettings.Text = "Video Settings";
            // 
            // lab_Resolution_
            // 
            this.lab_Resolution_.AutoSize = true;
            this.lab_Resolution_.Location = new System.Drawing.Point(157, 192);
            this.lab_Resolution_.Name = "lab_Resolution_";
            this.lab_Resolution_.Size = new System.Drawing.Size(11, 12);
            this.lab_Resolution_.TabIndex = 25;
            this.lab_Resolution_.Text = "x";
            // 
            // txt_Resolution_y
            // 
            this.txt_Resolution_y.Location = new System.Drawing.Point(169, 189);
            this.txt_Resolution_y.MaxLength = 5;
            this.txt_Resolution_y.Name = "txt_Resolution_y";
            this.txt_Resolution_y.Size = new System.Drawing.Size(56, 21);
            this.txt_Resolution_y.TabIndex = 25;
            this.txt_Resolution_y.TextChanged += new System.EventHandler(this.txt_Resolution_y_TextChanged);
            // 
            // txt_Resolution_x
            // 
            this.txt_Resolution_x.Location = new System.Drawing.Point(97, 189);
            this.txt_Resolution_x.MaxLength = 5;
            this.txt_Resolution_x.Name = "txt_Resolution_x";
            this.txt_Resolution_x.Size = new System.Drawing.Size(56, 21);
            this.txt_Resolution_x.TabIndex = 24;
            this.txt_Resolution_x.TextChanged += new System.EventHandler(this.txt_Resolution_x_TextChanged);
            // 
            // cbVideoEncoder
            // 
            this.cbVideoEncoder.BackColor = System.Drawing.Color.White;
            this.cbVideoEncoder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoEncoder.FormattingEnabled = true;
            this.cbVideoEncoder.Location = new System.Drawing.Point(97, 45);
            this.cbVideoEncoder.Name = "cbVideoEncoder";
            this.cbVideoEncoder.Size = new System.Drawing.Size(128, 20);
            this.cbVideoEncoder.TabIndex = 17;
            this.cbVideoEncoder.SelectedIndexChanged += new System.EventHandler(this.cbVideoEncoder_SelectedIndexChanged);
            // 
            // VideoEncoder_Label
            // 
            this.VideoEncoder_Label.AutoSize = true;
            this.VideoEncoder_Label.BackColor = System.Drawing.Color.Transparent;
            this.VideoEncoder_Label.Location = new System.Drawing.Point(28, 48);
            this.VideoEncoder_Label.Name = "VideoEncoder_Label";
            this.VideoEncoder_Label.Size = new System.Drawing.Size(53, 12);
            this.VideoEncoder_Label.TabIndex = 2;
            this.VideoEncoder_Label.Text = "Encoder:";
            // 
            // cbVideoBitRate
            // 
            this.cbVideoBitRate.BackColor = System.Drawing.Color.White;
            this.cbVideoBitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoBitRate.FormattingEnabled = true;
            this.cbVideoBitRate.Location = new System.Drawing.Point(97, 81);
            this.cbVideoBitRate.Name = "cbVideoBitRate";
            this.cbVideoBitRate.Size = new System.Drawing.Size(128, 20);
            this.cbVideoBitRate.TabIndex = 23;
            this.cbVideoBitRate.SelectedIndexChanged += new System.EventHandler(this.cbVideoBitRate_SelectedIndexChanged);
            // 
            // VideoBitRate_Label
            // 
            this.VideoBitRate_Label.AutoSize = true;
            this.VideoBitRate_Label.BackColor = System.Drawing.Color.Transparent;
            this.VideoBitRate_Label.Location = new System.Drawing.Point(22, 84);
            this.VideoBitRate_Label.Name = "VideoBitRate_Label";
            this.VideoBitRate_Label.Size = new System.Drawing.Size(59, 12);
            this.VideoBitRate_Label.TabIndex = 0;
            this.VideoBitRate_Label.Text = "Bit Rate:";
            // 
            // cbVideoResolution
            // 
            this.cbVideoResolution.BackColor = System.Drawing.Color.White;
            this.cbVideoResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoResolution.Enabled = false;
            this.cbVideoResolution.FormattingEnabled = true;
            this.cbVideoResolution.Location = new System.Drawing.Point(97, 153);
            this.cbVideoResolution.Name = "cbVideoResolution";
            this.cbVideoResolution.Size = new System.Drawing.Size(128, 20);
            this.cbVideoResolution.TabIndex = 19;
            this.cbVideoResolution.SelectedIndexChanged += new System.EventHandler(this.cbVideoResolution_SelectedIndexChanged);
            // 
            // Resolution_Label
            // 
            this.Resolution_Label.AutoSize = true;
            this.Resolution_Label.BackColor = System.Drawing.Color.Transparent;
            this.Resolution_Label.Location = new System.Drawing.Point(10, 156);
            this.Resolution_Label.Name = "Resolution_Label";
            this.Resolution_Label.Size = new System.Drawing.Size(71, 12);
            this.Resolution_Label.TabIndex = 0;
            this.Resolution_Label.Text = "Resolution:";
            // 
            // cbVideoFrameRate
            // 
            this.cbVideoFrameRate.BackColor = System.Drawing.Color.White;
            this.cbVideoFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoFrameRate.FormattingEnabled = true;
            this.cbVideoFrameRate.Location = new System.Drawing.Point(97, 117);
            this.cbVideoFrameRate.Name = "cbVideoFrameRate";
            this.cbVideoFrameRate.Size = new System.Drawing.Size(128, 20);
            this.cbVideoFrameRate.TabIndex = 21;
            this.cbVideoFrameRate.SelectedIndexChanged += new System.EventHandler(this.cbVideoFrameRate_SelectedIndexChanged);
            // 
            // VideoFrameRate_Label
            // 
            this.VideoFrameRate_Label.AutoSize = true;
            this.VideoFrameRate_Label.BackColor = System.Drawing.Color.Transparent;
            this.VideoFrameRate_Label.Location = new System.Drawing.Point(10, 120);
            this.VideoFrameRate_Label.Name = "VideoFrameRate_Label";
            this.VideoFrameRate_Label.Size = new System.Drawing.Size(71, 12);
            this.VideoFrameRate_Label.TabIndex = 0;
            this.VideoFrameRate_Label.Text = "Frame Rate:";
            // 
            // OutPath_Lab
            // 
            this.OutPath_Lab.AutoSize = true;
            this.OutPath_Lab.BackColor = System.Drawing.Color.Transparent;
            this.OutPath_Lab.Location = new System.Drawing.Point(306, 422);
            this.OutPath_Lab.Name = "OutPath_Lab";
            this.OutPath_Lab.Size = new System.Drawing.Size(41, 12);
            this.OutPath_Lab.TabIndex = 39;
            this.OutPath_Lab.Text = "label1";
            this.OutPath_Lab.Visible = false;
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Location = new System.Drawing.Point(198, 438);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(41, 12);
            this.Profile_Lab.TabIndex = 38;
            this.Profile_Lab.Text = "Option";
            this.Profile_Lab.Visible = false;
            // 
            // ProfileMsg_Lable
            // 
            this.ProfileMsg_Lable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProfileMsg_Lable.BackColor = System.Drawing.Color.Transparent;
            this.ProfileMsg_Lable.Location = new System.Drawing.Point(244, 5);
            this.ProfileMsg_Lable.Name = "ProfileMsg_Lable";
            this.ProfileMsg_Lable.Size = new System.Drawing.Size(187, 23);
            this.ProfileMsg_Lable.TabIndex = 1;
            this.ProfileMsg_Lable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ProfileMsg_Lable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectProfile_Btn_MouseDown);
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 1;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // contextMenuStrip_Profile
            // 
            this.contextMenuStrip_Profile.Name = "contextMenuStrip_Profile";
            this.contextMenuStrip_Profile.Size = new System.Drawing.Size(61, 4);
            // 
            // gbImageSetting
            // 
            this.gbImageSetting.BackColor = System.Drawing.Color.Transparent;
            this.gbImageSetting.Controls.Add(this.txtPictureHeight);
            this.gbImageSetting.Controls.Add(this.txtPictureWidth);
            this.gbImageSetting.Controls.Add(this.lblFu);
            this.gbImageSetting.Controls.Add(this.cbFrameRate);
            this.gbImageSetting.Controls.Add(this.cbPictureSize);
            this.gbImageSetting.Controls.Add(this.lbFrameRate);
            this.gbImageSetting.Controls.Add(this.cbImageType);
            this.gbImageSetting.Controls.Add(this.lbPictureSize);
            this.gbImageSetting.Controls.Add(this.lbImageType);
            this.gbImageSetting.Location = new System.Drawing.Point(20, 186);
            this.gbImageSetting.Name = "gbImageSetting";
            this.gbImageSetting.Size = new System.Drawing.Size(549, 233);
            this.gbImageSetting.TabIndex = 46;
            this.gbImageSetting.TabStop = false;
            this.gbImageSetting.Text = "Image Settings";
            this.gbImageSetting.Visible = false;
            // 
            // txtPictureHeight
            // 
            this.txtPictureHeight.Location = new System.Drawing.Point(268, 178);
            this.txtPictureHeight.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.txtPictureHeight.Name = "txtPictureHeight";
            this.txtPictureHeight.Size = new System.Drawing.Size(67, 21);
            this.txtPictureHeight.TabIndex = 4;
            this.txtPictureHeight.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.txtPictureHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPictureHeight_KeyPress);
            // 
            // txtPictureWidth
            // 
            this.txtPictureWidth.Location = new System.Drawing.Point(172, 178);
            this.txtPictureWidth.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.txtPictureWidth.Name = "txtPictureWidth";
            this.txtPictureWidth.Size = new System.Drawing.Size(67, 21);
            this.txtPictureWidth.TabIndex = 4;
            this.txtPictureWidth.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.txtPictureWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPictureWidth_KeyPress);
            // 
            // lblFu
            // 
            this.lblFu.AutoSize = true;
            this.lblFu.Location = new System.Drawing.Point(245, 183);
            this.lblFu.Name = "lblFu";
            this.lblFu.Size = new System.Drawing.Size(17, 12);
            this.lblFu.TabIndex = 3;
            this.lblFu.Text = "×";
            this.lblFu.Visible = false;
            // 
            // cbFrameRate
            // 
            this.cbFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrameRate.FormattingEnabled = true;
            this.cbFrameRate.Items.AddRange(new object[] {
            "1 fps",
            "3 fps",
            "5 fps",
            "8 fps",
            "10 fps",
            "12 fps",
            "15 fps",
            "20 fps",
            "24 fps",
            "25 fps",
            "30 fps"});
            this.cbFrameRate.Location = new System.Drawing.Point(175, 89);
            this.cbFrameRate.Name = "cbFrameRate";
            this.cbFrameRate.Size = new System.Drawing.Size(121, 20);
            this.cbFrameRate.TabIndex = 1;
            this.cbFrameRate.SelectedIndexChanged += new System.EventHandler(this.cbFrameRate_SelectedIndexChanged);
            // 
            // cbPictureSize
            // 
            this.cbPictureSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPictureSize.FormattingEnabled = true;
            this.cbPictureSize.Items.AddRange(new object[] {
            "Original",
            "Custom"});
            this.cbPictureSize.Location = new System.Drawing.Point(175, 140);
            this.cbPictureSize.Name = "cbPictureSize";
            this.cbPictureSize.Size = new System.Drawing.Size(121, 20);
            this.cbPictureSize.TabIndex = 1;
            this.cbPictureSize.SelectedIndexChanged += new System.EventHandler(this.cbPictureSize_SelectedIndexChanged);
            // 
            // lbFrameRate
            // 
            this.lbFrameRate.AutoSize = true;
            this.lbFrameRate.BackColor = System.Drawing.Color.Transparent;
            this.lbFrameRate.Location = new System.Drawing.Point(84, 92);
            this.lbFrameRate.Name = "lbFrameRate";
            this.lbFrameRate.Size = new System.Drawing.Size(71, 12);
            this.lbFrameRate.TabIndex = 0;
            this.lbFrameRate.Text = "Frame Rate:";
            // 
            // cbImageType
            // 
            this.cbImageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImageType.FormattingEnabled = true;
            this.cbImageType.Items.AddRange(new object[] {
            "bmp",
            "png",
            "jpg",
            "gif"});
            this.cbImageType.Location = new System.Drawing.Point(175, 38);
            this.cbImageType.Name = "cbImageType";
            this.cbImageType.Size = new System.Drawing.Size(121, 20);
            this.cbImageType.TabIndex = 1;
            this.cbImageType.SelectedIndexChanged += new System.EventHandler(this.cbImageType_SelectedIndexChanged);
            // 
            // lbPictureSize
            // 
            this.lbPictureSize.AutoSize = true;
            this.lbPictureSize.BackColor = System.Drawing.Color.Transparent;
            this.lbPictureSize.Location = new System.Drawing.Point(74, 145);
            this.lbPictureSize.Name = "lbPictureSize";
            this.lbPictureSize.Size = new System.Drawing.Size(83, 12);
            this.lbPictureSize.TabIndex = 0;
            this.lbPictureSize.Text = "Picture Size:";
            // 
            // lbImageType
            // 
            this.lbImageType.AutoSize = true;
            this.lbImageType.BackColor = System.Drawing.Color.Transparent;
            this.lbImageType.Location = new System.Drawing.Point(86, 38);
            this.lbImageType.Name = "lbImageType";
            this.lbImageType.Size = new System.Drawing.Size(71, 12);
            this.lbImageType.TabIndex = 0;
            this.lbImageType.Text = "Image Type:";
            // 
            // Import_Btn
            // 
            this.Import_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Import_Btn.ButtonState = "Normal";
            this.Import_Btn.Caption = "";
            this.Import_Btn.LabHint = false;
            this.Import_Btn.Location = new System.Drawing.Point(512, 116);
            this.Import_Btn.MouDisabled = null;
            this.Import_Btn.MouDisabledChange = null;
            this.Import_Btn.MouMouseDown = null;
            this.Import_Btn.MouMouseDownChange = null;
            this.Import_Btn.MouMouseOn = null;
            this.Import_Btn.MouMouseOnChange = null;
            this.Import_Btn.MouNormal = null;
            this.Import_Btn.MouNormalChange = null;
            this.Import_Btn.Name = "Import_Btn";
            this.Import_Btn.Size = new System.Drawing.Size(21, 24);
            this.Import_Btn.TabIndex = 5;
            // 
            // Exit_Btn
            // 
            this.Exit_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Exit_Btn.ButtonState = "Normal";
            this.Exit_Btn.Caption = "";
            this.Exit_Btn.LabHint = false;
            this.Exit_Btn.Location = new System.Drawing.Point(529, 12);
            this.Exit_Btn.MouDisabled = null;
            this.Exit_Btn.MouDisabledChange = null;
            this.Exit_Btn.MouMouseDown = null;
            this.Exit_Btn.MouMouseDownChange = null;
            this.Exit_Btn.MouMouseOn = null;
            this.Exit_Btn.MouMouseOnChange = null;
            this.Exit_Btn.MouNormal = null;
            this.Exit_Btn.MouNormalChange = null;
            this.Exit_Btn.Name = "Exit_Btn";
            this.Exit_Btn.Size = new System.Drawing.Size(33, 25);
            this.Exit_Btn.TabIndex = 36;
            this.Exit_Btn.Click += new System.EventHandler(this.Exit_Btn_Click);
            // 
            // Min_Btn
            // 
            this.Min_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Min_Btn.ButtonState = "Normal";
            this.Min_Btn.Caption = "";
            this.Min_Btn.LabHint = false;
            this.Min_Btn.Location = new System.Drawing.Point(492, 12);
            this.Min_Btn.MouDisabled = null;
            this.Min_Btn.MouDisabledChange = null;
            this.Min_Btn.MouMouseDown = null;
            this.Min_Btn.MouMouseDownChange = null;
            this.Min_Btn.MouMouseOn = null;
            this.Min_Btn.MouMouseOnChange = null;
            this.Min_Btn.MouNormal = null;
            this.Min_Btn.MouNormalChange = null;
            this.Min_Btn.Name = "Min_Btn";
            this.Min_Btn.Size = new System.Drawing.Size(31, 25);
            this.Min_Btn.TabIndex = 37;
            this.Min_Btn.Click += new System.EventHandler(this.Min_Btn_Click);
            // 
            // proFiles1
            // 
            this.proFiles1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.proFiles1.Name = "proFiles1";
            this.proFiles1.Padding = new System.Windows.Forms.Padding(0);
            this.proFiles1.ProIconXMLPath = "";
            this.proFiles1.ProMainXMLPath = "";
            this.proFiles1.ProSubXMLPath = "";
            this.proFiles1.Size = new System.Drawing.Size(500, 415);
            // 
            // ProfileMsg_Pic
            // 
            this.ProfileMsg_Pic.BackColor = System.Drawing.Color.Transparent;
            this.ProfileMsg_Pic.Location = new System.Drawing.Point(73, 1);
            this.ProfileMsg_Pic.Name = "ProfileMsg_Pic";
            this.ProfileMsg_Pic.Size = new System.Drawing.Size(25, 27);
            this.ProfileMsg_Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ProfileMsg_Pic.TabIndex = 0;
            this.ProfileMsg_Pic.TabStop = false;
            this.ProfileMsg_Pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectProfile_Btn_MouseDown);
            // 
            // SelectProfile_Btn
            // 
            this.SelectProfile_Btn.BackColor = System.Drawing.Color.Transparent;
            this.SelectProfile_Btn.ButtonState = null;
            this.SelectProfile_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.SelectProfile_Btn.DisabledImage = global::daltavik.client.Properties.Resources.OptionBtn_04;
            this.SelectProfile_Btn.DownImage = global::daltavik.client.Properties.Resources.OptionBtn_03;
            this.SelectProfile_Btn.HoverImage = global::daltavik.client.Properties.Resources.OptionBtn_02;
            this.SelectProfile_Btn.Location = new System.Drawing.Point(93, 20);
            this.SelectProfile_Btn.Name = "SelectProfile_Btn";
            this.SelectProfile_Btn.NormalImage = global::daltavik.client.Properties.Resources.OptionBtn_01;
            this.SelectProfile_Btn.Size = new System.Drawing.Size(405, 64);
            this.SelectProfile_Btn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SelectProfile_Btn.TabIndex = 44;
            this.SelectProfile_Btn.TabStop = false;
            this.SelectProfile_Btn.UpImage = global::daltavik.client.Properties.Resources.OptionBtn_01;
            this.SelectProfile_Btn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectProfile_Btn_MouseDown);
            // 
            // Next_Btn
            // 
            this.Next_Btn.ButtonState = null;
            this.Next_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Next_Btn.DisabledImage = null;
            this.Next_Btn.DownImage = null;
            this.Next_Btn.ForeColor = System.Drawing.Color.Black;
            this.Next_Btn.HoverImage = null;
            this.Next_Btn.Location = new System.Drawing.Point(492, 438);
            this.Next_Btn.Name = "Next_Btn";
            this.Next_Btn.NormalImage = null;
            this.Next_Btn.Size = new System.Drawing.Size(66, 25);
            this.Next_Btn.TabIndex = 45;
            this.Next_Btn.TabStop = false;
            this.Next_Btn.Text = "Next";
            this.Next_Btn.UpImage = null;
            this.Next_Btn.Click += new System.EventHandler(this.Next_Btn_Click);
            // 
            // Back_Btn
            // 
            this.Back_Btn.ButtonState = null;
            this.Back_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Back_Btn.DisabledImage = null;
            this.Back_Btn.DownImage = null;
            this.Back_Btn.ForeColor = System.Drawing.Color.Black;
            this.Back_Btn.HoverImage = null;
            this.Back_Btn.Location = new System.Drawing.Point(413, 438);
            this.Back_Btn.Name = "Back_Btn";
            this.Back_Btn.NormalImage = null;
            this.Back_Btn.Size = new System.Drawing.Size(66, 25);
            this.Back_Btn.TabIndex = 45;
            this.Back_Btn.TabStop = false;
            this.Back_Btn.Text = "Back";
            this.Back_Btn.UpImage = null;
            this.Back_Btn.Click += new System.EventHandler(this.Back_Btn_Click);
            // 
            // Open_Btn
            // 
            this.Open_Btn.ButtonState = null;
            this.Open_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.Open_Btn.DisabledImage = null;
            this.Open_Btn.DownImage = null;
            this.Open_Btn.HoverImage = null;
            this.Open_Btn.Location = new System.Drawing.Point(504, 83);
            this.Open_Btn.Name = "Open_Btn";
            this.Open_Btn.NormalImage = null;
            this.Open_Btn.Size = new System.Drawing.Size(54, 27);
            this.Open_Btn.TabIndex = 44;
            this.Open_Btn.TabStop = false;
            this.Open_Btn.UpImage = null;
            this.Open_Btn.Click += new System.EventHandler(this.Open_Btn_Click);
            // 
            // Option
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(581, 461);
            this.Controls.Add(this.ProfileMsg_Pic);
            this.Controls.Add(this.ProfileMsg_Lable);
            this.Controls.Add(this.Next_Btn);
            this.Controls.Add(this.Back_Btn);
            this.Controls.Add(this.SelectProfile_Btn);
            this.Controls.Add(this.Open_Btn);
            this.Controls.Add(this.gbVideoSettings);
            this.Controls.Add(this.Import_Btn);
            this.Controls.Add(this.OutPath_Lab);
            this.Controls.Add(this.Profile_Lab);
            this.Controls.Add(this.Exit_Btn);
            this.Controls.Add(this.Min_Btn);
            this.Controls.Add(this.txtImportExistFile);
            this.Controls.Add(this.rdoImport);
            this.Controls.Add(this.gbAudioSetting);
            this.Controls.Add(this.Customize_Radio);
            this.Controls.Add(this.Default_Radio);
            this.Controls.Add(this.txtOutPutFile);
            this.Controls.Add(this.OutPutForMatSet_Label);
            this.Controls.Add(this.OutPut_Label);
            this.Controls.Add(this.Style_Label);
            this.Controls.Add(this.gbImageSetting);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Option";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Option";
            this.Load += new System.EventHandler(this.Option_Load);
            this.Shown += new System.EventHandler(this.Option_Shown);
            this.gbAudioSetting.ResumeLayout(false);
            this.gbAudioSetting.PerformLayout();
            this.gbVideoSettings.ResumeLayout(false);
            this.gbVideoSettings.PerformLayout();
            this.gbImageSetting.ResumeLayout(false);
            this.gbImageSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPictureHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPictureWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProfileMsg_Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectProfile_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Next_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Back_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Open_Btn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label Style_Label;
        private System.Windows.Forms.TextBox txtOutPutFile;
        private System.Windows.Forms.Label OutPut_Label;
        private System.Windows.Forms.Label OutPutForMatSet_Label;
        private System.Windows.Forms.RadioButton Default_Radio;
        private System.Windows.Forms.RadioButton Customize_Radio;
        private System.Windows.Forms.GroupBox gbAudioSetting;
        /// <summary>
        /// Created hidden by the designer and not referenced elsewhere in this code.
        /// </summary>
        private System.Windows.Forms.TextBox txtImportExistFile;
        private System.Windows.Forms.RadioButton rdoImport;
        private System.Windows.Forms.RadioButton rdoRecord;
        private System.Windows.Forms.Label AudioBitRate_Label;
        private System.Windows.Forms.Label AudioSampleRate_Label;
        private System.Windows.Forms.Label AudioChanner_Label;
        private System.Windows.Forms.RadioButton rdoNoSound;
        private System.Windows.Forms.ComboBox cbAudioBitRate;
        private System.Windows.Forms.ComboBox cbAudioSamleRate;
        private System.Windows.Forms.ComboBox cbAudioChannel;
        private System.Windows.Forms.ComboBox cbAudioEncoder;
        private daltavik.Controls.ButtonControl Import_Btn;
        private System.Windows.Forms.GroupBox gbVideoSettings;
        private System.Windows.Forms.ComboBox cbVideoBitRate;
        private System.Windows.Forms.Label VideoBitRate_Label;
        private System.Windows.Forms.ComboBox cbVideoResolution;
        private System.Windows.Forms.Label Resolution_Label;
        private System.Windows.Forms.ComboBox cbVideoFrameRate;
        private System.Windows.Forms.Label VideoFrameRate_Label;
        private System.Windows.Forms.ComboBox cbVideoEncoder;
        private System.Windows.Forms.Label VideoEncoder_Label;
        private System.Windows.Forms.Label AudioEncoder_Label;
        private System.Windows.Forms.Label OutPath_Lab;
        private System.Windows.Forms.Label Profile_Lab;
        private daltavik.Controls.ButtonControl Exit_Btn;
        private daltavik.Controls.ButtonControl Min_Btn;
        /// <summary>
        /// Shows the current profile's icon and, after reparenting, sits on top of
        /// SelectProfile_Btn.
        /// </summary>
        private System.Windows.Forms.PictureBox ProfileMsg_Pic;
        /// <summary>
        /// Its text doubles as the "profile chosen" test in both enable methods and in
        /// Next_Btn_Click.
        /// </summary>
        private System.Windows.Forms.Label ProfileMsg_Lable;
        /// <summary>
        /// Public, and started by WndProc on each non-minimize WM_SIZE to make the form visible
        /// again.
        /// </summary>
        public System.Windows.Forms.Timer timerOpacity;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Profile;
        private daltavik.Controls.ImageButton SelectProfile_Btn;
        private daltavik.Controls.ImageButton Open_Btn;
        private daltavik.Controls.ImageButton Back_Btn;
        private daltavik.Controls.ImageButton Next_Btn;
        private System.Windows.Forms.GroupBox gbImageSetting;
        private System.Windows.Forms.ComboBox cbImageType;
        private System.Windows.Forms.Label lbImageType;
        private System.Windows.Forms.Label lbPictureSize;
        private System.Windows.Forms.ComboBox cbFrameRate;
        private System.Windows.Forms.ComboBox cbPictureSize;
        private System.Windows.Forms.Label lbFrameRate;
        private System.Windows.Forms.Label lblFu;
        /// <summary>
        /// A NumericUpDown despite its prefix; Next_Btn_Click and
        /// cbPictureSize_SelectedIndexChanged read its Text, not its Value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txtPictureHeight;
        private System.Windows.Forms.NumericUpDown txtPictureWidth;
        /// <summary>
        /// Profile menu control that supplies the profile lists, icon sheets and the SubClick event
        /// this form relies on.
        /// </summary>
        private ProFile.Controls.ProFiles proFiles1;
        private System.Windows.Forms.Label lab_Resolution_;
        /// <summary>
        /// Custom height box, shown only while the resolution value is "Custom" and checked on each
        /// TextChanged.
        /// </summary>
        private System.Windows.Forms.TextBox txt_Resolution_y;
        /// <summary>
        /// Custom width box, shown only while the resolution value is "Custom" and checked on each
        /// TextChanged.
        /// </summary>
        private System.Windows.Forms.TextBox txt_Resolution_x;

        #endregion

    }
}
