/*
 * Splits a configured display value on full-width commas into an array of strings.
 */
using LuckyDraw.Dal.Config;

namespace LuckyDraw.Bll
{
    public class AmountCalcFormula
    {
        public static string[] GetAmountFormulaFormat()
        {
            return ConfigHelper.GetShowValue(000151).Split('，');
        }
    }
}
