/*
 * Carries an export switch and a target file path as plain get/set properties, with no checks on
 * either value.
 */
namespace LuckyDraw.Model
{
    /// <summary>
    /// 导出信息
    /// </summary>
    public class ExportInfo
    {
        private bool _Enabled;

        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        private string _FilePath;

        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }

        /// <summary>
        /// Enabled stays false and FilePath null until they are set.
        /// </summary>
        public ExportInfo()
        {
        }
    }
}
