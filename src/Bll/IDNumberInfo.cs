/*
 * Models a national ID number and derives facts from it. Assigning Number trims and upper-cases
 * the text, records its trimmed length in Size, then stores whatever Per15To18 returns. Every
 * later query slices that stored string by its length (15 or 18) at fixed offsets: birth date,
 * age, a parity-based sex label and the 18th check character. Validate runs the structural and
 * date checks and records the outcome in Status. The date strings are built from fetched separator
 * and year-prefix strings, and are parsed with DateTime.Parse under the current culture.
 */
using System;

namespace LuckyDraw.Bll
{
    public partial class IDNumberInfo
    {
        /// <summary>
        /// Trimmed length of the value last assigned to Number, taken before Per15To18 runs, so it
        /// can differ from Number.Length.
        /// </summary>
        public int _Size;

        /// <summary>
        /// Holds None until Validate or SetValidateStatus assigns Right or Wrong.
        /// </summary>
        public ValidateStatus _Status;

        private string _Number;

        public int Size
        {
            get
            {
                return _Size;
            }
            set
            {
                _Size = value;
            }
        }

        public ValidateStatus Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }

        /// <summary>
        /// Maps each status to a Chinese label: not verified, passed, wrong; any other enum value
        /// gives "other".
        /// </summary>
        public static string StatusToChinese(ValidateStatus status)
        {
            switch (status)
            {
                case ValidateStatus.None:
                    return "未验证";

                case ValidateStatus.Right:
                    return "通过";

                case ValidateStatus.Wrong:
                    return "错误";

                default:
                    return "其他";
            }
        }

        /// <summary>
        /// Age is the difference in calendar years, minus one if the birthday has not yet come
        /// round by stoppedTime. Example: birth digits 19900815 and stoppedTime 2020-05-01 give 30;
        /// 1990-08-15 plus 30 years is 2020-08-15, later than 2020-05-01, so the result is "29".
        /// </summary>
        public string GetAge(DateTime stoppedTime)
        {
            string result;
            try
            {
                if (_Number.Length == 18)
                {
                    int age = stoppedTime.Year - int.Parse(_Number.Substring(6, 4));
                    DateTime dateTime = DateTime.Parse(_Number.Substring(6, 4) + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + _Number.Substring(10, 2) + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + _Number.Substring(12, 2));
                    dateTime = dateTime.AddYears(age);
                    // Round-tripping through ToShortDateString drops the time of day, so a
                    // birthday falling on stoppedTime's date still counts as reached.
                    if (dateTime > DateTime.Parse(stoppedTime.ToShortDateString()))
                    {
                        age--;
                    }
                    // Ages over 100 are returned as an empty string. So are unparsable dates and
                    // any exception.
                    result = (age > 100) ? string.Empty : age.ToString();
                }
                else if (_Number.Length == 15)
                {
                    // A 15-character number holds only two year digits at index 6, so a fetched
                    // prefix is placed in front of them to form the year.
                    int age = stoppedTime.Year - int.Parse(p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46522) + _Number.Substring(6, 2));
                    DateTime dateTime = DateTime.Parse(p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46522) + _Number.Substring(6, 2) + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + _Number.Substring(8, 2) + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + _Number.Substring(10, 2));
                    dateTime = dateTime.AddYears(age);
                    if (dateTime > DateTime.Parse(stoppedTime.ToShortDateString()))
                    {
                        age--;
                    }
                    result = (age > 100) ? string.Empty : age.ToString();
                }
                else
                {
                    result = string.Empty;
                }
            }
            catch
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Reads the 15th character of a 15-character number or the 17th of an 18-character one. An
        /// odd digit picks the first fetched label and an even digit the second. Any other length
        /// returns an empty string, and a non-digit makes int.Parse throw.
        /// </summary>
        public string GetSex()
        {
            string sex = string.Empty;
            int length = Number.Length;
            if (length == 15)
            {
                sex = Number.Substring(14, 1);
            }
            else if (length == 18)
            {
                sex = Number.Substring(16, 1);
            }
            if (sex.Equals(string.Empty))
            {
                return sex;
            }
            sex = (int.Parse(sex) % 2 != 0) ? p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46536) : p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46530);
            return sex;
        }

        /// <summary>
        /// Only 1 (Right) and 2 (Wrong) change Status; other codes leave it as it was.
        /// </summary>
        public void SetValidateStatus(int status)
        {
            if (status == 1)
            {
                Status = ValidateStatus.Right;
            }
            else if (status == 2)
            {
                Status = ValidateStatus.Wrong;
            }
        }

        public string Number
        {
            get
            {
                return _Number;
            }
            set
            {
                _Size = value.Trim().Length;
                _Number = value.ToUpper().Trim();
                // Per15To18 reads _Number, so the trimmed, upper-cased value must be stored before
                // this call.
                _Number = Per15To18();
            }
        }

        /// <summary>
        /// Assumes _Number is set. A 15-character number must pass CheckNum. Both lengths need a
        /// first digit from 1 to 6 and a parsable birth date, and an 18-character number must also
        /// match its computed check character.
        /// </summary>
        private bool ValidateNumber()
        {
            if (_Number.Length != 18 && _Number.Length != 15)
            {
                return false;
            }
            if (_Number.Length == 15)
            {
                if (!CheckNum())
                {
                    return false;
                }
                if (int.Parse(_Number.Substring(0, 1)) > 6)
                {
                    return false;
                }
                if (int.Parse(_Number.Substring(0, 1)) < 1)
                {
                    return false;
                }
                string year = p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46522) + _Number.Substring(6, 2);
                string month = _Number.Substring(8, 2);
                string day = _Number.Substring(10, 2);
                try
                {
                    DateTime.Parse(year + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + month + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + day);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            // For 18 characters, CheckNum is not called. A non-digit throws in int.Parse here or
            // in PerID18LastNumber, and Validate turns that into false.
            if (int.Parse(_Number.Substring(0, 1)) > 6)
            {
                return false;
            }
            if (int.Parse(_Number.Substring(0, 1)) < 1)
            {
                return false;
            }
            string birthYear = _Number.Substring(6, 4);
            string birthMonth = _Number.Substring(10, 2);
            string birthDay = _Number.Substring(12, 2);
            try
            {
                DateTime.Parse(birthYear + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + birthMonth + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + birthDay);
            }
            catch
            {
                return false;
            }
            if (PerID18LastNumber().ToUpper() != _Number.Substring(17, 1).ToUpper())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any exception, including a null _Number, returns false and leaves Status untouched;
        /// otherwise Status becomes Right or Wrong.
        /// </summary>
        public bool Validate()
        {
            try
            {
                bool isValid = ValidateNumber();
                SetValidateStatus(isValid ? 1 : 2);
                return isValid;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Splits two fetched comma-separated lists. Each of the first 17 digits is multiplied by
        /// the weight at its index and the products are summed. The entry at sum modulo 11 in the
        /// code list is returned, so that list needs at least 11 entries.
        /// </summary>
        public string PerID18LastNumber()
        {
            if (_Number.Length != 18)
            {
                return string.Empty;
            }
            if (_Number == string.Empty)
            {
                return string.Empty;
            }
            string checkCodes = p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46542);
            string weights = p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46588);
            int sum = 0;
            string[] codeArray = checkCodes.Split(new char[1]
            {
                ','
            });
            string[] weightArray = weights.Split(new char[1]
            {
                ','
            });
            for (int i = 0; i <= 16; i++)
            {
                sum += int.Parse(_Number.Substring(i, 1)) * int.Parse(weightArray[i]);
            }
            return codeArray[sum % 11];
        }

        /// <summary>
        /// Checks the length only; the content is not examined.
        /// </summary>
        public bool CheckBit()
        {
            if (_Number.Length != 15 && _Number.Length != 18)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each of the first 17 characters of an 18-character number, or all 15 of a 15-character
        /// one, must appear in the first fetched string. The 18th character is checked against the
        /// second string, case-insensitively. Any other length fails.
        /// </summary>
        public bool CheckNum()
        {
            string digits = p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46662);
            string lastChars = p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46686);
            if (_Number.Length == 18)
            {
                for (int i = 0; i < _Number.Length - 1; i++)
                {
                    if (digits.IndexOf(_Number.Substring(i, 1).ToUpper()) == -1)
                    {
                        return false;
                    }
                }
                if (lastChars.ToUpper().IndexOf(_Number.Substring(_Number.Length - 1, 1).ToUpper()) == -1)
                {
                    return false;
                }
                return true;
            }
            if (_Number.Length == 15)
            {
                for (int j = 0; j < _Number.Length; j++)
                {
                    if (digits.IndexOf(_Number.Substring(j, 1).ToUpper()) == -1)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Formats with a fetched pattern and parses the result back. An invalid number gives an
        /// empty string here, which makes DateTime.Parse throw.
        /// </summary>
        public DateTime GetBirthday()
        {
            return DateTime.Parse(GetBirthday(p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46712)));
        }

        /// <summary>
        /// The birth date comes from index 6 (yyyyMMdd) for 18 characters, or from the prefixed yy
        /// at index 6 plus MMdd for 15. Other lengths and unparsable dates return an empty string.
        /// </summary>
        public string GetBirthday(string format)
        {
            string birthday;
            try
            {
                DateTime dateTime;
                if (_Number.Length == 18)
                {
                    dateTime = DateTime.Parse(_Number.Substring(6, 4) + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + _Number.Substring(10, 2) + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + _Number.Substring(12, 2));
                    birthday = dateTime.ToString(format);
                }
                else if (_Number.Length == 15)
                {
                    dateTime = DateTime.Parse(p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(46522) + _Number.Substring(6, 2) + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + _Number.Substring(8, 2) + p5rxOammRU5MABE92N.aGTmAxfcVbppDwPDtE.MF31JCyOfE(86) + _Number.Substring(10, 2));
                    birthday = dateTime.ToString(format);
                }
                else
                {
                    birthday = string.Empty;
                }
            }
            catch
            {
                birthday = string.Empty;
            }
            return birthday;
        }
    }
}
