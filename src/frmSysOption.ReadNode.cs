/*
 * Part of the system options form: reads a named attribute from an XML node, and keeps the fifth
 * display text box editable only while its checkbox is ticked.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Media;
using LuckyDraw.Bll.Xml;
using LuckyDraw.Bll;


namespace LuckyDraw
{
    /// <summary>
    /// 系统偏爱设置
    /// </summary>
    public partial class frmSysOption : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ReadNodeValue(XmlNode node, string name)
        {
            // Passes the node and name straight to XmlHelper.GetAttribute, so any handling of a
            // null node or a missing attribute is that helper's.
            return XmlHelper.GetAttribute(node, name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkDisplayText5Enabled_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on each toggle, so unticking the checkbox disables the text box at once.
            txtDisplayText5.Enabled = chkDisplayText5Enabled.Checked;
        }
    }
}
