/*
 * Gives typed access to the program's bitmap resources. The ResourceManager is created on first
 * use and kept in a static field, and each property looks up its image by name through Get every
 * time it is read.
 */
namespace daltavik.client.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The program's images (Resources.resx): the frame pieces Converter paints, the preview
    /// placeholder m, the preset menu's MouOn/PitchOn and the preset button's OptionBtn_01..04.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded name of Resources.resx in this assembly,
                // or lookups throw MissingManifestResourceException.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("daltavik.client.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static Bitmap Get(string name)
        {
            // GetObject returns null for a name not in the resources, and the cast then yields
            // null; a resource of another type makes the cast throw InvalidCastException.
            return (Bitmap)ResourceManager.GetObject(name);
        }

        internal static Bitmap leftTop { get { return Get("leftTop"); } }
        internal static Bitmap rightTop { get { return Get("rightTop"); } }
        internal static Bitmap top { get { return Get("top"); } }
        internal static Bitmap leftButtom { get { return Get("leftButtom"); } }
        internal static Bitmap rightButtom { get { return Get("rightButtom"); } }
        internal static Bitmap buttom { get { return Get("buttom"); } }
        internal static Bitmap left { get { return Get("left"); } }
        internal static Bitmap right { get { return Get("right"); } }
        internal static Bitmap m { get { return Get("m"); } }
        internal static Bitmap MouOn { get { return Get("MouOn"); } }
        internal static Bitmap PitchOn { get { return Get("PitchOn"); } }
        internal static Bitmap OptionBtn_01 { get { return Get("OptionBtn_01"); } }
        internal static Bitmap OptionBtn_02 { get { return Get("OptionBtn_02"); } }
        internal static Bitmap OptionBtn_03 { get { return Get("OptionBtn_03"); } }
        internal static Bitmap OptionBtn_04 { get { return Get("OptionBtn_04"); } }
    }
}
