/*
 * Appends timestamped text entries to a per-day log file. The exception overload formats either
 * the message alone or the message plus stack trace, depending on a configuration flag, and then
 * passes the text to the string overload. The string overload serializes writes through a shared
 * static lock, and any exception raised while writing is discarded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 运行错误日志记录
    /// </summary>
    public class  LogFile
    {
        /// <summary>
        /// Static and shared by every caller, so entries from concurrent threads are written one at
        /// a time and never interleave in the same file.
        /// </summary>
        private static object objLock = new object();

        /// <summary>
        /// 记录日志 写入文件
        /// </summary>
        /// <param name="ex"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLog(Exception ex)
        {
            if (StatsConfigs.Info.StackTraceLog)
                WriteLog(string.Format(@"日志描述 ：{0} {1}", ex.Message, ex.StackTrace));
            else
                WriteLog(ex.Message);
        }

        /// <summary>
        /// 记录日志 写入文件
        /// </summary>
        /// <param name="str"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLog(string str)
        {            
            try
            {
                lock (objLock)
                {
                    // The {0} placeholder is filled with the date below; if the data folder is
                    // absent, the writer throws and the empty catch drops the entry.
                    string path = AppDomain.CurrentDomain.BaseDirectory + @"data\{0}.txt";
                    // Append mode; one file per day, named like 20240131.txt, in the program's data
                    // folder.
                    using (StreamWriter s = new StreamWriter(string.Format(path, DateTime.Now.ToString("yyyyMMdd")), true))
                    {
                        // Each entry is a timestamp header line, the text, an end marker and a
                        // blank separator line.
                        s.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  --------------------------");
                        s.WriteLine(str);
                        s.WriteLine("-------end ------");
                        s.WriteLine();
                        s.Close();
                    }
                }
            }
            catch
            {
            }
        }

       
    }
}
