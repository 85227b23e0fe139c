using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace Profile
{
    /// <summary>
    /// 图标表：XML 的一节（&lt;节名 image="图片文件"&gt;）列出各图标在图片中的矩形（&lt;Icon name="" rect="x,y,宽,高"/&gt;）。
    /// </summary>
    public static class ImageHelper
    {
        public static Dictionary<string, Rectangle> getImageScopeFromXML(string xmlPath, out string imageFile, string section)
        {
            Dictionary<string, Rectangle> scopes = new Dictionary<string, Rectangle>();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlPath);
            XmlElement node = (XmlElement)doc.DocumentElement.SelectSingleNode(section);
            imageFile = node.GetAttribute("image");
            foreach (XmlElement icon in node.SelectNodes("Icon"))
            {
                string[] r = icon.GetAttribute("rect").Split(',');
                scopes[icon.GetAttribute("name")] = new Rectangle(int.Parse(r[0]), int.Parse(r[1]), int.Parse(r[2]), int.Parse(r[3]));
            }
            return scopes;
        }

        /// <summary>
        /// 从图标表图片中截取一块；超出图片的部分截去，起点在图片外时为 null。
        /// </summary>
        public static Bitmap getImageFromImageFile(Bitmap sheet, int x, int y, int width, int height)
        {
            if (sheet == null || x >= sheet.Width || y >= sheet.Height)
            {
                return null;
            }
            Rectangle r = Rectangle.Intersect(new Rectangle(x, y, width, height), new Rectangle(Point.Empty, sheet.Size));
            return sheet.Clone(r, sheet.PixelFormat);
        }
    }
}
