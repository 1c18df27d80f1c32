using System.Drawing;

namespace GarriRel.Properties
{
    /// <summary>
    /// 窗体皮肤图片，取自嵌入的Resources\*.png（空白占位图）
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each property call builds a new Bitmap, with nothing cached. The name must match the
        /// embedded resource exactly, including case (see max3); a missing resource gives a null
        /// stream and the constructor throws.
        /// </summary>
        private static Bitmap Load(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("GarriRel.Resources." + name + ".png"));
        }

        internal static Bitmap Top { get { return Load("Top"); } }
        internal static Bitmap LEFTTOP { get { return Load("LEFTTOP"); } }
        internal static Bitmap RIGHTTOP { get { return Load("RIGHTTOP"); } }
        internal static Bitmap LEFT { get { return Load("LEFT"); } }
        internal static Bitmap RIGHT { get { return Load("RIGHT"); } }
        internal static Bitmap LeftBottom { get { return Load("LeftBottom"); } }
        internal static Bitmap BOTTOM { get { return Load("BOTTOM"); } }
        internal static Bitmap RightBottom { get { return Load("RightBottom"); } }
        internal static Bitmap Max { get { return Load("Max"); } }
        internal static Bitmap Max1 { get { return Load("Max1"); } }
        internal static Bitmap Max2 { get { return Load("Max2"); } }
        internal static Bitmap max3 { get { return Load("max3"); } }
        internal static Bitmap Min { get { return Load("Min"); } }
        internal static Bitmap Min1 { get { return Load("Min1"); } }
        internal static Bitmap Close { get { return Load("Close"); } }
        internal static Bitmap Close1 { get { return Load("Close1"); } }
    }
}
