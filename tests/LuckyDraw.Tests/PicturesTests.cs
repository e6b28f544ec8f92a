/*
 * Checks picture handling against the folders that PathPro names. Photos are drawn by PhotoPro,
 * prize pictures are copied, renamed and shown on the main window, and backgrounds are copied
 * under the program folder and applied. Every test uses the same small red picture, 20 wide and 10
 * high, whose 2:1 shape makes scaling visible in pixel checks.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Model;
using Xunit;

namespace LuckyDraw.Tests
{
    /// <summary>
    /// Photos, prize pictures and backgrounds, in the folders that PathPro and the program's own
    /// names point at.
    /// </summary>
    public class PicturesTests
    {
        /// <summary>
        /// Gives each test a fresh database and default settings.
        /// </summary>
        public PicturesTests()
        {
            TestDb.Reset();
            MainConfigs.Config = new ConfigInfo();
        }

        private static string RedPicture()
        {
            // The same temp file is overwritten on each call.
            string file = Path.Combine(Path.GetTempPath(), "red-test.png");
            using (Bitmap bitmap = new Bitmap(20, 10))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Red);
                }
                bitmap.Save(file, ImageFormat.Png);
            }
            return file;
        }

        [Fact]
        public void Photo_IsDrawnFromThePhotoFolder()
        {
            Directory.CreateDirectory(PathPro.PhotoPath);
            // Photos are looked up by file name in the photo folder.
            File.Copy(RedPicture(), PathPro.PhotoPath + "P001.png", true);

            using (Bitmap target = new Bitmap(40, 40))
            using (Graphics g = Graphics.FromImage(target))
            {
                // FixWH fills the whole target, so its centre pixel is red.
                PhotoPro.DrawPhoto(g, "P001.png", new Rectangle(0, 0, 40, 40), ImageSizeMode.FixWH);
                Assert.Equal(Color.Red.ToArgb(), target.GetPixel(20, 20).ToArgb());

                // The fixed-width mode keeps the 2:1 picture's ratio: 40 wide, 20 high.
                g.Clear(Color.White);
                PhotoPro.DrawPhoto(g, "P001.png", new Rectangle(0, 0, 40, 40), ImageSizeMode.FixWidth);
                Assert.Equal(Color.Red.ToArgb(), target.GetPixel(20, 10).ToArgb());
                Assert.Equal(Color.White.ToArgb(), target.GetPixel(20, 30).ToArgb());
            }
        }

        [Fact]
        public void PrizePicture_CopiedRenamedAndShownOnTheMainWindow()
        {
            // CopyFile returns the name the file got inside the prize picture folder.
            string name = FilePro.CopyFile(RedPicture(), PathPro.PrizeImagePath);
            Assert.True(File.Exists(PathPro.PrizeImagePath + name));
            // Clears any bigcup.png left by an earlier run so the rename has no clash; File.Delete
            // does nothing when the file is missing.
            File.Delete(PathPro.PrizeImagePath + "bigcup.png");

            using (frmFileRename rename = new frmFileRename(PathPro.PrizeImagePath + name))
            {
                rename.Show();
                Application.DoEvents();
                // The rename window has a single text box, and the new name is typed without an
                // extension.
                rename.Controls.OfType<TextBox>().Single().Text = "bigcup";
                rename.AcceptButton.PerformClick();
                // The original .png extension is kept.
                Assert.Equal("bigcup.png", rename.NewFileName);
            }

            PrizeInfo prize = DataLayerTests.AddPrize("一等奖", 1, 1);
            prize.PictureFile = "bigcup.png";
            new Prize().Modify(prize);
            using (frmMain form = MainWindowTests.OpenMainWindow())
            {
                // The main window loads the current prize's picture into picDraw.
                Assert.NotNull(((PictureBox)MainWindowTests.Find(form, "picDraw")).Image);
            }
        }

        [Fact]
        public void Background_CopiedIntoTheProgramFolderAndPreviewed()
        {
            // A unique temp name makes sure the copy is a new file in the background folder.
            string picture = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            File.Copy(RedPicture(), picture);
            // A folder that starts with a slash is placed under the program's base directory, as
            // the check below shows.
            string name = FilePro.CopyFile(picture, "/images/bgs/");
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images", "bgs", name)));

            using (frmMain form = MainWindowTests.OpenMainWindow())
            {
                form.ChangeDrawingBgImage("/images/bgs/" + name);
                // The background has the source picture's width of 20, so the copied file is the
                // one that was loaded.
                Assert.Equal(20, form.BackgroundImage.Width);
            }
        }
    }
}
