/*
 * Hashes UTF-8 text with MD5 and returns uppercase hex. The 16-character form keeps only digest
 * bytes 4 to 11, so it equals characters 8 to 23 of the 32-character form. Salted overloads hash
 * the text followed by the salt.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Torrirex.Encypt
{
    /// <summary>
    /// 两种加密字符长度，16bit和32bit
    /// </summary>
    public class Md5Pro
    {

        /// <summary>
        /// 32bit
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string To32Bit(string str)
        {
            // Each of the 16 digest bytes becomes two uppercase hex digits through "X2", giving 32
            // characters; a null str makes GetBytes throw.
            return MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str)).Select(c => c.ToString("X2")).Aggregate((a, b) => a + b);
        }

        /// <summary>
        /// 32bit 2次md5
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string To32BitTwo(string str)
        {
            var m = MD5.Create();
            var b = m.ComputeHash(Encoding.UTF8.GetBytes(str));
            // The second pass hashes the 16 raw digest bytes, not the 32-character hex text, so it
            // differs from applying To32Bit to its own output.
            b = m.ComputeHash(b);
            return b.Select(c => c.ToString("X2")).Aggregate((x, y) => x + y);
        }

        /// <summary>
        /// 16位MD5加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string To16Bit(string str)
        {
            // Bytes 4 through 11 are formatted as dash-joined pairs such as "0A-1B-...", and
            // removing the dashes leaves 16 hex characters.
            return BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(str)), 4, 8).Replace("-", "");
        }

        /// <summary>
        /// 16位md5盐值加密
        /// </summary>
        /// <param name="str"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string To16Bit(string str, string salt)
        {
            // The salt is appended, so ("ab", "cd") hashes the same as "abcd"; a null str or salt
            // is concatenated as empty.
            return To16Bit((str + salt) ?? string.Empty);
        }

        /// <summary>
        /// 32位md5盐值加密
        /// </summary>
        /// <param name="str"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string To32Bit(string str, string salt)
        {
            return To32Bit((str + salt) ?? string.Empty);
        }

        /// <summary>
        /// 16位
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToMd5(string str) => To16Bit(str);
    }
}
