/*
 * Lets the user edit the settings of a WinPlayerInfo object and save them. Load copies its numbers
 * into the controls, clamped to each control's range, and keeps its fonts and colors in fields.
 * The font and color buttons replace those fields only when the user accepts the dialog. OK writes
 * every value back into the same object, giving the Original and the current columns and fonts the
 * same value, and then saves it through WinPlayer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Model;

namespace LuckyDraw
{
    /// <summary>
    /// 中奖名单播放窗口的设置。确定时把设置写入播放窗口的配置文件，播放窗口随后重新加载。
    /// </summary>
    public partial class frmWinnerPlayerSet : Form
    {
        /// <summary>
        /// This is the caller's object, not a copy, so btnOK_Click changes what the caller holds
        /// even when saving fails.
        /// </summary>
        private WinPlayerInfo info;
        /// <summary>
        /// These seven fields hold the pending font and color choices from Load until OK. They stay
        /// unset if Load has not run.
        /// </summary>
        private Font titleFont;
        private Font textFont;
        private Color titleColor;
        private Color titleBackColor;
        private Color textColor;
        private Color cellBackColor;
        private Color borderColor;

        public frmWinnerPlayerSet(WinPlayerInfo info)
        {
            InitializeComponent();
            this.info = info;
        }

        private void frmWinnerPlayerSet_Load(object sender, EventArgs e)
        {
            // NumericUpDown.Value throws when it is given a value outside Minimum..Maximum, so
            // each stored number is clamped first. For example, if a control allowed 1 to 60, a
            // stored 0 would show as 1 and be saved as 1.
            numInterval.Value = Math.Max(numInterval.Minimum, Math.Min(numInterval.Maximum, info.Interval));
            numIntervalPix.Value = Math.Max(numIntervalPix.Minimum, Math.Min(numIntervalPix.Maximum, info.IntervalPix));
            // PlayerShowWay counts from 1; an unset value shows the first entry.
            int showWay = (int)info.PrizeShowWay - 1;
            // A value past the end of the list also falls back to index 0, so OK then saves it as
            // PlayerShowWay value 1.
            cboShowWay.SelectedIndex = showWay >= 0 && showWay < cboShowWay.Items.Count ? showWay : 0;
            // TitleType is used as the list index directly, with no offset of 1 as for the show
            // way.
            cboTitleType.SelectedIndex = info.TitleType >= 0 && info.TitleType < cboTitleType.Items.Count ? info.TitleType : 0;
            numWidthPercent.Value = Math.Max(numWidthPercent.Minimum, Math.Min(numWidthPercent.Maximum, info.WidthPercent));
            numHeightPercent.Value = Math.Max(numHeightPercent.Minimum, Math.Min(numHeightPercent.Maximum, info.HeightPercent));
            // The control shows ColumnsOriginal, not Columns, and OK writes the chosen value to
            // both.
            numColumns.Value = Math.Max(numColumns.Minimum, Math.Min(numColumns.Maximum, info.ColumnsOriginal));
            numBorderWidth.Value = Math.Max(numBorderWidth.Minimum, Math.Min(numBorderWidth.Maximum, info.BorderWidth));
            numRowPadding.Value = Math.Max(numRowPadding.Minimum, Math.Min(numRowPadding.Maximum, info.RowPadding));
            chkAutoPlay.Checked = info.AutoPlay;
            chkPrizeOrderAsc.Checked = info.PrizeOrderAsc;

            // Only the Original fonts are read here, and OK writes the choice to both the Original
            // and the current font.
            titleFont = info.TitleFontOriginal;
            textFont = info.TextFontOriginal;
            titleColor = info.TitleColor;
            titleBackColor = info.TitleBackColor;
            textColor = info.TextColor;
            cellBackColor = info.CellBackColor;
            borderColor = info.BorderColor;
        }

        private Font ChooseFont(Font font)
        {
            fontDialog1.Font = font;
            // If the dialog is cancelled, the font passed in comes back, so the caller's field
            // keeps its value.
            return fontDialog1.ShowDialog(this) == DialogResult.OK ? fontDialog1.Font : font;
        }

        private Color ChooseColor(Color color)
        {
            colorDialog1.Color = color;
            return colorDialog1.ShowDialog(this) == DialogResult.OK ? colorDialog1.Color : color;
        }

        private void btnTitleFont_Click(object sender, EventArgs e)
        {
            titleFont = ChooseFont(titleFont);
        }

        private void btnTextFont_Click(object sender, EventArgs e)
        {
            textFont = ChooseFont(textFont);
        }

        private void btnTitleColor_Click(object sender, EventArgs e)
        {
            titleColor = ChooseColor(titleColor);
        }

        private void btnTitleBackColor_Click(object sender, EventArgs e)
        {
            titleBackColor = ChooseColor(titleBackColor);
        }

        private void btnTextColor_Click(object sender, EventArgs e)
        {
            textColor = ChooseColor(textColor);
        }

        private void btnCellBackColor_Click(object sender, EventArgs e)
        {
            cellBackColor = ChooseColor(cellBackColor);
        }

        private void btnBorderColor_Click(object sender, EventArgs e)
        {
            borderColor = ChooseColor(borderColor);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            info.Interval = (int)numInterval.Value;
            info.IntervalPix = (int)numIntervalPix.Value;
            // Adding 1 reverses the minus 1 in Load, so index 0 is saved as PlayerShowWay value 1.
            info.PrizeShowWay = (PlayerShowWay)(cboShowWay.SelectedIndex + 1);
            info.TitleType = cboTitleType.SelectedIndex;
            info.WidthPercent = (int)numWidthPercent.Value;
            info.HeightPercent = (int)numHeightPercent.Value;
            info.ColumnsOriginal = (int)numColumns.Value;
            // Columns is reset to the chosen column count here, replacing whatever value it held
            // before.
            info.Columns = info.ColumnsOriginal;
            info.BorderWidth = (int)numBorderWidth.Value;
            info.RowPadding = (int)numRowPadding.Value;
            info.AutoPlay = chkAutoPlay.Checked;
            info.PrizeOrderAsc = chkPrizeOrderAsc.Checked;
            info.TitleFontOriginal = titleFont;
            info.TitleFont = titleFont;
            info.TextFontOriginal = textFont;
            info.TextFont = textFont;
            info.TitleColor = titleColor;
            info.TitleBackColor = titleBackColor;
            info.TextColor = textColor;
            info.CellBackColor = cellBackColor;
            info.BorderColor = borderColor;

            // If Save returns false, DialogResult stays unchanged and the form remains open,
            // although info already holds the new values.
            if (new WinPlayer().Save(info))
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
