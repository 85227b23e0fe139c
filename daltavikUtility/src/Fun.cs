using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using daltavik.Controls;

namespace daltavik.Utility
{
    /// <summary>
    /// 皮肤与多语言。皮肤文件 skins/default/Skin.xml、语言文件 lang/&lt;语言&gt;.xml 都在程序目录下，
    /// 按窗体 Name 分节（Form），每个控件一项（Item name=控件名）。
    /// 皮肤项：Image 为图片组前缀（前缀_normal/_hover/_down/_disabled.png），Change 为双态按钮的另一组，
    /// Picture 为单张图片，Bounds 为"x,y,宽,高"，Size 为"宽,高"（Form 节上为窗体大小）。语言项：Text 为标题。
    /// </summary>
    public class Fun
    {
        public const string SkinName = "default";
        /// <summary>
        /// The key is the full path, and a missing file is cached as null, so it is checked only
        /// once. The same Image object is given to every control that uses it; disposing it through
        /// one control breaks the others.
        /// </summary>
        private static readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

        public static string SkinFolder
        {
            get { return Path.Combine(Path.Combine(Application.StartupPath, "skins"), SkinName); }
        }

        /// <summary>
        /// 窗体在 file 中的节；文件或窗体节不存在时为 null。
        /// </summary>
        public static XmlElement FormNode(string file, Form frm)
        {
            if (!File.Exists(file))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // The root element may have any name. The file is read again on every call, and the
            // first matching Form section wins.
            return (XmlElement)doc.SelectSingleNode("/*/Form[@name='" + frm.Name + "']");
        }

        private static Control Find(Form frm, string name)
        {
            // This searches nested containers too and takes the first match by name.
            Control[] found = frm.Controls.Find(name, true);
            return found.Length == 0 ? null : found[0];
        }

        /// <summary>
        /// 皮肤目录中的图片；不存在时为 null。同一文件只读一次。
        /// </summary>
        public static Image SkinImage(string file)
        {
            string path = Path.Combine(SkinFolder, file);
            Image image;
            if (!images.TryGetValue(path, out image))
            {
                // Image.FromFile keeps the file open while the image is alive, so cached skin
                // files stay locked.
                image = File.Exists(path) ? Image.FromFile(path) : null;
                images[path] = image;
            }
            return image;
        }

        private static Image Set(string prefix, string state)
        {
            // A null or empty prefix gives null without touching the disk. An item without an
            // Image or Change attribute therefore clears those states.
            return string.IsNullOrEmpty(prefix) ? null : SkinImage(prefix + "_" + state + ".png");
        }

        /// <summary>
        /// 把一组图片（前缀）放到图片按钮上。
        /// </summary>
        public static void SetImageButton(ImageButton btn, string prefix)
        {
            btn.NormalImage = Set(prefix, "normal");
            btn.HoverImage = Set(prefix, "hover");
            btn.DownImage = Set(prefix, "down");
            // The up state reuses the hover image, because the pointer is still over the button
            // when it is released.
            btn.UpImage = Set(prefix, "hover");
            btn.DisabledImage = Set(prefix, "disabled");
            btn.Invalidate();
        }

        private static int[] Numbers(string text)
        {
            // "10, 20" gives {10, 20}. A part that is not a number throws FormatException, and too
            // few parts throw when indexed; extra parts are ignored.
            return Array.ConvertAll(text.Split(','), s => Convert.ToInt32(s.Trim()));
        }

        /// <summary>
        /// 应用当前皮肤：窗体节中的每个控件取得它的图片、位置和大小。
        /// </summary>
        public void SetRangFrm(Form frm)
        {
            // Attach runs before the early return, so forms without a skin section still get the
            // repaint handling on Mono.
            MonoFrame.Attach(frm);
            XmlElement form = FormNode(Path.Combine(SkinFolder, "Skin.xml"), frm);
            if (form == null)
            {
                return;
            }
            // On the Form section, Size sets the client area, not the outer window size.
            if (form.HasAttribute("Size"))
            {
                int[] size = Numbers(form.GetAttribute("Size"));
                frm.ClientSize = new Size(size[0], size[1]);
            }
            foreach (XmlElement item in form.SelectNodes("Item"))
            {
                // A control that is not on the form is skipped, so a skin file can name controls
                // that some forms lack.
                Control c = Find(frm, item.GetAttribute("name"));
                if (c == null)
                {
                    continue;
                }
                string prefix = item.GetAttribute("Image");
                string change = item.GetAttribute("Change");
                // ImageButton is checked first, so a control matching several types gets only the
                // first matching image setup.
                if (c is ImageButton)
                {
                    SetImageButton((ImageButton)c, prefix);
                }
                else if (c is ButtonControl)
                {
                    ButtonControl b = (ButtonControl)c;
                    // Images are cast to Bitmap. A null from a missing file or empty prefix clears
                    // that state's image.
                    b.MouNormal = (Bitmap)Set(prefix, "normal");
                    b.MouMouseOn = (Bitmap)Set(prefix, "hover");
                    b.MouMouseDown = (Bitmap)Set(prefix, "down");
                    b.MouDisabled = (Bitmap)Set(prefix, "disabled");
                    b.MouNormalChange = (Bitmap)Set(change, "normal");
                    b.MouMouseOnChange = (Bitmap)Set(change, "hover");
                    b.MouMouseDownChange = (Bitmap)Set(change, "down");
                    b.MouDisabledChange = (Bitmap)Set(change, "disabled");
                    b.Invalidate();
                }
                else if (c is NewCheckButton)
                {
                    NewCheckButton k = (NewCheckButton)c;
                    k.NoBtnNormal = Set(prefix, "normal");
                    k.NoBtnMouseOn = Set(prefix, "hover");
                    k.NoBtnMouseDown = Set(prefix, "down");
                    k.NoBtnDisabled = Set(prefix, "disabled");
                    k.YesBtnNormal = Set(change, "normal");
                    k.YesBtnMouseOn = Set(change, "hover");
                    k.YesBtnMouseDown = Set(change, "down");
                    k.YesBtnDisabled = Set(change, "disabled");
                    k.Invalidate();
                }
                else if (c is PictureBox && item.HasAttribute("Picture"))
                {
                    ((PictureBox)c).Image = SkinImage(item.GetAttribute("Picture"));
                }
                // Bounds is applied before Size, so when an item has both, Size replaces the width
                // and height from Bounds and keeps its position.
                if (item.HasAttribute("Bounds"))
                {
                    int[] b = Numbers(item.GetAttribute("Bounds"));
                    c.Bounds = new Rectangle(b[0], b[1], b[2], b[3]);
                }
                if (item.HasAttribute("Size"))
                {
                    int[] s = Numbers(item.GetAttribute("Size"));
                    c.Size = new Size(s[0], s[1]);
                }
            }
        }

        /// <summary>
        /// 按语言文件设置标题；lang 为空时用当前语言（ElementObject.CurrLangStr）。
        /// </summary>
        public void ChangLang(Form frm, string lang)
        {
            if (string.IsNullOrEmpty(lang))
            {
                // The language is shared by all instances, and starts as "en_us", which reads
                // lang/en_us.xml.
                lang = new ElementObject().CurrLangStr;
            }
            XmlElement form = FormNode(Path.Combine(Path.Combine(Application.StartupPath, "lang"), lang + ".xml"), frm);
            if (form == null)
            {
                return;
            }
            foreach (XmlElement item in form.SelectNodes("Item"))
            {
                Control c = Find(frm, item.GetAttribute("name"));
                if (c is ButtonControl)
                {
                    ((ButtonControl)c).Caption = item.GetAttribute("Text");
                }
                else if (c != null)
                {
                    // An item without a Text attribute sets an empty text and clears the caption.
                    c.Text = item.GetAttribute("Text");
                }
            }
        }

        /// <summary>
        /// 右键消息用的控件名。
        /// </summary>
        public static void getControlInfo(string type, object sender, ref string name)
        {
            if (sender is Control)
            {
                // If sender is neither kind, name keeps the value passed in.
                name = ((Control)sender).Name;
            }
            else if (sender is ToolStripItem)
            {
                name = ((ToolStripItem)sender).Name;
            }
        }
    }

    /// <summary>
    /// 当前语言、当前窗体（全程序共用）与双态按钮的切换。
    /// </summary>
    public class ElementObject
    {
        /// <summary>
        /// Static backing fields make these properties global. Any new ElementObject sees the
        /// language and form set through another one.
        /// </summary>
        private static string currLangStr = "en_us";
        private static Form activeFrm;

        public string CurrLangStr
        {
            get { return currLangStr; }
            set { currLangStr = value; }
        }

        public Form ActiveFrm
        {
            get { return activeFrm; }
            set { activeFrm = value; }
        }

        /// <summary>
        /// IsChange, unlike the two properties above, belongs to each instance.
        /// </summary>
        public bool IsChange { get; set; }

        /// <summary>
        /// IsChange 时，按按钮的 ButtonState 换上皮肤中的 Change 组（"Change"）或 Image 组（其他）。
        /// </summary>
        public void SetConSkinProChange(Control control)
        {
            if (!IsChange || activeFrm == null)
            {
                return;
            }
            // Skin.xml is read again on every call.
            XmlElement form = Fun.FormNode(Path.Combine(Fun.SkinFolder, "Skin.xml"), activeFrm);
            XmlElement item = form == null ? null : (XmlElement)form.SelectSingleNode("Item[@name='" + control.Name + "']");
            ImageButton btn = control as ImageButton;
            if (item != null && btn != null)
            {
                Fun.SetImageButton(btn, item.GetAttribute(btn.ButtonState == "Change" ? "Change" : "Image"));
            }
            // This repaints even when no skin item matched.
            control.Invalidate();
        }
    }
}
