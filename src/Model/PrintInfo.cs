/*
 * Holds print settings as simple properties: an on/off flag, a font, a column count, a print count
 * and names for the second and third columns. The constructor supplies a default font and column
 * names, and nothing validates any value.
 */
using System.Xml.Serialization;
using System.Drawing;

namespace LuckyDraw.Model
{
    public class PrintInfo
    {
        private bool _Enabled;

        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }
        private Font _Font;

        public Font Font
        {
            get { return _Font; }
            set { _Font = value; }
        }
        private int _Columns;

        public int Columns
        {
            get { return _Columns; }
            set { _Columns = value; }
        }
        private int _PrintCount;

        public int PrintCount
        {
            get { return _PrintCount; }
            set { _PrintCount = value; }
        }
        private string _Column2Name;

        public string Column2Name
        {
            get { return _Column2Name; }
            set { _Column2Name = value; }
        }
        private string _Column3Name;

        public string Column3Name
        {
            get { return _Column3Name; }
            set { _Column3Name = value; }
        }

        public PrintInfo()
        {
            // Each new PrintInfo gets its own 11-point Arial font object.
            Font = new System.Drawing.Font("Arial", 11f);
            // This is set through the field rather than the property, so PrintCount starts at 1
            // while Columns stays at 0 and Enabled stays false.
            _PrintCount = 1;
            Column2Name = "Level";
            Column3Name = "Department";
        }
    }
}
