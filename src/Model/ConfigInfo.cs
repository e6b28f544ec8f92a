using System.Drawing;
using LuckyDraw.Bll;

namespace LuckyDraw.Model
{
    /// <summary>
    /// The program's settings, filled by MainConfigs from the settings file. The starting values
    /// here apply where the file has no value.
    /// </summary>
    public class ConfigInfo
    {
        public string BeforeBgFile = string.Empty;
        public string DrawingBgFile = string.Empty;
        public ImageSizeMode DrawingBgLayout = ImageSizeMode.Normal;
        public string BackMusic = string.Empty;
        public string WinMusic = string.Empty;
        public string CustomMusic = string.Empty;
        public int DrawDelay;
        public bool CountDown;
        public bool ShowCursor = true;
        public bool IsFirstRunApp = true;
        public bool MainMenuAutoHide;
        public bool RightMenu = true;
        public bool EnterWelcome;
        public bool FullScreen;
        public int ScreenWidth;
        public int ScreenHeight;
        public bool FormBorder = true;
        public bool WinLogger = true;
        public Size FormSize = new Size(1024, 700);
        // Without a saved place the window opens centred on the primary screen, at FormSize.
        public Point FormLocation = new Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 1024) / 2, (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - 700) / 2);
        public Color BackColor = Color.DarkRed;
        public bool IsPhotoDraw;
        public PhotoInfo PhotoInfo = new PhotoInfo();
        public ShortKey ShortKey = new ShortKey();
        public PrivacyInfo PrivacySet = new PrivacyInfo();
        public PrintInfo PrintInfo = new PrintInfo();
        public ExportInfo ExportInfo = new ExportInfo();
        public DownloadPersonInfo DownloadPersonInfo = new DownloadPersonInfo();
        public GuestConfig GuestConfig = new GuestConfig();
        // Shown and set in the options form only; the settings file does not hold them.
        public bool Stretch;
        public bool ShowHint;
        public string InfoText = string.Empty;
        public int Counter;

        /// <summary>
        /// The drawing background picture, or null when none is set or the file can't be read.
        /// </summary>
        public Image GetDrawingBgImage()
        {
            return string.IsNullOrEmpty(DrawingBgFile) ? null : ImagePro.FromImage(DrawingBgFile);
        }
    }

    public class PhotoInfo
    {
        public int Width = 120;
        public int Height = 150;
        public bool NameVisible = true;
        public int NameMarginTop;
        public bool MinWidthEnable;
        public int MinWidth = 60;
        public ImageSizeMode SizeMode = ImageSizeMode.MaxWH;
        // Shown and set in the options form only; the settings file does not hold them.
        public bool Enable;
        public double PhotoDrawToolTime;
    }

    /// <summary>
    /// Hides part of each drawn number: Counts characters from StartPosition (0-based) are
    /// replaced by PrivacyChar.
    /// </summary>
    public class PrivacyInfo
    {
        public bool Enabled;
        public int StartPosition;
        public int Counts;
        public char PrivacyChar = '*';

        public string Convert(string text)
        {
            if (string.IsNullOrEmpty(text) || StartPosition >= text.Length || Counts <= 0)
            {
                return text;
            }
            int count = System.Math.Min(Counts, text.Length - StartPosition);
            return text.Substring(0, StartPosition) + new string(PrivacyChar, count) + text.Substring(StartPosition + count);
        }
    }
}
