/*
 * Converts database field values to CLR types, mapping DBNull to a default.
 */
using System;

namespace LuckyDraw.Bll
{
    public class DBNullPro
    {
        public static int ToInt(object val)
        {
            // Parses the value's text, so a string "42" or a boxed long 42 both yield 42.
            return val is DBNull ? 0 : int.Parse(val.ToString());
        }

        public static short ToShort(object val)
        {
            return val is DBNull? (short)0 : short.Parse(val.ToString());
        }

        public static string ToString(object val)
        {
            return val.ToString();
        }

        public static DateTime ToDateTime(object val)
        {
            return val is DBNull ? DateTime.MinValue : (DateTime)val;
        }

        public static decimal ToDecimal(object val)
        {
            // This is an unboxing cast, so the value must be a boxed decimal or
            // InvalidCastException is thrown.
            return val is DBNull ? 0 : (decimal)val;
        }

        public static bool ToBool(object val)
        {
            return val is DBNull ? false : (bool)val;
        }
    }
}
