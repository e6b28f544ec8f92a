/*
 * Holds one cell's text, the point where that text is placed, and the cell's bounding rectangle.
 */
using System.Xml.Serialization;

namespace LuckyDraw.Model
{
    public class CellInfo
    {

        public string Text;
        public System.Drawing.Point TextPoint;
        public System.Drawing.Rectangle CellRect;

        public CellInfo()
        {
        }

        public CellInfo(string text)
        {
            Text = text;
        }
    }
}
