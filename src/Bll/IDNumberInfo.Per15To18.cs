namespace LuckyDraw.Bll
{
    public partial class IDNumberInfo
    {
        /// <summary>
        /// A 15-digit number in its 18-digit form: the century goes before the two-digit year and
        /// the check character after the serial. Any other number is returned as it is.
        /// </summary>
        private string Per15To18()
        {
            if (_Number.Length != 15)
            {
                return _Number;
            }
            string number = _Number;
            _Number = number.Substring(0, 6) + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46522) + number.Substring(6) + "0";
            string checkCode = PerID18LastNumber();
            _Number = number;
            return number.Substring(0, 6) + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46522) + number.Substring(6) + checkCode;
        }
    }
}
