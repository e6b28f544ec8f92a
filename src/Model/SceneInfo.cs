/*
 * Holds the settings of one scene as a mutable data object: a name, a title, two label texts, a
 * hot key, and strings for a background image and background music. Every property reads and
 * writes its private field directly, with no checks.
 */
using System.Windows.Forms;

namespace LuckyDraw.Model
{
    public class SceneInfo
    {
        private string sceneName;
        private string title;
        private string label1;
        private string label2;
        /// <summary>
        /// Until it is set, this holds Keys.None, the zero value of the Windows Forms Keys enum.
        /// </summary>
        private Keys hotKey;
        private string bgImage;
        private string bgMusic;

        public string SceneName
        {
            get { return sceneName; }
            set { sceneName = value; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public string Label1
        {
            get { return label1; }
            set { label1 = value; }
        }
        public string Label2
        {
            get { return label2; }
            set { label2 = value; }
        }
        public Keys HotKey
        {
            get { return hotKey; }
            set { hotKey = value; }
        }
        public string BgImage
        {
            get { return bgImage; }
            set { bgImage = value; }
        }
        public string BgMusic
        {
            get { return bgMusic; }
            set { bgMusic = value; }
        }

        /// <summary>
        /// Leaves every string field null, so callers must assign the values they read.
        /// </summary>
        public SceneInfo()
        {
        }
    }
}
