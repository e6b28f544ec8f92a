/*
 * Pairs a stored Value string with a display Text string. ToString returns the text, so a list
 * control that shows items by calling ToString displays Text while Value stays available to the
 * caller.
 */
using System.Drawing.Design;

namespace LuckyDraw.Bll
{
    public class ListItem
    {
        private string _Value;
        private string _Text;

        public ListItem()
        {
            this._Value = string.Empty;
            this._Text = string.Empty;
        }

        public ListItem(string value, string text)
        {
            this._Value = value;
            this._Text = text;
        }

        /// <summary>
        /// Turns both arguments into strings with Convert.ToString and passes them to the string
        /// constructor.
        /// </summary>
        public ListItem(object value, object text)
            : this(System.Convert.ToString(value), System.Convert.ToString(text))
        {
        }

        public override string ToString()
        {
            return _Text;
        }

        public string Value { get { return _Value; } set { _Value = value; } }

        public string Text { get { return _Text; } set { _Text = value; } }
    }
}
