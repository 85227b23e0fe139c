/*
 * A WinForms user control showing a two-level menu: a left column of category items split into a
 * Format block and a Device block, and a right panel listing the sub-items of the category the
 * pointer rests on. Callers add categories with ItemMenuAdd and sub-items with SubIcon, and can
 * then set OldSubTag to reselect a stored sub-item and open its group. Resting on a category
 * starts timer1, whose tick rebuilds the right panel through GoToSub. The Device block scrolls by
 * moving its child panels, driven by the Up/Down buttons, their hold-to-repeat timers and the
 * mouse wheel. Releasing on a sub-item raises SubClick with its ProfileIcon and then closes the
 * ProFiles ancestor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;

using ProFile;
using WebcamMax;
using Profile.CustomControls;

namespace ProFile.Controls
{
    public class ProfilesForm : UserControl
    {
        #region 结构
        /// <summary>
        /// One sub-item entry. AfreshLoc matches Id against OldSubTag, and LookUpSub filters on
        /// GroupID, which must equal the CategoryId given to ItemMenuAdd for the entry to be shown
        /// under that category.
        /// </summary>
        public struct ProfileIcon
        {
            public int Id;                      //命令 ID
            public int GroupID;                 //组 ID
            public string Name;                 //名称
            public string DisplayName;          //显示名称
            public string Description;          //描述
            public bool Enabled;                //启用
            public string Icon;                 //图标
            public Rectangle ItemRect;          //位置
            public Image Image;                 //图像
            public string Format;               //格式
            public string ExtName;              //后缀
            public string Type;
            public string Device;
            public List<TagConfigItem> CusConfigList;
        }
        /// <summary>
        /// Entry type for ProfileIcon.CusConfigList; as a struct it is copied by value, but a copy
        /// still shares the same ListItems list object.
        /// </summary>
        public struct TagConfigItem
        {
            public String name;
            public String group;
            public Int32 readyOnly;
            public String displayType;
            public String valueType;
            public String labels;
            public String desc;
            public List<TListItem> ListItems;
            public Int32 listItemNum;
            public String defaultValue;
        }
        /// <summary>
        /// Name/value pair held in TagConfigItem.ListItems.
        /// </summary>
        public struct TListItem
        {
            public String m_strName;
            public String m_strValue;
        }
        #endregion
        #region 常量
        // 第一栏宽度
        private const int LeftWidth = 22;
        // 单项宽度
        private const int ItemsWidth = 139;
        // 单项高度
        private const int ItemsHeight = 26;
        // 边线颜色
        private Color _SideLineColor = Color.Black;
        // 格式背景颜色
        private Color _FormatBackColor = ColorTranslator.FromHtml("#6990a6");
        // 格式背景颜色
        private Color _FormatPanBackColor = ColorTranslator.FromHtml("#ecf2f5");
        // 设备背景颜色
        private Color _DeviceBackColor = ColorTranslator.FromHtml("#436375");
        // 设备背景颜色
        private Color _DevicePanBackColor = ColorTranslator.FromHtml("#ecf2f5");

        /// <summary>
        /// Assigned to BackColor by the constructor that takes ProFiles, replacing the colour the
        /// designer sets.
        /// </summary>
        private Color _FormBackColor = ColorTranslator.FromHtml("#d9e4ea");

        /// <summary>
        /// Fills the area below the Device block in ProfilesForm_Paint.
        /// </summary>
        private Color _BottomBackColor = ColorTranslator.FromHtml("#3a5053");

        #endregion

        /// <summary>
        /// Owns the timers and the tooltip, which are created with this container; Dispose releases
        /// them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set only by the constructor that takes ProFiles; stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private ProFiles _Profiles;
        #region 自定义参数
        //Sub菜单鼠标在上
        private Bitmap _MouOn;
        [Category("自定义自定义属性"), Description("/Sub菜单鼠标在上")]
        public Bitmap MouOn
        {
            get { return _MouOn; }
            set { _MouOn = value; }
        }
        //Sub菜单鼠标选中
        private Bitmap _PitchOn;
        [Category("自定义自定义属性"), Description("Sub菜单鼠标选中")]
        public Bitmap PitchOn
        {
            get { return _PitchOn; }
            set { _PitchOn = value; }
        }
        //Sub选择的项，下次点开菜单时定位这个图标
        private int _OldSubTag = -1;
        /// <summary>
        /// Setting this calls AfreshLoc straight away, so the sub-items (SubIcon) and categories
        /// (ItemMenuAdd) must already be added. Isp_MouseDown writes _OldSubTag directly, so a
        /// click records the choice without rebuilding the list.
        /// </summary>
        [Category("自定义自定义属性"), Description("Sub选择的项，下次点开菜单时定位这个图标")]
        public int OldSubTag
        {
            set
            {
                _OldSubTag = value;
                AfreshLoc(_OldSubTag);
            }
                get
            {
                return _OldSubTag;
            }
        }
        /// <summary>
        /// Looks up the group of the sub-item whose Id matches, then highlights the category with
        /// that CategoryId and rebuilds its sub-list with IsFrist set. If no Id matches, GroupID
        /// stays 0 and a category with CategoryId 0, if there is one, is chosen. For example, Id 7
        /// stored under GroupID 3 highlights the category added with id 3.
        /// </summary>
        private void AfreshLoc(int _OldSubTag)
        {
            int GroupID = 0;
            foreach (ProfileIcon Sub in SubIconList)
            {
                if (Sub.Id == _OldSubTag)
                {
                    GroupID = Sub.GroupID;
                    break;
                }
            }
            foreach (ItemPanel IP in MainItemList)
            {
                if (IP.CategoryId == GroupID)
                {
                    if (OldItemPan != null)
                        OldItemPan.State = State.MouseLeave;
                    IP.State = State.MouseDown;
                    OldItemPan = IP;
                    GoToSub(IP.CategoryId, true);
                    break;
                }
            }
        }
        //边线颜色
        [Category("自定义自定义属性"), Description("控件边线颜色")]
        public Color SideLineColor
        {
            get
            {
                return _SideLineColor;
            }
            set
            {
                _SideLineColor = value;
            }
        }
        // Format总数
        private int _FormatCount;
        /// <summary>
        /// The setter repaints, so the Format strip height (ItemsHeight × FormatCount) follows each
        /// ItemMenuAdd, which increments it through this property.
        /// </summary>
        [Category("自定义自定义属性"), Description("Format总数")]
        public int FormatCount
        {
            get
            {
                return _FormatCount;
            }
            set
            {
                _FormatCount = value;
                Invalidate();
            }
        }
        //设备总数
        private int _DeviceCount;
        /// <summary>
        /// Number of visible Device rows. ItemMenuAdd writes the backing field to cap it at 12, so
        /// it can differ from DeviceItemCount, which counts every Device item.
        /// </summary>
        [Category("自定义自定义属性"), Description("Device总数")]
        public int DeviceCount
        {
            get
            {
                return _DeviceCount;
            }
            set
            {
                _DeviceCount = value;
                Invalidate();
            }
        }
        //格式背景颜色
        [Category("自定义自定义属性"), Description("Format背景颜色")]
        public Color FormatBackColor
        {
            get
            {
                return _FormatBackColor;
            }
            set
            {
                _FormatBackColor = value;
                Invalidate();
            }
        }
        //设备背景颜色
        [Category("自定义自定义属性"), Description("Device背景颜色")]
        public Color DeviceBackColor
        {
            get
            {
                return _DeviceBackColor;
            }
            set
            {
                _DeviceBackColor = value;
                Invalidate();
            }
        }
        #endregion
        /// <summary>
        /// Flat list of sub-items from all groups. GoToSub filters it per group through LookUpSub,
        /// and ItesClear empties it.
        /// </summary>
        private List<ProfileIcon> SubIconList = new List<ProfileIcon>();
        /// <summary>
        /// Appends without checking Ids; if two entries share an Id, AfreshLoc takes the group of
        /// the first one.
        /// </summary>
        public void SubIcon(ProfileIcon ProfileIconR, int tag)
        {
            SubIconList.Add(ProfileIconR);
        }
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Every category panel from both blocks, in the order added. AfreshLoc searches it and
        /// ItesClear disposes it.
        /// </summary>
        private List<ItemPanel> MainItemList = new List<ItemPanel>();
        /// <summary>
        /// Only the sub panels currently shown. GoToSub disposes and replaces them on each call.
        /// </summary>
        private List<ItemSubPanel> SubItemList = new List<ItemSubPanel>();

        private Panel FormatPan;
        private Panel DevicePan;
        public XuImageButton CustBtn;
        private XuImageButton UpBtn;
        private XuImageButton DownBtn;
        /// <summary>
        /// UpTim and DownTim each scroll one row per tick once enabled. The designer sets no
        /// interval for them, so they use the Timer default.
        /// </summary>
        private Timer UpTim;
        private Timer DownTim;
        private Panel SubPan;
        private ToolTip SubTip;
        /// <summary>
        /// DownTimeB and UpTimB, at 500 ms, are the press-and-hold delay; their tick enables the
        /// matching repeat timer.
        /// </summary>
        private Timer DownTimeB;
        private Timer UpTimB;
        private CustomScrollbar vScrollBarEx1;
        /// <summary>
        /// 300 ms hover delay before the sub-list of the entered category is loaded.
        /// </summary>
        private Timer timer1;

        /// <summary>
        /// Used by the designer; it skips the paint styles, colours and wheel hook that the other
        /// constructor sets up.
        /// </summary>
        public ProfilesForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must run after InitializeComponent, because it touches FormatPan, DevicePan, SubTip and
        /// SubPan, which are created there. The double-buffer styles keep the strips drawn in
        /// ProfilesForm_Paint from flickering.
        /// </summary>
        public ProfilesForm(ProFiles Profiles)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _Profiles = Profiles;
            this.MouseWheel += new MouseEventHandler(FormSample_MouseWheel);
            this.BackColor = _FormBackColor;
            FormatPan.BackColor = _FormatPanBackColor;
            DevicePan.BackColor = _DevicePanBackColor;
            SubTip.ReshowDelay = 1;
            SubTip.ShowAlways = true;
            // With the designer width of 500 this gives 335, leaving the space left of x = 163 to
            // the category column.
            SubPan.Width = this.Width - 165;
        }
        /// <summary>
        /// SubClick is raised from Isp_MouseUp with the released sub-item's ProfileIcon, before the
        /// ProFiles ancestor is closed.
        /// </summary>
        public delegate void SubClickDel(ProfileIcon e);
        public event SubClickDel SubClick;
        /// <summary>
        /// Draws the vertical separators at x = 22 and x = 161, a line at the Format/Device
        /// boundary, the two coloured label strips and the bottom fill. For example, with
        /// FormatCount 2 and DeviceCount 3, the Format strip spans y 0–52, the Device strip starts
        /// at 52 with height 79, and the bottom fill starts at 131.
        /// </summary>
        private void ProfilesForm_Paint(object sender, PaintEventArgs e)
        {
            // 绘制现有界面
            Pen sp = new Pen(Color.Black);

            e.Graphics.DrawLine(sp, new Point(LeftWidth, 0), new Point(LeftWidth, this.Height));
            // 161 is the right edge of the item panels: they start at x = 23 and are 138 wide.
            e.Graphics.DrawLine(sp, new Point(161, 0), new Point(161, this.Height));

            e.Graphics.DrawLine(sp, new Point(LeftWidth, ItemsHeight * _FormatCount), new Point(161, ItemsHeight * _FormatCount));
            Brush sb;
            int FWidth = 0;
            int FHeight = 0;
            Rectangle Rac = new Rectangle(0, 0, LeftWidth, ItemsHeight * _FormatCount);
            sb = new SolidBrush(FormatBackColor);
            e.Graphics.FillRectangle(sb, Rac);
            Bitmap bb = (Bitmap)GetFBmp("Format", ref FWidth, ref FHeight);
            // The label is drawn only if its measured length fits the strip height, so a block
            // with too few rows shows no label. The x value centres the text's height across the
            // 22 px strip, and the y value ends the upward-reading text 4 px above the block's
            // bottom.
            if (FWidth <= Rac.Height)
            {
                e.Graphics.DrawImage(bb, new Point((LeftWidth - FHeight) / 2, ItemsHeight * FormatCount - FWidth - 4));
            }
            // GetFBmp creates a new bitmap on every call, so each paint disposes it along with the
            // brush.
            sb.Dispose();
            bb.Dispose();
            sb = new SolidBrush(DeviceBackColor);
            // The extra pixel covers the 1 px gap left by DevicePan starting at ItemsHeight ×
            // FormatCount + 1.
            Rac = new Rectangle(0, ItemsHeight * _FormatCount, LeftWidth, ItemsHeight * DeviceCount + 1);
            e.Graphics.FillRectangle(sb, Rac);
            bb = (Bitmap)GetFBmp("Device", ref FWidth, ref FHeight);
            if (FWidth <= Rac.Height)
            {
                e.Graphics.DrawImage(bb, new Point((LeftWidth - FHeight) / 2, ItemsHeight * (_FormatCount + DeviceCount) - FWidth - 4));
            }
            sb.Dispose();
            bb.Dispose();

            sb = new SolidBrush(_BottomBackColor);
            // The height only has to reach past the control's bottom edge; anything beyond it is
            // clipped.
            Rac = new Rectangle(0, ItemsHeight * _FormatCount + ItemsHeight * DeviceCount + 1, 162, ItemsHeight * DeviceCount + ItemsHeight * _FormatCount);
            e.Graphics.FillRectangle(sb, Rac);
            sb.Dispose();
            sp.Dispose();
        }
        /// <summary>
        /// Draws text rotated 270° so it reads bottom to top. The bitmap is square, width × width,
        /// so the turned text still fits. FWidth and FHeight return the unrotated measured size.
        /// </summary>
        private Image GetFBmp(string p, ref int FWidth, ref int FHeight)
        {
            Graphics g = this.CreateGraphics();
            Font drawFont = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(134)));
            Brush drawBrush = new SolidBrush(Color.White);
            // A temporary screen Graphics is used only to measure the string, since the bitmap
            // size depends on the result.
            SizeF FSize = g.MeasureString(p, drawFont);
            FWidth = (int)FSize.Width;
            FHeight = (int)FSize.Height;
            g.Dispose();
            Bitmap bitmap = new Bitmap((int)FSize.Width, (int)FSize.Width);//创建内存位图，作为画板
            Graphics textGraphics = Graphics.FromImage(bitmap);//创建画板画布
            textGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            textGraphics.SmoothingMode = SmoothingMode.HighQuality;
            // Translating to the centre, rotating and translating back turns the drawing about the
            // bitmap's centre. The 270° turn puts the text's start at the bottom-left and keeps it
            // within the left FHeight columns, which is why Paint centres it with (LeftWidth -
            // FHeight) / 2.
            textGraphics.TranslateTransform((int)FSize.Width / 2, (int)FSize.Width / 2);//移动原点（画布旋转中心点）
            textGraphics.RotateTransform(270);
            textGraphics.TranslateTransform(-(int)FSize.Width / 2, -(int)FSize.Width / 2);//移动原点到原点
            drawBrush.Dispose();
            drawBrush = new SolidBrush(Color.White);//创建画笔对象
            textGraphics.DrawString(p, drawFont, drawBrush, new PointF(0, 0));//在画板的中心点开始画，起点为(0,0)
            textGraphics.ResetTransform();//重置画布
            textGraphics.Dispose();
            drawBrush.Dispose();
            drawFont.Dispose();
            return bitmap;
        }
        private void xuImageButton1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Category last entered by the pointer; timer1_Tick reads it when the hover delay ends.
        /// </summary>
        ItemPanel EnIp;
        /// <summary>
        /// Highlights the category at once but defers loading its sub-items to timer1. Because
        /// Ip_MouseLeave stops timer1, sweeping across several items cancels each pending load, and
        /// only an item rested on for the full interval opens its list.
        /// </summary>
        private void Ip_MouseEnter(object sender, EventArgs e)
        {
            if (!timer1.Enabled)
            {
                EnIp = (ItemPanel)sender;
                if (OldItemPan != null)
                    OldItemPan.State = State.MouseLeave;
                EnIp.State = State.MouseDown;
                OldItemPan = EnIp;
                timer1.Enabled = true;
            }
        }
        //将当前可用Format、Device存放到主界面
        public void ItemMenuAdd(Image icon, string text, string Class, int id)
        {
            // Class "1" or "3" puts the item in the Format block and any other value in the Device
            // block. The third argument is the running Device count even for Format items.
            ItemPanel IP = new ItemPanel((Bitmap)icon, text, DeviceItemCount);
            IP.CategoryId = id;
            if (Class == "1" || Class == "3")
            {
                IP.Parent = FormatPan;
                // Format items stack in the order added, the nth at n × the item height.
                IP.Top = FormatCount * IP.Height;
            }
            else
            {
                IP.Parent = DevicePan;
                // Places a new Device item relative to the current scroll offset. For example,
                // with DeviceItemLoct 2 and five items already present, the sixth goes at row 3,
                // in line with the scrolled items.
                IP.Top = (DeviceItemCount - DeviceItemLoct) * IP.Height;
            }
            IP.Width = 138;
            IP.MouseEnter += new EventHandler(Ip_MouseEnter);
            IP.MouseLeave += new EventHandler(Ip_MouseLeave);
            IP.MouseMove += new MouseEventHandler(Ip_MouseMove);
            MainItemList.Add(IP);
            // DevicePan stops growing at 12 rows (312 px). Later items are placed below that and
            // stay clipped until scrolled into view.
            if (Class != "1" && Class != "3")
            {
                DeviceItemCount++;
                _DeviceCount++;
                if (DeviceItemCount > 12)
                    _DeviceCount = 12;
                DevicePan.Size = new Size(138, (ItemsHeight * (DeviceCount)));
            }
            else
            {
                FormatCount++;
                FormatPan.Size = new Size(138, (ItemsHeight * (FormatCount)));
            }
            // DevicePan is moved on every add because the Format block above it may have grown.
            DevicePan.Top = ItemsHeight * FormatCount + 1;
            // The height covers all rows plus 32 px for the button strip; 2 Format and 3 Device
            // rows give 162. Heights under 104 are raised to 114, so one Format item alone (58)
            // becomes 114.
            this.Height = ItemsHeight * DeviceCount + ItemsHeight * FormatCount + 32;
            if(this.Height<104)
            {
                this.Height=114;
            }
            // The three buttons are kept 20 px above the bottom after each resize.
            CustBtn.Location = new Point(61, this.Height - 20);
            UpBtn.Location = new Point(120, this.Height - 20);
            DownBtn.Location = new Point(140, this.Height - 20);
            SubPan.Height = this.Height - 2;

            // Up is enabled only when the list is scrolled (DeviceItemLoct ≠ 0), and Down only
            // when more than 12 items remain from the top one. For example, 15 items with
            // DeviceItemLoct 0 give Up off and Down on.
            if (DeviceItemLoct == 0 && DeviceItemCount <= 12)
            {
                UpBtn.Enabled = false;
                DownBtn.Enabled = false;
            }
            if (DeviceItemLoct == 0 && DeviceItemCount > 12)
            {
                UpBtn.Enabled = false;
                DownBtn.Enabled = true;
            }
            if (DeviceItemLoct != 0 && DeviceItemCount - DeviceItemLoct > 12)
            {
                UpBtn.Enabled = true;
                DownBtn.Enabled = true;
            }
            if (DeviceItemLoct != 0 && DeviceItemCount - DeviceItemLoct <= 12)
            {
                UpBtn.Enabled = true;
                DownBtn.Enabled = false;
            }
        }
        /// <summary>
        /// Cancels any pending hover load for the item being left.
        /// </summary>
        private void Ip_MouseLeave(object sender, EventArgs e)
        {
            timer1.Enabled = false;
        }
        /// <summary>
        /// The category shown as selected. Each path that highlights a new one first resets this
        /// one to MouseLeave, so only one stays in MouseDown.
        /// </summary>
        private ItemPanel OldItemPan;
        /// <summary>
        /// The sub panel in PitchOn state; GoToSub and ItesClear reset it to null.
        /// </summary>
        private ItemSubPanel OldItemSubPan;
        private int DeviceItemCount = 0;  //总Item数量
        /// <summary>
        /// Also counts the rows scrolled, so DeviceItemCount - DeviceItemLoct is compared with the
        /// visible row count to decide whether Down can move further.
        /// </summary>
        private int DeviceItemLoct = 0;   //当前一个置顶的Item
        /// <summary>
        /// After a wheel scroll, items slide under a stationary pointer without MouseEnter. Once
        /// the pointer moves away from the stored wheel position, the item under it is highlighted
        /// and mousePoint returns to the sentinel, so this runs once per wheel step. Clearing
        /// IsMouseWheel lets timer1_Tick load again.
        /// </summary>
        private void Ip_MouseMove(object sender, MouseEventArgs e)
        {
            ItemPanel p = (ItemPanel)sender;
            if (IsMouseWheel)
                IsMouseWheel = false;

            if (mousePoint != new Point(-1, -1) && mousePoint != p.PointToScreen(new Point(e.X, e.Y)))
            {
                if (OldItemPan != null)
                    OldItemPan.State = State.MouseLeave;
            
                p.State = State.MouseDown;
                OldItemPan = p;
                mousePoint = new Point(-1, -1);
            }
        }
        /// <summary>
        /// p == 1 moves the content up one row (scroll down), any other value moves it back one
        /// row. It returns early when nothing overflows or the end is already reached. It indexes
        /// DevicePan.Controls from 0 to DeviceItemCount - 1, so DevicePan must hold only the Device
        /// item panels. DeviceItemLoct becomes the Tag of the panel that lands at Top 0. For
        /// example, with 15 items, 12 visible and DeviceItemLoct 3, a down step returns at once,
        /// because 3 == 15 - 12.
        /// </summary>
        private void DevicePanItemLoct(int p)
        {
            this.SuspendLayout();
            if (p == 1)//向下
            {
                if (DeviceItemCount <= _DeviceCount || DeviceItemLoct == DeviceItemCount - _DeviceCount)
                {
                    // Every early return resumes layout so the SuspendLayout above is balanced.
                    this.ResumeLayout(false);
                    return;
                }
                for (int i = DeviceItemCount - 1; i >= 0; i--)
                {
                    ItemPanel IP = (ItemPanel)DevicePan.Controls[i];
                    IP.Top -= ItemsHeight;
                    if (IP.Top == 0)
                    {
                        DeviceItemLoct = (int)IP.Tag;
                    }
                }
            }
            else
            {
                if (DeviceItemLoct == 0)
                {
                    this.ResumeLayout(false);
                    return;
                }
                for (int i = 0; i < DeviceItemCount; i++)
                {
                    ItemPanel IP = (ItemPanel)DevicePan.Controls[i];
                    IP.Top += ItemsHeight;
                    if (IP.Top == 0)
                    {
                        DeviceItemLoct = (int)IP.Tag;
                    }
                }
            }
            this.ResumeLayout(false);//画布解锁
            if (DeviceItemLoct == 0)
            {
                UpBtn.Enabled = false;
            }
            else
            {
                UpBtn.Enabled = true;
            }
            if (DeviceItemCount - DeviceItemLoct == _DeviceCount)
            {
                DownBtn.Enabled = false;
            }
            else
            {
                DownBtn.Enabled = true;
            }
        }
        bool IsMouseWheel = false;
        /// <summary>
        /// Acts only when the pointer is over DevicePan. A negative Delta moves the content up by
        /// 104 px (four rows), or only by the rows left when fewer than four remain. For example,
        /// 15 items, 12 visible and DeviceItemLoct 0 leave 3 rows, so the shift is 78 px and
        /// DeviceItemLoct becomes 3. A positive Delta moves back by four rows, or to the top when
        /// DeviceItemLoct is under 4.
        /// </summary>
        private void FormSample_MouseWheel(object sender, MouseEventArgs e)
        {
            // The screen position is kept so Ip_MouseMove can tell when the pointer really moves
            // after the scroll.
            mousePoint = new Point(e.X, e.Y);
            mousePoint = this.PointToScreen(mousePoint);
            if (DevicePan.RectangleToScreen(DevicePan.DisplayRectangle).Contains(mousePoint))
            {
                this.SuspendLayout();
                if (e.Delta < 0)//向上，数据向下移
                {
                    if (DeviceItemCount <= _DeviceCount || DeviceItemLoct == DeviceItemCount - _DeviceCount)
                    {
                        this.ResumeLayout(false);
                        return;
                    }
                    // Blocks timer1_Tick from loading a sub-list for an item that merely slid
                    // under the pointer.
                    IsMouseWheel = true;
                    if ( (DeviceItemCount - DeviceItemLoct - _DeviceCount) < 4)
                    {
                        int i = (DeviceItemCount - DeviceItemLoct - _DeviceCount);
                        for (int j = DeviceItemCount - 1; j >= 0; j--)
                        {
                            ItemPanel IP = (ItemPanel)DevicePan.Controls[j];
                            IP.Top -=  ItemsHeight * i;
                            if (IP.Top == 0)
                            {
                                DeviceItemLoct = (int)IP.Tag;
                            }
                        }
                    }
                    else
                    {
                        for (int i = DeviceItemCount - 1; i >= 0; i--)
                        {
                            ItemPanel IP = (ItemPanel)DevicePan.Controls[i];
                            IP.Top -= 104;
                            if (IP.Top == 0)
                            {
                                DeviceItemLoct = (int)IP.Tag;
                            }
                        }
                    }
                }
                else
                {
                    if (DeviceItemLoct == 0)
                    {
                        this.ResumeLayout(false);
                        return;
                    }
                    IsMouseWheel = true;
                    if (DeviceItemLoct < 4)
                    {
                        int i = (DeviceItemLoct);
                        for (int j = 0; j < DeviceItemCount; j++)
                        {
                            ItemPanel IP = (ItemPanel)DevicePan.Controls[j];
                            IP.Top += ItemsHeight * i;
                            if (IP.Top == 0)
                            {
                                DeviceItemLoct = (int)IP.Tag;
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < DeviceItemCount; i++)
                        {
                            ItemPanel IP = (ItemPanel)DevicePan.Controls[i];
                            IP.Top += 104;
                            if (IP.Top == 0)
                            {
                                DeviceItemLoct = (int)IP.Tag;
                            }
                        }
                    }
                }
                this.ResumeLayout(false);
                if (DeviceItemLoct == 0)
                {
                    UpBtn.Enabled = false;
                }
                else
                {
                    UpBtn.Enabled = true;
                }
                if (DeviceItemCount - DeviceItemLoct == _DeviceCount)
                {
                    DownBtn.Enabled = false;
                }
                else
                {
                    DownBtn.Enabled = true;
                }
            }
        }
        private void DevicePan_MouseEnter(object sender, EventArgs e)
        {
            DevicePan.Focus();
        }
        /// <summary>
        /// Places FormatPan just right of the strip line at x = 22 and DevicePan under the Format
        /// rows, and puts SubPan right of the separator at x = 161. The custom scroll bar sits over
        /// SubPan's right edge at x = 163 + SubPan.Width - 17, and its range is copied from
        /// SubPan's own vertical scroll.
        /// </summary>
        private void ProfilesForm_Load(object sender, EventArgs e)
        {
            
            FormatPan.Parent = this;
            FormatPan.Location = new Point(23, 0);
            FormatPan.Parent = this;
            DevicePan.Location = new Point(23, ItemsHeight * FormatCount + 1);
            SubPan.Parent = this;
            SubPan.Location = new Point(163, 0);
            vScrollBarEx1.Width = 17;
            vScrollBarEx1.Location = new Point(163 + (SubPan.Width - vScrollBarEx1.Width), 0);
            DevicePan.Focus();
            vScrollBarEx1.Minimum = 0;
            vScrollBarEx1.Maximum = SubPan.VerticalScroll.Maximum;
            vScrollBarEx1.LargeChange = SubPan.VerticalScroll.LargeChange;
        }
        /// <summary>
        /// Stops the hold delay and steps once only if UpTim is not already repeating. If Click
        /// arrives before MouseUp, as with standard controls, a hold that has already started
        /// repeating gets no extra step.
        /// </summary>
        private void UpBtn_Click(object sender, EventArgs e)
        {
            if (UpTimB.Enabled == true)
            {
                UpTimB.Enabled = false;
            }
            if (UpTim.Enabled == false)
            {
                this.DevicePanItemLoct(0);
            }
        }
        private void DownBtn_Click(object sender, EventArgs e)
        {
            if (DownTimeB.Enabled == true)
            {
                DownTimeB.Enabled = false;
            }
            if (DownTim.Enabled == false)
            {
                this.DevicePanItemLoct(1);
            }
        }
        /// <summary>
        /// One row per tick while the button is held after the 500 ms delay.
        /// </summary>
        private void UpTim_Tick(object sender, EventArgs e)
        {
            this.DevicePanItemLoct(0);
        }

        private void DownTim_Tick(object sender, EventArgs e)
        {
            this.DevicePanItemLoct(1);
        }
        #region UpBtn事物
        /// <summary>
        /// Starts the 500 ms hold delay; UpTimB_Tick then enables UpTim.
        /// </summary>
        private void UpBtn_MouseDown(object sender, MouseEventArgs e)
        {
            UpTimB.Enabled = true;
        }
        private void UpBtn_MouseUp(object sender, MouseEventArgs e)
        {
            UpTimB.Enabled = false;
            UpTim.Enabled = false;
        }
        /// <summary>
        /// Leaving the button stops both timers, so dragging off it ends the repeat just as
        /// releasing does.
        /// </summary>
        private void UpBtn_MouseLeave(object sender, EventArgs e)
        {
            UpTimB.Enabled = false;
            UpTim.Enabled = false;
        }
        #endregion
        #region DownBtn事物
        /// <summary>
        /// Starts the 500 ms hold delay; DownTimB_Tick then enables DownTim.
        /// </summary>
        private void DownBtn_MouseDown(object sender, MouseEventArgs e)
        {
            DownTimeB.Enabled = true;
        }
        private void DownBtn_MouseUp(object sender, MouseEventArgs e)
        {
            DownTimeB.Enabled = false;
            DownTim.Enabled = false;
        }
        /// <summary>
        /// Leaving the button stops both timers, as with the Up button.
        /// </summary>
        private void DownBtn_MouseLeave(object sender, EventArgs e)
        {
            DownTimeB.Enabled = false;
            DownTim.Enabled = false;
        }
        #endregion
        #region 清除MainAndSub
        /// <summary>
        /// Disposes every category and sub panel, resets the counters, empties the lists and drops
        /// the selection references. FormatCount and DeviceCount go through their setters, so the
        /// strips repaint. _OldSubTag is kept, so a later GoToSub can re-mark the same Id among new
        /// items.
        /// </summary>
        public void ItesClear()
        {
            foreach (ItemPanel IPa in MainItemList)
            {
                IPa.Dispose();
            }
            foreach (ItemSubPanel ISPa in SubItemList)
            {
                ISPa.Dispose();
            }
            FormatCount = 0;
            DeviceItemCount = 0;
            DeviceCount = 0;
            DeviceItemLoct = 0;
            SubIconList.Clear();
            MainItemList.Clear();
            SubItemList.Clear();
            OldItemPan = null;
            OldItemSubPan = null;
        }
        #endregion
        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void CustBtn_Load_1(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Lazily yields the entries of one group, in the order added, boxed as object; GoToSub's
        /// foreach casts them back to ProfileIcon. It yields nothing when no GroupID matches.
        /// </summary>
        private IEnumerable<object> LookUpSub(int tag)
        {
            foreach (ProfileIcon e in SubIconList)
            {
                if (e.GroupID == tag)
                {
                    yield return e;
                }
            }
        }
        #region Goto
        /// <summary>
        /// Disposes the previous sub panels, then stacks one panel per entry of the group. Each Top
        /// is offset by the current scroll value, so a third panel 30 px high at scroll 0 sits at
        /// 60. The panel whose Tag equals OldSubTag is marked PitchOn. The scroll bar's visibility
        /// follows the latest panel: it shows when that panel reaches past SubPan's bottom.
        /// </summary>
        private void GoToSub(int tag, bool IsFrist = false)
        {
            OldItemSubPan = null;
            foreach (Control LS in SubItemList)
            {
                LS.Dispose();
            }
            SubItemList.Clear();
            vScrollBarEx1.Visible = false;
            vScrollBarEx1.Value = 0;
            foreach (ProfileIcon e in LookUpSub(tag))
            {
                //显示到列表
                ItemSubPanel ISP = new ItemSubPanel(e);
                ISP.Width = SubPan.Width - 4;
                ISP.Parent = SubPan;
                ISP.Top = SubItemList.Count * ISP.Height-SubPan.VerticalScroll.Value;
                ISP.Left = 2;
                ISP.MouseEnter += new EventHandler(Isp_MouseEnter);
                ISP.MouseLeave += new EventHandler(Isp_MouseLeave);
                ISP.MouseDown += new MouseEventHandler(Isp_MouseDown);
                ISP.MouseUp += new MouseEventHandler(Isp_MouseUp);
                ISP.MouseHover += new EventHandler(SubPan_MouseHover);
                SubTip.SetToolTip(ISP, e.Description);
                if ((int)ISP.Tag == OldSubTag)
                {
                    ISP.SubState = SubState.PitchOn;
                    OldItemSubPan = ISP;
                }
                SubItemList.Add(ISP);
                if (ISP.Top + ISP.Height > SubPan.Height)
                {
                    vScrollBarEx1.BringToFront();
                    vScrollBarEx1.Minimum = 0;
                    vScrollBarEx1.Maximum = SubPan.VerticalScroll.Maximum;
                    vScrollBarEx1.LargeChange = SubPan.VerticalScroll.LargeChange;
                    vScrollBarEx1.Visible = true;
                }
                else
                {
                    vScrollBarEx1.Visible = false;
                }
            }
            // Scrolls the stored selection into view and copies the resulting offset into the
            // custom scroll bar.
            if (OldItemSubPan != null)
            {
                SubPan.ScrollControlIntoView(OldItemSubPan);
                vScrollBarEx1.Value = -SubPan.AutoScrollPosition.Y;
                if (IsFrist)
                {
                    foreach (ItemSubPanel up in SubItemList)
                    {
                        // AutoScrollPosition.Y is zero or negative, so this lifts every panel by
                        // the scrolled distance, for example 40 px when scrolled by 40.
                        up.Top -= -SubPan.AutoScrollPosition.Y;
                    }
                }
            }
        }
        /// <summary>
        /// Raises SubClick first, then casts the control three parents up to ProFiles and closes
        /// it. The cast requires the sub panel to sit in SubPan inside this control hosted directly
        /// in a ProFiles.
        /// </summary>
        private void Isp_MouseUp(object sender, MouseEventArgs e)
        {
            ItemSubPanel ISP = (ItemSubPanel)sender;
            if (SubClick != null)
                SubClick(ISP.ProfileIconR);
            ProFiles PF = (ProFiles)ISP.Parent.Parent.Parent;
            PF.Close();
        }
        /// <summary>
        /// Marks the pressed panel PitchOn and records its Tag through the backing field, bypassing
        /// the OldSubTag setter so the list is not rebuilt under the pointer. It then demotes the
        /// previous selection.
        /// </summary>
        private void Isp_MouseDown(object sender, MouseEventArgs e)
        {
            ItemSubPanel ISP = (ItemSubPanel)sender;

            ISP.SubState = SubState.PitchOn;
            _OldSubTag = (int)ISP.Tag;
            if (OldItemSubPan != null)
                OldItemSubPan.SubState = SubState.MouLeave;
            OldItemSubPan = ISP;
        }
        /// <summary>
        /// Switches the tooltip off and clears the hover look unless the panel is the selected one.
        /// </summary>
        private void Isp_MouseLeave(object sender, EventArgs e)
        {
            ItemSubPanel ISP = (ItemSubPanel)sender;
            SubTip.Active = false;
            if (ISP.SubState != SubState.PitchOn)
            {
            ISP.SubState = SubState.MouLeave;
            }
        }
        /// <summary>
        /// Focuses the sub panel's parent and scrolls the entered panel fully into view. It then
        /// reactivates the tooltip with this entry's Description and shows the hover look unless
        /// the panel is selected.
        /// </summary>
        private void Isp_MouseEnter(object sender, EventArgs e)
        {
            ItemSubPanel ISP = (ItemSubPanel)sender;
            ISP.Parent.Focus();
            SubPan.ScrollControlIntoView(ISP);
            SubTip.Active = true;
            SubTip.SetToolTip(ISP, ISP.ProfileIconR.Description);
            if (ISP.SubState != SubState.PitchOn)
            {
                ISP.SubState = SubState.MouOn;
            }
        }
        #endregion
        /// <summary>
        /// Hold delay elapsed; DownTim now repeats the scroll step until MouseUp or MouseLeave
        /// stops it.
        /// </summary>
        private void DownTimB_Tick(object sender, EventArgs e)
        {
            DownTim.Enabled = true;
        }
        private void UpTimB_Tick(object sender, EventArgs e)
        {
            UpTim.Enabled = true;
        }
        /// <summary>
        /// Keeps the overlaid scroll bar as tall as SubPan.
        /// </summary>
        private void SubPan_SizeChanged(object sender, EventArgs e)
        {
            vScrollBarEx1.Height = SubPan.Height;
        }
        /// <summary>
        /// When the custom bar releases mouse capture, for example at the end of a drag, its value
        /// is pushed into SubPan's scroll position.
        /// </summary>
        private void vScrollBarEx1_MouseCaptureChanged(object sender, EventArgs e)
        {
            SubPan.AutoScrollPosition = new Point(0, vScrollBarEx1.Value);
        }
        /// <summary>
        /// These handlers pull SubPan's scroll value back into the custom bar; GoToSub also wires
        /// each sub panel's MouseHover here.
        /// </summary>
        private void SubPan_MouseCaptureChanged(object sender, EventArgs e)
        {
            vScrollBarEx1.Value = SubPan.VerticalScroll.Value;
        }
        private void SubPan_MouseHover(object sender, EventArgs e)
        {
            vScrollBarEx1.Value = SubPan.VerticalScroll.Value;
        }
        private void CustBtn_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// (-1, -1) is the sentinel meaning no wheel scroll is waiting for a mouse move.
        /// </summary>
        Point mousePoint = new Point(-1, -1);

        /// <summary>
        /// While IsMouseWheel is set, each tick does nothing and the timer keeps running. After
        /// Ip_MouseMove clears the flag, the next tick loads EnIp's group and stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!IsMouseWheel)
            {
            
                GoToSub(EnIp.CategoryId);
                timer1.Enabled = false;
            }
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// The timers and tooltip are released through components; base.Dispose handles the child
        /// controls.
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
        /// Designer layout. The positions and sizes set here for the panels and buttons are
        /// replaced by ProfilesForm_Load and ItemMenuAdd.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfilesForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.FormatPan = new System.Windows.Forms.Panel();
            this.DevicePan = new System.Windows.Forms.Panel();
            this.UpTim = new System.Windows.Forms.Timer(this.components);
            this.DownTim = new System.Windows.Forms.Timer(this.components);
            this.SubPan = new System.Windows.Forms.Panel();
            this.SubTip = new System.Windows.Forms.ToolTip(this.components);
            this.DownTimeB = new System.Windows.Forms.Timer(this.components);
            this.UpTimB = new System.Windows.Forms.Timer(this.components);
            this.vScrollBarEx1 = new Profile.CustomControls.CustomScrollbar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.DownBtn = new WebcamMax.XuImageButton();
            this.UpBtn = new WebcamMax.XuImageButton();
            this.CustBtn = new WebcamMax.XuImageButton();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormatPan
            // 
            this.FormatPan.BackColor = System.Drawing.Color.Transparent;
            this.FormatPan.Location = new System.Drawing.Point(48, 23);
            this.FormatPan.Name = "FormatPan";
            this.FormatPan.Size = new System.Drawing.Size(200, 92);
            this.FormatPan.TabIndex = 2;
            // 
            // DevicePan
            // 
            this.DevicePan.BackColor = System.Drawing.Color.Transparent;
            this.DevicePan.Location = new System.Drawing.Point(48, 133);
            this.DevicePan.Name = "DevicePan";
            this.DevicePan.Size = new System.Drawing.Size(200, 92);
            this.DevicePan.TabIndex = 3;
            this.DevicePan.MouseEnter += new System.EventHandler(this.DevicePan_MouseEnter);
            // 
            // UpTim
            // 
            this.UpTim.Tick += new System.EventHandler(this.UpTim_Tick);
            // 
            // DownTim
            // 
            this.DownTim.Tick += new System.EventHandler(this.DownTim_Tick);
            // 
            // SubPan
            // 
            this.SubPan.AutoScroll = true;
            this.SubPan.BackColor = System.Drawing.Color.Transparent;
            this.SubPan.Location = new System.Drawing.Point(276, 23);
            this.SubPan.Name = "SubPan";
            this.SubPan.Size = new System.Drawing.Size(200, 202);
            this.SubPan.TabIndex = 7;
            this.SubPan.SizeChanged += new System.EventHandler(this.SubPan_SizeChanged);
            this.SubPan.MouseCaptureChanged += new System.EventHandler(this.SubPan_MouseCaptureChanged);
            this.SubPan.MouseHover += new System.EventHandler(this.SubPan_MouseHover);
            // 
            // DownTimeB
            // 
            this.DownTimeB.Interval = 500;
            this.DownTimeB.Tick += new System.EventHandler(this.DownTimB_Tick);
            // 
            // UpTimB
            // 
            this.UpTimB.Interval = 500;
            this.UpTimB.Tick += new System.EventHandler(this.UpTimB_Tick);
            // 
            // vScrollBarEx1
            // 
            this.vScrollBarEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.vScrollBarEx1.ChannelColor = System.Drawing.Color.Gainsboro;
            this.vScrollBarEx1.DownArrowImage = ((System.Drawing.Image)(resources.GetObject("vScrollBarEx1.DownArrowImage")));
            this.vScrollBarEx1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.vScrollBarEx1.LargeChange = 10;
            this.vScrollBarEx1.Location = new System.Drawing.Point(254, 182);
            this.vScrollBarEx1.Maximum = 100;
            this.vScrollBarEx1.Minimum = 0;
            this.vScrollBarEx1.MinimumSize = new System.Drawing.Size(15, 85);
            this.vScrollBarEx1.Name = "vScrollBarEx1";
            this.vScrollBarEx1.Size = new System.Drawing.Size(15, 138);
            this.vScrollBarEx1.SmallChange = 1;
            this.vScrollBarEx1.TabIndex = 0;
            this.vScrollBarEx1.ThumbBottomImage = ((System.Drawing.Image)(resources.GetObject("vScrollBarEx1.ThumbBottomImage")));
            this.vScrollBarEx1.ThumbBottomSpanImage = ((System.Drawing.Image)(resources.GetObject("vScrollBarEx1.ThumbBottomSpanImage")));
            this.vScrollBarEx1.ThumbMiddleImage = ((System.Drawing.Image)(resources.GetObject("vScrollBarEx1.ThumbMiddleImage")));
            this.vScrollBarEx1.ThumbTopImage = ((System.Drawing.Image)(resources.GetObject("vScrollBarEx1.ThumbTopImage")));
            this.vScrollBarEx1.ThumbTopSpanImage = ((System.Drawing.Image)(resources.GetObject("vScrollBarEx1.ThumbTopSpanImage")));
            this.vScrollBarEx1.UpArrowImage = ((System.Drawing.Image)(resources.GetObject("vScrollBarEx1.UpArrowImage")));
            this.vScrollBarEx1.Value = 0;
            this.vScrollBarEx1.MouseCaptureChanged += new System.EventHandler(this.vScrollBarEx1_MouseCaptureChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DownBtn
            // 
            this.DownBtn.Caption = null;
            this.DownBtn.Enabled = false;
            this.DownBtn.LabHint = true;
            this.DownBtn.Location = new System.Drawing.Point(197, 231);
            this.DownBtn.MouDisabled = ((System.Drawing.Bitmap)(resources.GetObject("DownBtn.MouDisabled")));
            this.DownBtn.MouDisabledB = null;
            this.DownBtn.MouMouseDown = ((System.Drawing.Bitmap)(resources.GetObject("DownBtn.MouMouseDown")));
            this.DownBtn.MouMouseDownB = null;
            this.DownBtn.MouMouseOn = ((System.Drawing.Bitmap)(resources.GetObject("DownBtn.MouMouseOn")));
            this.DownBtn.MouMouseOnB = null;
            this.DownBtn.MouNormal = ((System.Drawing.Bitmap)(resources.GetObject("DownBtn.MouNormal")));
            this.DownBtn.MouNormalB = null;
            this.DownBtn.Name = "DownBtn";
            this.DownBtn.SetTip = null;
            this.DownBtn.Size = new System.Drawing.Size(20, 18);
            this.DownBtn.TabIndex = 6;
            this.DownBtn.Click += new System.EventHandler(this.DownBtn_Click);
            this.DownBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DownBtn_MouseDown);
            this.DownBtn.MouseLeave += new System.EventHandler(this.DownBtn_MouseLeave);
            this.DownBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DownBtn_MouseUp);
            // 
            // UpBtn
            // 
            this.UpBtn.Caption = null;
            this.UpBtn.Enabled = false;
            this.UpBtn.LabHint = true;
            this.UpBtn.Location = new System.Drawing.Point(171, 231);
            this.UpBtn.MouDisabled = ((System.Drawing.Bitmap)(resources.GetObject("UpBtn.MouDisabled")));
            this.UpBtn.MouDisabledB = null;
            this.UpBtn.MouMouseDown = ((System.Drawing.Bitmap)(resources.GetObject("UpBtn.MouMouseDown")));
            this.UpBtn.MouMouseDownB = null;
            this.UpBtn.MouMouseOn = ((System.Drawing.Bitmap)(resources.GetObject("UpBtn.MouMouseOn")));
            this.UpBtn.MouMouseOnB = null;
            this.UpBtn.MouNormal = ((System.Drawing.Bitmap)(resources.GetObject("UpBtn.MouNormal")));
            this.UpBtn.MouNormalB = null;
            this.UpBtn.Name = "UpBtn";
            this.UpBtn.SetTip = null;
            this.UpBtn.Size = new System.Drawing.Size(20, 18);
            this.UpBtn.TabIndex = 5;
            this.UpBtn.Click += new System.EventHandler(this.UpBtn_Click);
            this.UpBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UpBtn_MouseDown);
            this.UpBtn.MouseLeave += new System.EventHandler(this.UpBtn_MouseLeave);
            this.UpBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UpBtn_MouseUp);
            // 
            // CustBtn
            // 
            this.CustBtn.Caption = null;
            this.CustBtn.LabHint = true;
            this.CustBtn.Location = new System.Drawing.Point(110, 231);
            this.CustBtn.MouDisabled = ((System.Drawing.Bitmap)(resources.GetObject("CustBtn.MouDisabled")));
            this.CustBtn.MouDisabledB = null;
            this.CustBtn.MouMouseDown = ((System.Drawing.Bitmap)(resources.GetObject("CustBtn.MouMouseDown")));
            this.CustBtn.MouMouseDownB = null;
            this.CustBtn.MouMouseOn = ((System.Drawing.Bitmap)(resources.GetObject("CustBtn.MouMouseOn")));
            this.CustBtn.MouMouseOnB = null;
            this.CustBtn.MouNormal = ((System.Drawing.Bitmap)(resources.GetObject("CustBtn.MouNormal")));
            this.CustBtn.MouNormalB = null;
            this.CustBtn.Name = "CustBtn";
            this.CustBtn.SetTip = null;
            this.CustBtn.Size = new System.Drawing.Size(55, 18);
            this.CustBtn.TabIndex = 4;
            this.CustBtn.Load += new System.EventHandler(this.CustBtn_Load_1);
            this.CustBtn.Click += new System.EventHandler(this.CustBtn_Click);
            // 
            // ProfilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(62)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.vScrollBarEx1);
            this.Controls.Add(this.SubPan);
            this.Controls.Add(this.DownBtn);
            this.Controls.Add(this.UpBtn);
            this.Controls.Add(this.CustBtn);
            this.Controls.Add(this.DevicePan);
            this.Controls.Add(this.FormatPan);
            this.DoubleBuffered = true;
            this.Name = "ProfilesForm";
            this.Size = new System.Drawing.Size(500, 415);
            this.Load += new System.EventHandler(this.ProfilesForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ProfilesForm_Paint);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
