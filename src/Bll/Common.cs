/*
 * Helpers for opening the program's web pages, telling the Windows version, and stripping SQL-like
 * tokens from search text.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace LuckyDraw.Bll
{
    public static class Common
    {
        public const string WebSite = "http://www.vendor.example/";
        /// <summary>
        /// Answers "v,..|v,..", one entry per ProductType.
        /// </summary>
        public const string CheckVersion = WebSite + "version.txt";

        /// <summary>
        /// Process.Start hands the address to the shell, which opens it in the default handler. Any
        /// failure is written to the log instead of reaching the caller.
        /// </summary>
        public static void OpenUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        public static void OpenMainPage()
        {
            OpenUrl(WebSite);
        }

        public static void OpenMainPageHelp()
        {
            OpenUrl(WebSite + "help/");
        }

        public static void OpenQQ()
        {
            OpenUrl(WebSite + "contact/");
        }

        public static void OpenTaoBao()
        {
            OpenUrl(WebSite + "shop/");
        }

        public static bool IsWindowsXP()
        {
            OperatingSystem os = Environment.OSVersion;
            // Major version 5 is the whole NT 5.x line, so Windows 2000 and Server 2003 answer
            // true as well.
            return os.Platform == PlatformID.Win32NT && os.Version.Major == 5;
        }

        public static bool IsThanWin8()
        {
            OperatingSystem os = Environment.OSVersion;
            // The full version is compared, so 6.2 (Windows 8) and every later version count,
            // while 6.1 does not.
            return os.Platform == PlatformID.Win32NT && os.Version >= new Version(6, 2);
        }

        /// <summary>
        /// Takes quotes, comment marks, statement ends and SQL keywords out of a search text.
        /// </summary>
        public static string RemoveSqlKey(string text)
        {
            // Keywords are matched case-insensitively and as whole words only. For example, "Drop
            // table t" becomes " table t", but "selection" is kept. Removed tokens leave no gap,
            // so "a'b" becomes "ab".
            return Regex.Replace(text, @"'|;|--|/\*|\*/|\b(select|insert|update|delete|drop|union|exec|alter|create)\b", string.Empty, RegexOptions.IgnoreCase);
        }
    }
}
