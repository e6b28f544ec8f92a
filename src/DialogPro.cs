/*
 * Three static helpers each open a standard Windows Forms dialog and, if the user confirms with
 * OK, return the choice; the font and color helpers also apply it directly to the passed control.
 * When the dialog ends any other way, the font helper returns null, the color helper returns the
 * control's current color, and the image helper returns null.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;

namespace LuckyDraw
{
    public class DialogPro
    {
        // 字体设置 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Font SetControlFont(Control ctr)
        {
            // The dialog opens on the control's current font, and sizes are limited to 5 through
            // 500.
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = ctr.Font;
            fontDialog.MinSize = 5;
            fontDialog.MaxSize = 500;
            fontDialog.ShowEffects = true;
            if (fontDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            ctr.Font = fontDialog.Font;
            return fontDialog.Font;
        }
        //颜色设置 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Color SetControlColor(Control ctr, bool isForeColor)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (isForeColor)
            {
                colorDialog.Color = ctr.ForeColor;
                if (colorDialog.ShowDialog() != DialogResult.OK)
                {
                    return ctr.ForeColor;
                }
                ctr.ForeColor = colorDialog.Color;
                return colorDialog.Color;
            }
            colorDialog.Color = ctr.BackColor;
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return ctr.BackColor;
            }
            // For a Button, the background image is cleared so the newly chosen back color is
            // shown.
            if (ctr is Button)
            {
                ctr.BackgroundImage = null;
            }
            ctr.BackColor = colorDialog.Color;
            return colorDialog.Color;
        }
        //图片文件选择
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string OpenImageDialog()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            // The first filter entry lists common image extensions, and the second allows any
            // file.
            openFileDialog.Filter = "(*.jpg; *.jpeg; *.gif; *.bmp; *.png)|*.jpg; *.jpeg; *.gif; *.bmp; *.png|All files (*.*)|*.*";
            openFileDialog.DefaultExt = ".jpg";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            return openFileDialog.FileName;
        }
    }
}
