/*
 * Hosts the embedded native Flash player for one SWF conversion session and drives it through
 * NativeMethods and XSwfConvert. The constructor sizes the borderless window from ParamLists.
 * Converter_Load calls ConvertParam, which fills FlashConvert, marshals
 * ParamLists.flashplayerParams into unmanaged memory and starts the native converter, then pauses
 * the player. The Start, Play and Pause buttons resume or pause the player, and Progress_Timer
 * polls its frame status into the progress bar. Finishing, the end-of-playback message (1025) or
 * Exit closes this form and shows objSWFConverter again, so that field must be set before any of
 * these paths run.
 */
namespace daltavik.client
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using daltavik.client.Properties;
	using daltavik.Controls;
	using daltavik.Utility;
	using daltavik.Utility.XSwfPlayerforWin;
	using System.IO;
	
	
	public partial class Converter : Form
	{
		
		/// <summary>
		/// Conversion options passed by ref to XSwfConvert.SwfConvert. For Smart-Fit the
		/// constructor presets width and height, and ConvertParam fills the rest.
		/// </summary>
		private XSwfConvert.SwfConvertOpts FlashConvert = new XSwfConvert.SwfConvertOpts();
		
		protected int formTitleMarginLeft;
		
		protected int formTitleMarginRight;
		
		/// <summary>
		/// Set by CheckFullView_Btn_Click. The native call gets the inverse of this flag: true
		/// sends flashplayer_set_fullview(0) and false sends 1.
		/// </summary>
		private bool isShowFullView;
		
		/// <summary>
		/// Set to true in the constructor. While true, WM_NCHITTEST reports the 8-pixel window
		/// edges as resize borders; while false, the whole window acts as caption.
		/// </summary>
		private bool _IsResize;
		
		public Option objOption;
		
		public SWFConverter objSWFConverter;
		
		/// <summary>
		/// Drag state for the MainImg_* handlers. MovePos is the point grabbed on mouse down, and
		/// each move shifts the window by the offset from it.
		/// </summary>
		private bool IsMoveMouseDown = false;
		
		private Point MovePos;
		
		/// <summary>
		/// Set to true only by StartConvert. Afterwards Exit asks to finish instead of closing, and
		/// pause, resume and completion update lblMsg.
		/// </summary>
		private bool isConverter;
		
		private delegate void dlStartConvert();

        private Random r = new Random();
		
		/// <summary>
		/// Lets PlayBtn_Click tell the first play (hide the placeholder, set the progress range)
		/// from a resume after PauseBtn_Click.
		/// </summary>
		private bool isPausePlayer;
		
		/// <summary>
		/// Unmanaged copy of ParamLists.flashplayerParams that ConvertParam hands to
		/// XSwfConvert.SwfConvert; each ConvertParam call allocates a new block.
		/// </summary>
		private IntPtr flashplayerParamsPtr = new IntPtr();
		
		public Converter()
		{
            this.InitializeComponent();
            // 这句关键
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			// The form starts fully transparent. timerOpacity_Tick later sets Opacity to 1, once
			// WM_SIZE starts that timer.
			this.Opacity = 0.0;
			// Wires right-click reporting on direct children and their own children only; controls
			// nested deeper get no c_MouseDown handler.
			foreach (Control ctr in this.Controls)
			{
				ctr.MouseDown += new MouseEventHandler(c_MouseDown);
				if (ctr.HasChildren)
				{
					foreach (Control c in ctr.Controls)
					{
						c.MouseDown += new MouseEventHandler(c_MouseDown);
					}
				}
			}
			this.MouseDown += new MouseEventHandler(From_MouseDown);
				// The maximum size is the primary screen's working area, so the Width and Height
				// set further down are clamped to it.
				this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
				this.MinimumSize = new Size(548, 425);
				// 548x425 is the base window that holds the 546x307 player panel, and the
				// resolution scaling below uses these two pairs.
				this.Width = 548;
				this.Height = 425;
				Fun objFun = new Fun();
				objFun.SetRangFrm(this);
				ElementObject objElement = new ElementObject();
				objElement.CurrLangStr = "en_us";
				objElement.ActiveFrm = this;
				objFun.ChangLang(this, "");
				// The panel is anchored on all four sides, so it grows and shrinks with the
				// window.
				this.FlashPlayer_Panel.Visible = true;
				this.FlashPlayer_Panel.Size = new Size(546, 307);
				this.FlashPlayer_Panel.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
							| (AnchorStyles.Left | AnchorStyles.Right));
				this.Min_Btn.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
				this.Max_Btn.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
				this.Exit_Btn.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
				this.CheckFullView_Btn.Visible = false;
				this.CheckFullView_Label.Visible = false;
                this._IsResize = true;
                // For Flash video output with a chosen resolution, the window is scaled by 548/546
                // in width and 425/307 in height. For example, a 640x480 crop gives Width =
                // 640*548/546 = 642 and Height = 480*425/307 = 664 under integer division.
                if (ParamLists.IsFlash && !ParamLists.isPicture && ParamLists.VideoResolution != null)
                {
                    // The bitwise OR is zero only when both custom dimensions are zero, so either
                    // Smart-Fit or an empty custom size uses the crop size.
                    if (ParamLists.VideoResolution == "Smart-Fit" || ((ParamLists.VideoResolution_custom_w | ParamLists.VideoResolution_custom_h) == 0))
                    {
                        this.FlashConvert.width = ParamLists.flashplayerParams.crop_width;
                        this.FlashConvert.height = ParamLists.flashplayerParams.crop_height;

                        this.Width = ParamLists.flashplayerParams.crop_width * 548 / 546;
                        this.Height = ParamLists.flashplayerParams.crop_height * 425 / 307;
                    }
                    else if (ParamLists.VideoResolution == "Custom")
                    {
                        this.Width = ParamLists.VideoResolution_custom_w * 548 / 546;
                        this.Height = ParamLists.VideoResolution_custom_h * 425 / 307;
                    }
                    else
                    {
                        // Preset resolutions have the form "WxH". A value without 'x' or with
                        // non-numeric parts makes Convert.ToInt32 throw here, and the constructor
                        // does not catch it.
                        string[] str_width = ParamLists.VideoResolution.Split('x');
                        this.Width = Convert.ToInt32(str_width[0]) * 548 / 546;
                        this.Height = Convert.ToInt32(str_width[1]) * 425 / 307;
                    }
                }
				// Moves the placeholder picture into the player panel and centres it there.
				// Converter_ClientSizeChanged re-centres it on every resize.
				this.pictureBox1.Parent = this.FlashPlayer_Panel;
				this.pictureBox1.Location = new Point((this.FlashPlayer_Panel.Width - this.pictureBox1.Width) / 2, (this.FlashPlayer_Panel.Height - this.pictureBox1.Height) / 2);
		}
		
		private void Min_Btn_Click(object sender, EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}
		
		private void Max_Btn_Click(object sender, EventArgs e)
		{
			// A null ButtonState counts as "Normal", so the first click always maximizes. Each
			// click flips the state and asks ElementObject to apply the matching skin image.
			if ((this.Max_Btn.ButtonState == "Normal") 
						|| (this.Max_Btn.ButtonState == null))
			{
				this.Max_Btn.ButtonState = "Change";
				ElementObject objElement = new ElementObject();
				objElement.IsChange = true;
				objElement.ActiveFrm = this;
				objElement.SetConSkinProChange(this.Max_Btn);
				this.WindowState = FormWindowState.Maximized;
			}
			else
			{
				this.Max_Btn.ButtonState = "Normal";
				ElementObject objElement = new ElementObject();
				objElement.IsChange = true;
				objElement.ActiveFrm = this;
				objElement.SetConSkinProChange(this.Max_Btn);
				this.WindowState = FormWindowState.Normal;
			}
		}
		
		private void Exit_Btn_Click(object sender, EventArgs e)
		{
			// During a conversion Exit does not close the form directly. It only runs the Finish
			// path when the dialog returns true.
			if (this.isConverter)
			{
				// 正在转换文件，点击退出按钮，跳出提示
				if (MessageDialog.Show("Information", "Are you sure to finish the conversion?", 2))
				{
					// 如果用户确定窗情，则直接完成文件转换
					Finish_Btn_Click(this.Finish_Btn, EventArgs.Empty);
				}
			}
			else
			{
				// objOption and objSWFConverter are public fields that the caller must set before
				// this form can exit.
				NativeMethods.flashplayer_release();
				// 未进行转换操作，点击右上角的退出按钮，动画退出
				this.Close();
				// These steps run after Close, and they hand the visible window back to objOption,
				// which fades in through its own timerOpacity.
				this.Opacity = 0.0;
				objOption.timerOpacity.Start();//设置下一窗口显示动画
				objOption.Show();
				objSWFConverter.isNewBack = true;
			}
		}
		
		private void MainImg_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button starts a drag. The window then follows the mouse by the
			// difference between the current point and MovePos.
			if (e.Button == MouseButtons.Left && e.Y > -1)
			{
				IsMoveMouseDown = true;
				MovePos.X = e.X;
				MovePos.Y = e.Y;
			}
		}
		
		private void MainImg_MouseMove(object sender, MouseEventArgs e)
		{
			if (IsMoveMouseDown)
			{
				Left = Left + (e.X - MovePos.X);
				Top = Top + (e.Y - MovePos.Y);
			}
		}
		
		private void MainImg_MouseUp(object sender, MouseEventArgs e)
		{
			IsMoveMouseDown = false;
		}
		
		/// <summary>
		/// On a right click, the control's type name and the name resolved by Fun.getControlInfo
		/// are packed with this form's caption and handle. The struct goes as bytes to the window
		/// whose title is "SetSkinMainFrm", with code 1900. Both windows are found by caption, so
		/// FormHandle depends on this.Text being unique.
		/// </summary>
		private void c_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				string strType = sender.GetType().Name;
				string strName = string.Empty;
				Fun.getControlInfo(strType, sender, ref strName);
				WindowsSendMessage.TAGWINDOWSMESSAGE tm = new WindowsSendMessage.TAGWINDOWSMESSAGE();
				tm.ControlName = strName;
				tm.ControlType = strType;
				tm.FormName = this.Text;
				tm.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);
				WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(tm));
			}
		}
		
		/// <summary>
		/// Same report as c_MouseDown, but for the form surface itself, so ControlName and
		/// ControlType are left null.
		/// </summary>
		private void From_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				WindowsSendMessage.TAGWINDOWSMESSAGE tm = new WindowsSendMessage.TAGWINDOWSMESSAGE();
				tm.ControlName = null;
				tm.ControlType = null;
				tm.FormName = this.Text;
				tm.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);
				WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(tm));
			}
		}
		
		/// <summary>
		/// Each handled case returns without calling base.WndProc, so the default handling of those
		/// messages never runs.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			const int WM_SIZE = 0X5;
			const int WM_NCCALCSIZE = 0X83;
			const int WM_NCHITTEST = 0X84;
			const int WM_NCPAINT = 0X85;
			const int WM_NCACTIVATE = 0X86;
			const int WM_USER_CHANGLANG = 1544;
			switch (m.Msg)
			{
				// 失去激活时不重绘非客户区
				case WM_NCACTIVATE:
					// When wParam is non-zero (activation), the message is also swallowed without
					// setting a result.
					if (m.WParam == IntPtr.Zero)
					{
						m.Result = new IntPtr(1);
					}
					return;

				// 指定窗口大小修改可改区域
				case WM_NCHITTEST:
					this.WM_NCHITTEST(ref m);
					return;

				// Re-applies the same language setup the constructor performs, on demand.
				case WM_USER_CHANGLANG:

					Fun objFun = new Fun();
					objFun.SetRangFrm(this);
					ElementObject objElement = new ElementObject();
					objElement.CurrLangStr = "en_us";
					objElement.ActiveFrm = this;
					objFun.ChangLang(this, "");
					return;

				// 最小化时隐藏，还原时渐显
				case WM_SIZE:
					// wParam 1 is SIZE_MINIMIZED. Any other size change, including restore, starts
					// timerOpacity, which makes the form opaque on its next tick.
					if (m.WParam.ToInt32() == 1)
					{
						this.Opacity = 0;
					}
					else
					{
						this.timerOpacity.Start();
					}
					return;

				// 播放结束，询问是否完成编码
				// [YES][NO]
				case 1025:
					// Both answers release the player, close and dispose this form and bring back
					// objSWFConverter. Dispose also disposes the components container that owns
					// both timers. Only "Yes" clears is_unregistered and logo_deal and shows the
					// completion message.
					bool dr = MessageDialog.Show("Information",
					                 "Flash playing will be finished\rcomplete encoding?  [Yes] [No]", 2);
					
					if (dr)
					{
						m.Result = new IntPtr(0);
						NativeMethods.flashplayer_release();
						ParamLists.flashplayerParams.is_unregistered = 0;
						ParamLists.flashplayerParams.logo_deal = 0;
						if (this.isConverter)
						{
							this.lblMsg.Text = "| Conversion is completed!";
						}
						MessageDialog.Show("Information", "Conversion is completed!", 4);
						this.Close();
						this.Dispose();
						this.objSWFConverter.Visible = true;
						this.objSWFConverter.Scoll_timer.Start();
						this.objSWFConverter.isNewConvert = true;
						this.objSWFConverter.Show();
						this.objSWFConverter.objFlashMsg.Show();
						this.objSWFConverter.isEnble();
					}
					else
					{
						NativeMethods.flashplayer_release();
						this.Progress_Timer.Stop();
						this.pictureBox1.Visible = true;
						this.Close();
						this.Dispose();
						this.objSWFConverter.Visible = true;
						this.objSWFConverter.isNewConvert = true;
						this.objSWFConverter.Scoll_timer.Start();
						this.objSWFConverter.Show();
						this.objSWFConverter.objFlashMsg.Show();
						this.objSWFConverter.isEnble();
						this.progressBar.CurrentSecond = 0;
					}
					return;

				// 自绘边框，忽略非客户区计算和绘制
				case WM_NCCALCSIZE:
				case WM_NCPAINT:
					return;

				default:
					base.WndProc(ref m); // 转交消息队列
					return;
			}
		}
		
		/// <summary>
		/// LParam holds the cursor's screen position in its low (x) and high (y) words; it is
		/// converted to client coordinates first. With a 548x425 window, x &lt;= 8 is the left
		/// edge, x &gt;= 540 is the right edge, and y &gt;= 417 is the bottom edge. Corners are
		/// checked before the plain edges.
		/// </summary>
		private void WM_NCHITTEST(ref Message m)
		{
			int xy = m.LParam.ToInt32();
			Point pos = new Point(Win32.LOWORD(xy), Win32.HIWORD(xy));
			// 转换为窗口坐标
			pos = this.PointToClient(pos);
			// 判定大小
			if (this._IsResize)
			{
				if (pos.X <= 8)
				{
					if (pos.Y <= 8)
					{
						m.Result = new IntPtr(Win32.HTTOPLEFT); // 上左边
					}
					else if ((pos.Y > (this.Height - 8)) || (pos.Y > (this.Height - 5)))
					{
						m.Result = new IntPtr(Win32.HTBOTTOMLEFT); // 下左边
					}
					else
					{
						m.Result = new IntPtr(Win32.HTLEFT); // 左边
					}
				}
				else if (pos.X >= (this.Width - 8))
				{
					if (pos.Y <= 8)
					{
						m.Result = new IntPtr(Win32.HTTOPRIGHT); // 上右边
					}
					else if (pos.Y >= (this.Height - 8))
					{
						m.Result = new IntPtr(Win32.HTBOTTOMRIGHT); // 下右边
					}
					else
					{
						m.Result = new IntPtr(Win32.HTRIGHT); // 右边
					}
				}
				else if (pos.Y <= 8)
				{
					m.Result = new IntPtr(Win32.HTTOP); // 上边
				}
				else if (pos.Y >= (this.Height - 8))
				{
					m.Result = new IntPtr(Win32.HTBOTTOM); // 下边
				}
				else
				{
					// Any point away from the edges reports caption, so dragging on the form
					// surface moves the borderless window.
					m.Result = new IntPtr(Win32.HTCAPTION); // 标题栏
				}
			}
			else
			{
				m.Result = new IntPtr(Win32.HTCAPTION); // 标题栏
			}
		}
		
		/// <summary>
		/// The player is released and polling stopped before the dialog, and objSWFConverter is
		/// shown again only after this form is closed and disposed.
		/// </summary>
		private void Finish_Btn_Click(object sender, EventArgs e)
		{
			NativeMethods.flashplayer_release();
			this.Progress_Timer.Stop();
			MessageDialog.Show("Information", "Conversion is completed!", 4);
			this.pictureBox1.Visible = true;
			this.Close();
			this.Dispose();
			this.objSWFConverter.Visible = true;
			this.objSWFConverter.isNewConvert = true;
			this.objSWFConverter.Scoll_timer.Start();
			this.objSWFConverter.Show();
			this.objSWFConverter.objFlashMsg.Show();
			this.objSWFConverter.isEnble();
			this.progressBar.CurrentSecond = 0;
		}
		
		private void StartConverter_Btn_Click(object sender, EventArgs e)
		{
			// Invoke from the click handler already runs on the UI thread, so StartConvert runs
			// synchronously before this returns.
			this.Invoke(new dlStartConvert(this.StartConvert));
		}
		
		private void StartConvert()
		{
			string msg = string.Empty;
			try
			{
				// Converting starts the conversion and then resumes the player that ConvertParam
				// left paused. The UI switches to the in-progress layout only if both calls return
				// without throwing.
				NativeMethods.flashplayer_start_convert();
				NativeMethods.flashplayer_resume();
				this.StartConverter_Btn.Visible = false;
				this.Finish_Btn.Visible = true;
				this.Duration_Lable.Visible = true;
				this.pictureBox1.Visible = false;
				this.isConverter = true;
				this.lblMsg.Visible = true;
				this.PlayBtn.Visible = false;
				this.PauseBtn.Visible = true;
				// The progress range is measured in frames (the SWF's FrameCount), not in seconds,
				// and Progress_Timer_Tick fills CurrentSecond with frame numbers to match.
				this.progressBar.VideoSecond = ParamLists.swfInfo.FrameCount;
				this.Progress_Timer.Start();
			}
			catch (Exception e)
			{
				// Exceptions are reduced to their message, which the finally block shows. An empty
				// message shows nothing.
				msg = e.Message;
			}
			finally
			{
				if (!string.IsNullOrEmpty(msg))
				{
					MessageDialog.Show("Information", msg, 1);
				}
			}
		}
		
		private void timerOpacity_Tick(object sender, EventArgs e)
		{
			this.Opacity = 1;
			this.timerOpacity.Stop();
		}
		
		private void CheckFullView_Btn_Click(object sender, EventArgs e)
		{
			// Same two-state toggle as Max_Btn_Click. Clicking the label runs this same handler.
			if ((this.CheckFullView_Btn.ButtonState == "Normal") 
						|| (this.CheckFullView_Btn.ButtonState == null))
			{
				this.CheckFullView_Btn.ButtonState = "Change";
				ElementObject objElement = new ElementObject();
				objElement.IsChange = true;
				objElement.ActiveFrm = this;
				objElement.SetConSkinProChange(this.CheckFullView_Btn);
				this.isShowFullView = false;
			}
			else
			{
				this.CheckFullView_Btn.ButtonState = "Normal";
				ElementObject objElement = new ElementObject();
				objElement.IsChange = true;
				objElement.ActiveFrm = this;
				objElement.SetConSkinProChange(this.CheckFullView_Btn);
				this.isShowFullView = true;
			}
			if (this.isShowFullView)
			{
				NativeMethods.flashplayer_set_fullview(0);
			}
			else
			{
				NativeMethods.flashplayer_set_fullview(1);
			}
		}
		
		private void progressBar_ScollLactionChange(int currentValue)
		{
			// The bar's value is a frame number, because VideoSecond was set to the SWF frame
			// count, so it is passed straight to goto_frame.
			NativeMethods.flashplayer_goto_frame(currentValue);
		}
		
		/// <summary>
		/// Runs every 1000 ms while playing, per the designer interval. It is started by
		/// StartConvert or PlayBtn and stopped by Pause and Finish.
		/// </summary>
		private void Progress_Timer_Tick(object sender, EventArgs e)
		{
			FlashStatus flashStatus = new FlashStatus();
			IntPtr flashStatusPtr;
			// The status struct is copied to unmanaged memory and the pointer is passed by ref.
			// The native call may replace it or set it to zero, hence the check; the memory
			// allocated here is freed at the end of the tick.
			int flashStatusSize = Marshal.SizeOf(typeof(FlashStatus));
			IntPtr flashStatusBuffer = Marshal.AllocHGlobal(flashStatusSize);
			flashStatusPtr = flashStatusBuffer;
			Marshal.StructureToPtr(flashStatus, flashStatusPtr, true);
			NativeMethods.flashplayer_get_status(ref flashStatusPtr);
			if (flashStatusPtr != IntPtr.Zero)
			{
				FlashStatus fsr = (FlashStatus)Marshal.PtrToStructure(flashStatusPtr, typeof(FlashStatus));
				this.progressBar.CurrentSecond = fsr.lFrameNum;
				if (this.isConverter)
				{
					// The native conversion time is divided by 1000 before formatting; for
					// example, 65000 becomes 65.
					Duration_Lable.Text = "Duration: " + ParamLists.returnFullTimes(NativeMethods.flashplayer_get_convert_time() / 1000);
				}
			}
			Marshal.FreeHGlobal(flashStatusBuffer);
		}
		
		private void Converter_ClientSizeChanged(object sender, EventArgs e)
		{
            // 改变速度快，闪烁严重，要用this.Refresh后，在重新设置边框。
            this.Invalidate();
			
			#region 实现圆角边框
			// Builds a polygon whose four corners are cut in stair steps 5 pixels deep, for
			// example (0,5) to (1,5) to (1,3) and on to (5,0) at the top left. Assigning it as the
			// Region clips those corner pixels off the window.
			List<Point> linesList = new List<Point>();
			int width = this.Width;
			int height = this.Height;
			linesList.Add(new Point(0, 5));
			linesList.Add(new Point(1, 5));
			linesList.Add(new Point(1, 3));
			linesList.Add(new Point(2, 3));
			linesList.Add(new Point(2, 2));
			linesList.Add(new Point(3, 2));
			linesList.Add(new Point(3, 1));
			linesList.Add(new Point(5, 1));
			linesList.Add(new Point(5, 0));
			linesList.Add(new Point(width - 5, 0));
			linesList.Add(new Point(width - 5, 1));
			linesList.Add(new Point(width - 3, 1));
			linesList.Add(new Point(width - 3, 2));
			linesList.Add(new Point(width - 2, 2));
			linesList.Add(new Point(width - 2, 3));
			linesList.Add(new Point(width - 1, 3));
			linesList.Add(new Point(width - 1, 5));
			linesList.Add(new Point(width, 5));
			linesList.Add(new Point(width, height - 5));
			linesList.Add(new Point(width - 1, height - 5));
			linesList.Add(new Point(width - 1, height - 3));
			linesList.Add(new Point(width - 2, height - 3));
			linesList.Add(new Point(width - 2, height - 2));
			linesList.Add(new Point(width - 3, height - 2));
			linesList.Add(new Point(width - 3, height - 1));
			linesList.Add(new Point(width - 5, height - 1));
			linesList.Add(new Point(width - 5, height));
			linesList.Add(new Point(5, height));
			linesList.Add(new Point(5, height - 1));
			linesList.Add(new Point(3, height - 1));
			linesList.Add(new Point(3, height - 2));
			linesList.Add(new Point(2, height - 2));
			linesList.Add(new Point(2, height - 3));
			linesList.Add(new Point(1, height - 3));
			linesList.Add(new Point(1, height - 5));
			linesList.Add(new Point(0, height - 5));
			Point[] points = linesList.ToArray();
			GraphicsPath path = new GraphicsPath();
			path.AddPolygon(points);
			this.Region = new Region(path);
			path.Dispose();
            #endregion
			// Every size change re-centres the window in the primary screen's working area.
			this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
			this.pictureBox1.Location = new Point((this.FlashPlayer_Panel.Width - this.pictureBox1.Width) / 2, (this.FlashPlayer_Panel.Height - this.pictureBox1.Height) / 2);
			// The bottom controls are placed relative to the new Height. At 548x425, for example,
			// the progress bar lands at y 351, and the Finish and Start buttons at (443, 391),
			// sharing one spot since only one of them is visible at a time.
			this.progressBar.Location = new Point(this.progressBar.Location.X, this.Height - 74);
			this.progressBar.Size = new Size(this.Width - 6, this.progressBar.Height);
			this.Finish_Btn.Location = new Point(this.Width - 105, this.Height - 34);
			this.StartConverter_Btn.Location = new Point(this.Width - 105, this.Height - 34);
			this.PlayBtn.Location = new Point(this.PlayBtn.Location.X, this.Height - 48);
			this.PauseBtn.Location = new Point(this.PauseBtn.Location.X, this.Height - 48);
			this.CheckFullView_Btn.Location = new Point(this.CheckFullView_Btn.Location.X, this.Height - 30);
			this.CheckFullView_Label.Location = new Point(this.CheckFullView_Label.Location.X, this.Height - 30);
			this.Duration_Lable.Location = new Point(83, this.Height - 37);
			this.lblMsg.Location = new Point(190, this.Height - 37);
			if (this.FlashPlayer_Panel.Visible)
			{
				// The native player is told to resize only while its host panel is visible.
				NativeMethods.flashplayer_resize();
				this.FlashPlayer_Panel.Refresh();
			}
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.PixelOffsetMode = PixelOffsetMode.HighQuality;     // 消除锯齿      
			Image leftTop = daltavik.client.Properties.Resources.leftTop;
			Image rightTop = daltavik.client.Properties.Resources.rightTop;
			Image top = daltavik.client.Properties.Resources.top;
			Image leftButtom = daltavik.client.Properties.Resources.leftButtom;
			Image rightButtom = daltavik.client.Properties.Resources.rightButtom;
			Image buttom = daltavik.client.Properties.Resources.buttom;
			Image _left = daltavik.client.Properties.Resources.left;
			Image _right = daltavik.client.Properties.Resources.right;
			// The left and right edge images start below the top corner images, and the corners
			// are drawn after them on top.
			g.DrawImage(_left, 0, leftTop.Height, _left.Width, _left.Height);
			g.DrawImage(_right, this.Width - _right.Width, rightTop.Height, _right.Width, _right.Height);
			g.DrawImage(leftTop, 0, 0, leftTop.Width, leftTop.Height);
			int rightTopPosX = this.Width - rightTop.Width;
			g.DrawImage(rightTop, rightTopPosX, 0, rightTop.Width, rightTop.Height);
			// The top and bottom strips are tiled with a TextureBrush into a temporary bitmap of
			// the exact strip size. That bitmap is then drawn at the strip's position, so the
			// tiling starts at the strip itself and not at the window origin.
			TextureBrush topBrush = new TextureBrush(top);
			Rectangle rectT = new Rectangle(leftTop.Width, 0, this.Width - rightTop.Width
						- leftTop.Width, top.Height);
			Bitmap bmpT = new Bitmap(rectT.Width, rectT.Height);
			Graphics gT = Graphics.FromImage(bmpT);
			gT.FillRectangle(topBrush, new Rectangle(0, 0, bmpT.Width, bmpT.Height));
			g.DrawImage(bmpT, rectT, new Rectangle(0, 0, bmpT.Width, bmpT.Height), GraphicsUnit.Pixel);
			gT.Dispose();
			bmpT.Dispose();
			topBrush.Dispose();
			g.DrawImage(leftButtom, 0, this.Height - leftButtom.Height, leftButtom.Width, leftButtom.Height);
			g.DrawImage(rightButtom, this.Width - leftButtom.Width, this.Height - rightButtom.Height, rightButtom.Width, rightButtom.Height);
			//因要变化背景大小，必需用Bitmap重绘。否则背景图用平铺形式
			TextureBrush bottomBrush = new TextureBrush(buttom);
			Rectangle rectB = new Rectangle(leftButtom.Width, this.Height - buttom.Height, this.Width - rightButtom.Width
						- leftButtom.Width, buttom.Height);
			Bitmap bmpB = new Bitmap(rectB.Width, rectB.Height);
			Graphics gB = Graphics.FromImage(bmpB);
			gB.FillRectangle(bottomBrush, new Rectangle(0, 0, bmpB.Width, bmpB.Height));
			g.DrawImage(bmpB, rectB, new Rectangle(0, 0, bmpB.Width, bmpB.Height), GraphicsUnit.Pixel);
			gB.Dispose();
			bmpB.Dispose();
			bottomBrush.Dispose();
			// All eight resource images fetched above are disposed once drawing is done.
			foreach (Image image in new Image[] { leftTop, rightTop, top, leftButtom, rightButtom, buttom, _left, _right })
			{
				image.Dispose();
			}
		}
		
		private void PlayBtn_Click(object sender, EventArgs e)
		{
			// On the first play, the placeholder is hidden and the progress range is set. On a
			// resume, only the player and timer restart, and the in-progress text is restored when
			// a conversion is running.
			if (!this.isPausePlayer)
			{
				NativeMethods.flashplayer_resume();
				this.pictureBox1.Visible = false;
				this.progressBar.VideoSecond = ParamLists.swfInfo.FrameCount;
				this.Progress_Timer.Start();
			}
			else
			{
				NativeMethods.flashplayer_resume();
				this.Progress_Timer.Start();
				this.isPausePlayer = false;
				if (this.isConverter)
				{
					this.lblMsg.Text = "| Conversion in progress...";
				}
			}
			this.PlayBtn.Visible = false;
			this.PauseBtn.Visible = true;
		}
		
		private void PauseBtn_Click(object sender, EventArgs e)
		{
			// Stopping Progress_Timer means the bar and duration label are not polled while
			// paused.
			NativeMethods.flashplayer_pause();
			this.isPausePlayer = true;
			this.Progress_Timer.Stop();
			this.PlayBtn.Visible = true;
			this.PauseBtn.Visible = false;
			if (this.isConverter)
			{
				this.lblMsg.Text = "| Conversion pause.";
			}
		}
		
		/// <summary>
		/// Scales a size into [min, max] while keeping the aspect ratio, then rounds each side to a
		/// multiple of 4. If below the minimum, the larger of the two scale factors is used: 100x60
		/// with a 160x120 minimum gives wr 0.625 and hr 0.5, so the result is 200x120. If above the
		/// maximum, the smaller factor is used: 3840x1600 with a 1920x1080 maximum gives 1920x800.
		/// The final clamp can break the ratio.
		/// </summary>
		private void CheckResolution(ref int width, ref int height, int maxW, int maxH, int minW, int minH)
		{
			if ((height < minH) 
						|| (width < minW))
			{
				double wr = (double)width / minW;
				double hr = (double)height / minH;
				if (wr < hr)
				{
					width = minW;
					height = (int)(height / wr);
				}
				else
				{
					width = (int)(width / hr);
					height = minH;
				}
				if (width > maxW)
				{
					width = maxW;
				}
				if (height > maxH)
				{
					height = maxH;
				}
			}
			else if ((width > maxW) 
						|| (height > maxH))
			{
				double wr = (double)width / maxW;
				double hr = (double)height / maxH;
				if (wr > hr)
				{
					width = maxW;
					height = (int)(height / wr);
				}
				else
				{
					width = (int)(width / hr);
					height = maxH;
				}
				if (width < minW)
				{
					width = minW;
				}
				if (height < minH)
				{
					height = minH;
				}
			}
			// A remainder of 1 rounds down and 2 or 3 rounds up: 321 becomes 320, 322 becomes 324,
			// and 323 becomes 324.
			int remainder;
			if ((remainder = width % 4) != 0)
			{
				width = width + (remainder <= 1 ? -remainder : 4 - remainder);
			}
			if ((remainder = height % 4) != 0)
			{
				height = height + (remainder <= 1 ? -remainder : 4 - remainder);
			}
		}
		
		private void ConvertParam()
		{
			try
			{
				// An empty ConvertPath makes Substring throw, which ends in the "Parameter error."
				// dialog below.
				if (ParamLists.ConvertPath.Substring(ParamLists.ConvertPath.Length - 1, 1) != "\\")
				{
					ParamLists.ConvertPath += "\\";
				}
				if (!ParamLists.isPicture)
				{
					FlashConvert.cbSize = Marshal.SizeOf(typeof(XSwfConvert.SwfConvertOpts));
					FlashConvert.device = ParamLists.device;
					FlashConvert.acodec = ParamLists.AudioEncoder;
					FlashConvert.audio_bitrate = Convert.ToInt32(ParamLists.AudioBitRate);
					FlashConvert.audio_channels = Convert.ToInt32(ParamLists.AudioChannel);
					FlashConvert.audio_sample_rate = Convert.ToInt32(ParamLists.AudioSampleRate);
					FlashConvert.audio_sample_bits = 16;
					FlashConvert.format = ParamLists.Format;
					// Audio stays enabled only when audio_source is 1.
					FlashConvert.audio_disable = (ParamLists.audio_source == 1) ? 0 : 1;
					string convPath = ParamLists.ConvertPath + "Video\\";
					if (!Directory.Exists(convPath))
					{
						Directory.CreateDirectory(convPath);
					}
					ParamLists.ConverterPathEX = convPath;
					// Video output goes to ConvertPath\Video\ with a timestamped name, so repeated
					// runs do not overwrite each other.
					FlashConvert.outfile = convPath + ParamLists.FlashName + "_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + "." + ParamLists.ExtName;
					if (ParamLists.videodisable == 0)
					{
						if (ParamLists.VideoResolution == "Smart-Fit")
						{
                            // If either crop dimension is zero, the SWF's own frame size is used
                            // instead, and it is then fitted to the video limits.
                            if (ParamLists.flashplayerParams.crop_width == 0
                                || ParamLists.flashplayerParams.crop_height == 0)
                            {
                                FlashConvert.width = ParamLists.swfInfo.FrameXmax;
                                FlashConvert.height = ParamLists.swfInfo.FrameYmax;
                            }
                            else
                            {
                                FlashConvert.width = ParamLists.flashplayerParams.crop_width;
                                FlashConvert.height = ParamLists.flashplayerParams.crop_height;
                            }
							
							this.CheckResolution(ref FlashConvert.width, ref FlashConvert.height, ParamLists.maxResolution_w, ParamLists.maxResolution_h, ParamLists.minResolution_w, ParamLists.minResolution_h);
						}
						else if (ParamLists.VideoResolution == "Custom")
						{
							FlashConvert.width = ParamLists.VideoResolution_custom_w;
							FlashConvert.height = ParamLists.VideoResolution_custom_h;
						}
						else if (ParamLists.VideoResolution.Contains("x"))
						{
							this.FlashConvert.aspect_height = 1;
							this.FlashConvert.aspect_width = 1;
							string[] str_width = ParamLists.VideoResolution.Split('x');
							FlashConvert.width = Convert.ToInt32(str_width[0]);
							FlashConvert.height = Convert.ToInt32(str_width[1]);
						}
						// frame_den / frame_num gives the rate; for example, 30000/1001 is about
						// 29.97. The Contains tests run in this order. Any other value must parse
						// as an integer, or the FormatException lands in the catch below.
						if (ParamLists.VideoFrameRate.Trim().Contains("29.97"))
						{
							FlashConvert.frame_den = 30000;
							FlashConvert.frame_num = 1001;
						}
						else if (ParamLists.VideoFrameRate.Trim().Contains("23.97"))
						{
							FlashConvert.frame_den = 24000;
							FlashConvert.frame_num = 1001;
						}
						else if (ParamLists.VideoFrameRate.Trim().Contains("14.98"))
						{
							FlashConvert.frame_den = 15000;
							FlashConvert.frame_num = 1001;
						}
						else if (ParamLists.VideoFrameRate.Trim().Contains("0.0"))
						{
							// A value containing "0.0" takes the SWF's own integer FrameRate when
							// FrameRateRemainder is zero, and 24000/1001 otherwise.
							if (ParamLists.swfInfo.FrameRateRemainder == 0)
							{
								FlashConvert.frame_den = ParamLists.swfInfo.FrameRate;
								FlashConvert.frame_num = 1;
							}
							else
							{
								FlashConvert.frame_den = 24000;
								FlashConvert.frame_num = 1001;
							}
						}
						else if (ParamLists.VideoFrameRate.Trim().Contains("59.94"))
						{
							FlashConvert.frame_den = 60000;
							FlashConvert.frame_num = 1001;
						}
						else
						{
							FlashConvert.frame_den = Convert.ToInt32(ParamLists.VideoFrameRate.Trim());
							FlashConvert.frame_num = 1;
						}
						FlashConvert.vcodec = ParamLists.VideoEncoder;
						FlashConvert.video_bitrate = Convert.ToInt32(ParamLists.VideoBitRate);
					}
					else
					{
						this.FlashConvert.video_disable = 1;
					}
				}
				else
				{
					// Image output has no audio, and its size is fitted to the separate picture
					// limits.
					FlashConvert.cbSize = Marshal.SizeOf(typeof(XSwfConvert.SwfConvertOpts));
					FlashConvert.frame_den = Convert.ToInt32(ParamLists.PicFrameRate);
					FlashConvert.frame_num = 1001;
					FlashConvert.vcodec = ParamLists.PicFormat;
					FlashConvert.width = ParamLists.PicWidth;
					FlashConvert.height = ParamLists.PicHeight;
					CheckResolution(ref FlashConvert.width, ref FlashConvert.height, ParamLists.maxResolution_w_pic, ParamLists.maxResolution_h_pic, ParamLists.minResolution_w_pic, ParamLists.minResolution_h_pic);
					FlashConvert.audio_disable = 1;
					// 根据编码，构建文件夹
					if (ParamLists.PicFormat.Equals("gif"))
					{
						FlashConvert.format = "gif";
						string gifpath = ParamLists.ConvertPath + "image\\" + "Gif\\";
						if (!Directory.Exists(gifpath))
						{
							Directory.CreateDirectory(gifpath);
						}
						ParamLists.ConverterPathEX = gifpath;
						FlashConvert.outfile = gifpath + Path.GetFileNameWithoutExtension(ParamLists.FlashFileName) + "_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + "." + ParamLists.PicFormat;
					}
					else
					{
						// Formats other than gif get a new timestamped folder per run, and the
						// output name holds a printf-style pattern, so frames are written as
						// image001, image002 and so on.
						FlashConvert.format = "image2";
						string imagepath = ParamLists.ConvertPath + "image\\" + Path.GetFileNameWithoutExtension(ParamLists.FlashFileName) + "_" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
						if (!Directory.Exists(imagepath))
						{
							Directory.CreateDirectory(imagepath);
						}
						ParamLists.ConverterPathEX = imagepath;
						FlashConvert.outfile = imagepath + "\\image%03d." + ParamLists.PicFormat;
					}
				}
				// The native player is given the panel's window handle as its parent. That handle
				// only exists once the form is created, which is why this runs from Load and not
				// from the constructor.
				ParamLists.flashplayerParams.hwndParent = this.FlashPlayer_Panel.Handle;
				ParamLists.flashplayerParams.is_unregistered = ParamLists.IsRegist;
				// A zero logo_alpha is replaced with 1 before the struct is marshalled.
				if (ParamLists.flashplayerParams.logo_alpha == 0)
				{
					ParamLists.flashplayerParams.logo_alpha = 1;
				}
				Int32 flashplayerParamsSize = Marshal.SizeOf(ParamLists.flashplayerParams);
				flashplayerParamsPtr = Marshal.AllocHGlobal(flashplayerParamsSize);
				Marshal.StructureToPtr(ParamLists.flashplayerParams, flashplayerParamsPtr, true);
				// The player is released before SwfConvert starts a new one with the marshalled
				// parameters.
				NativeMethods.flashplayer_release();
				this.objSWFConverter.IsStop = true;
				// The amr-nb encoder and the 3g2 format both force a single audio channel.
				if ((this.FlashConvert.acodec == "libopencore_amrnb") || (this.FlashConvert.format == "3g2"))
				{
					this.FlashConvert.audio_channels = 1;
				}
				int result = XSwfConvert.SwfConvert(flashplayerParamsPtr, ref this.FlashConvert, this.Handle);
				this.pictureBox1.Visible = false;
				if (result != 0)
				{
					MessageDialog.Show("Information", "Code mistake.", 1);
				}
				else
				{
					// On success the player is paused at once, so nothing plays until Start or
					// Play resumes it.
					NativeMethods.flashplayer_pause();
				}
			}
			catch (Exception)
			{
				MessageDialog.Show("Information", "Parameter error.", 1);
			}
		}
		
		private void Converter_Load(object sender, EventArgs e)
		{
            // Conversion setup runs before the performance warning is shown.
            this.ConvertParam();

			if (ParamLists.IsShowMessageNext)
			{
				// The "don't show again" box starts unchecked whenever the warning is shown.
				// Ticking it sets IsShowMessageNext to false, so the warning is skipped from then
				// on.
				ShowMsg.IsChecked = !ParamLists.IsShowMessageNext;
				ShowMsg.Show("Information", "Converting SWF files demands on high computer performance, or the conversion may not be that smooth. However, this will not affect the whole output quality.", ShowMsg.PicType.error, MessageBoxButtons.OK, true);
				ParamLists.IsShowMessageNext = !ShowMsg.IsChecked;
			}
		}
        protected override bool ProcessDialogKey(Keys keyData)
        {
            //处理回车健
            switch (keyData)
            {
                // Returning false leaves these keys unhandled as dialog keys, so the form does no
                // focus navigation or accept/cancel for arrows, Enter or Escape.
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return false;
            }

            if ((keyData & Keys.KeyCode) == Keys.Return
                          || (keyData & Keys.KeyCode) == Keys.Escape)
            {
                return false;
            }
            return base.ProcessDialogKey(keyData);
        }
	}
}
