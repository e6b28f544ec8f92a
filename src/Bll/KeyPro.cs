/*
 * Maps a Keys value to a display label. Keys.None gives an empty string, and Return, Space and the
 * arrows get fixed labels. Every other key uses the enum's ToString, including PageUp, PageDown,
 * End and Home, which break out of the switch.
 */
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    public class KeyPro
    {
        public static string GetKeyName(Keys key)
        {
            if (key == Keys.None)
                return "";
            if (key == Keys.Return)
                return "回车";
            switch (key)
            {
                case Keys.Space: return "空格";
                case Keys.Up: return "↑";
                case Keys.Down: return "↓";
                case Keys.Left: return "←";
                case Keys.Right: return "→";
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                    break;
            }
            return key.ToString();
        }
    }
}
