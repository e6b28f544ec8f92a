using System.Drawing;
using System.Resources;

namespace LuckyDraw.Properties
{
    /// <summary>
    /// The program's pictures. The original pictures are not among the program's files, so each
    /// is a blank placeholder of its size.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("LuckyDraw.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static Bitmap defaultPhoto { get { return new Bitmap(120, 150); } }
        internal static Bitmap log_main_32x25 { get { return new Bitmap(32, 25); } }
        internal static Bitmap menu_48x777 { get { return new Bitmap(48, 48); } }
        internal static Bitmap ToolbarImage { get { return new Bitmap(16, 16); } }
        internal static Bitmap hI8H4KaWjd { get { return new Bitmap(16, 16); } }
        internal static Bitmap help { get { return new Bitmap(16, 16); } }
        internal static Bitmap add { get { return new Bitmap(16, 16); } }
        internal static Bitmap Setting { get { return new Bitmap(16, 16); } }
        internal static Bitmap config { get { return new Bitmap(32, 32); } }
        internal static Bitmap AboutImage { get { return new Bitmap(120, 120); } }
        internal static Bitmap CBmNRvhomS { get { return new Bitmap(32, 32); } }
        internal static Bitmap JZfNsMY48x { get { return new Bitmap(32, 32); } }
        internal static Bitmap yg5NSGdkFe { get { return new Bitmap(32, 32); } }
        internal static Bitmap ijmNobMs0n { get { return new Bitmap(32, 32); } }
        internal static Bitmap QUmN8lfwaA { get { return new Bitmap(32, 32); } }
        internal static Bitmap xVlNGh6YbY { get { return new Bitmap(32, 32); } }
        internal static Bitmap ecgNFt7tfM { get { return new Bitmap(32, 32); } }

        /// <summary>
        /// The windows' icon.
        /// </summary>
        internal static Icon gbWNXiJUtO()
        {
            return SystemIcons.Application;
        }
    }
}
