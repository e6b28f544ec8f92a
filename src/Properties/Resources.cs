/*
 * Supplies the program's bitmaps and the window icon. The ResourceManager for the assembly's
 * LuckyDraw.Properties.Resources resources is made once, on first use, and then reused.
 */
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
                // Created lazily, so looking up the manager costs nothing until something asks for
                // it.
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("LuckyDraw.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        /// <summary>
        /// Each getter builds a new Bitmap of fixed width and height on every call, so two reads
        /// never share an object and each caller owns the one it gets.
        /// </summary>
        internal static Bitmap defaultPhoto { get { return new Bitmap(120, 150); } }
        internal static Bitmap log_main_32x25 { get { return new Bitmap(32, 25); } }
        internal static Bitmap menu_48x777 { get { return new Bitmap(48, 48); } }
        internal static Bitmap ToolbarImage { get { return new Bitmap(16, 16); } }
        internal static Bitmap AddLabel { get { return new Bitmap(16, 16); } }
        internal static Bitmap help { get { return new Bitmap(16, 16); } }
        internal static Bitmap add { get { return new Bitmap(16, 16); } }
        internal static Bitmap Setting { get { return new Bitmap(16, 16); } }
        internal static Bitmap config { get { return new Bitmap(32, 32); } }
        internal static Bitmap AboutImage { get { return new Bitmap(120, 120); } }
        internal static Bitmap DrawWindowActive { get { return new Bitmap(32, 32); } }
        internal static Bitmap DrawWindow { get { return new Bitmap(32, 32); } }
        internal static Bitmap WinnerList { get { return new Bitmap(32, 32); } }
        internal static Bitmap PrizeList { get { return new Bitmap(32, 32); } }
        internal static Bitmap StartDraw { get { return new Bitmap(32, 32); } }
        internal static Bitmap AddPerson { get { return new Bitmap(32, 32); } }
        internal static Bitmap Abstain { get { return new Bitmap(32, 32); } }

        /// <summary>
        /// The windows' icon.
        /// </summary>
        internal static Icon AppIcon()
        {
            // Unlike the bitmaps, this returns the framework's shared application icon rather than
            // a new object per call.
            return SystemIcons.Application;
        }
    }
}
