/*
 * Times a row-count query on tbResult with a Stopwatch and prints the elapsed milliseconds. It
 * also offers two Output overloads that print a string or an int to the console.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace LuckyDraw.Bll
{
    public class Test
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void aa()
        {
            // Only the query call sits between Start and Stop, so the printed figure covers just
            // that database round trip.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            DB.ExecuteScalarInt("SELECT COUNT(*) FROM tbResult");
            stopwatch.Stop();//结束计时 
           
            Console.WriteLine(stopwatch.ElapsedMilliseconds);    //已消耗的时间
        }
        /// <summary>
        /// 定义两个不同参数的重载的Output方法。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Output(string  val)
        {
            Console.WriteLine(val);
        }

        /// <summary>
        /// 定义两个不同参数的重载的Output方法。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Output(int val)
        {
            Console.WriteLine(val);
        }
    }
}
