using System.Windows.Forms;

namespace LuckyDraw
{
    /// <summary>
    /// 启用快捷键: hands the key releases made in the program's other windows (such as the start
    /// bar) to the main form, whose KeyUp handler runs the short keys. Dialogs shown over the main
    /// form keep their keys.
    /// </summary>
    public class ShortKeyFilter : IMessageFilter
    {
        private const int WM_KEYUP = 0x0101;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYUP)
            {
                return false;
            }
            Form form = Form.ActiveForm;
            frmMain main = frmMain.Instance;
            // The main form's own keys reach its handler already, through KeyPreview.
            if (form == null || form == main || form.Modal)
            {
                return false;
            }
            Message message = Message.Create(main.Handle, m.Msg, m.WParam, m.LParam);
            main.WindowTarget.OnMessage(ref message);
            return true;
        }
    }
}
