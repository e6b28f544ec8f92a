/*
 * Starts the desktop application by sending unhandled exceptions to two handlers, then running
 * startup checks and opening the main form only if every check passes. The handlers build a
 * message with a timestamped header, write it through LogFile.WriteLog and show it in a warning
 * box. The handlers are registered before any other work, so failures in the later steps are
 * logged too.
 */
namespace LuckyDraw
{
    using System;
    using System.Windows.Forms;
    using System.Threading;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // CatchException has to be set before any form or control is created; it sends
            // UI-thread exceptions to OnThreadException instead of ending the process.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            VkEbiGSrnTZUT4J5SZ.IvOXjaKV5jIVUSI26k.RlchGRFzEi3yC();
            LuckyDraw.Bll.Crypto.MD5CryptoExceptionHandler();

            // A '=' anywhere after the first character of the executable path shows a message and
            // ends startup.
            if (Application.ExecutablePath.IndexOf('=') > 0)
            {
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40354) + Application.ExecutablePath + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40372), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40424));
                return;
            }

            // Each check returns false to end Main without running the main form, and the write
            // check runs before the login check.
            if (!LuckyDraw.Bll.MainValid.CheckWriteDbPurview())
            {
                return;
            }

            if (!LuckyDraw.frmLogin.ValidPurview(LuckyDraw.LoginWay.LoginSystem))
            {
                return;
            }

            Application.Run(new LuckyDraw.frmMain());
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            string message = "";
            string header = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40436) + DateTime.Now.ToString() + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(13156);
            Exception exception = e.Exception;
            if (exception == null)
            {
                message = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40530);
            }
            else
            {
                message = string.Format(header + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40466), exception.GetType().Name, exception.Message, exception.StackTrace);
            }
            LuckyDraw.Bll.LogFile.WriteLog(message);
            MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40552) + message, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40606), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string message = "";
            // ExceptionObject can be any object, so the as-cast gives null for a value that is not
            // an Exception, and the fallback message is used instead.
            Exception exception = e.ExceptionObject as Exception;
            string header = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40436) + DateTime.Now.ToString() + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(13156);
            if (exception == null)
            {
                message = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40712);
            }
            else
            {
                // Unlike OnThreadException, this format gets only the message and stack trace, not
                // the exception type name.
                message = string.Format(header + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40618), exception.Message, exception.StackTrace);
            }
            LuckyDraw.Bll.LogFile.WriteLog(message);
            MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40770) + message, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(40606), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
