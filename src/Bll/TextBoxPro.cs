/*
 * A TextBox that lets only digit keys and Backspace through, by handling its own KeyPress event.
 * The handler is attached in the constructor and cancels any other key by setting Handled.
 */
using System.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 数字TextBox
    /// </summary>
    public class TextBoxPro : TextBox
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _onkeyPress(object sender, KeyPressEventArgs e)
        {
            // Encodes the key in the system default code page. A digit that takes two bytes there,
            // such as a full-width digit, is rejected even though char.IsDigit accepts it.
            byte[] bytes_source = Encoding.Default.GetBytes(e.KeyChar.ToString());
            if (char.IsDigit(e.KeyChar))
            {
                if (bytes_source.Length == 2)
                    e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }
            // Code 8 is Backspace; it is re-allowed after the other checks so deleting still
            // works.
            if (e.KeyChar == 8)
                e.Handled = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextBoxPro()
        {
            KeyPress += new KeyPressEventHandler(_onkeyPress);
        }
    }
}
