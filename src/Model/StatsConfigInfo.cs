/*
 * Holds a set of on/off flags and one date as a mutable data object. Each property reads and
 * writes its private field directly, with no checks.
 */
using System;

namespace LuckyDraw.Model
{
    public class StatsConfigInfo
    {
        /// <summary>
        /// This is the only flag that starts as true; the other four start as false.
        /// </summary>
        private bool copyRight = true;
        private bool importPerson = false;
        private bool importPrize = false;
        private bool noHelpMeForWelcome = false;
        private bool stackTraceLog = false;
        /// <summary>
        /// Until it is assigned, this is default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        private DateTime versionCheckDate;

        public bool CopyRight
        {
            get { return copyRight; }
            set { copyRight = value; }
        }
        public bool ImportPerson
        {
            get { return importPerson; }
            set { importPerson = value; }
        }
        public bool ImportPrize
        {
            get { return importPrize; }
            set { importPrize = value; }
        }
        public bool NoHelpMeForWelcome
        {
            get { return noHelpMeForWelcome; }
            set { noHelpMeForWelcome = value; }
        }
        public bool StackTraceLog
        {
            get { return stackTraceLog; }
            set { stackTraceLog = value; }
        }
        public DateTime VersionCheckDate
        {
            get { return versionCheckDate; }
            set { versionCheckDate = value; }
        }

        /// <summary>
        /// Adds nothing to the field initializers above, so a new instance takes those defaults.
        /// </summary>
        public StatsConfigInfo()
        {
        }
    }
}
