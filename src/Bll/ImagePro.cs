/*
 * Picture helpers that load files without locking them, fit or crop an image into a target
 * rectangle, cut out a region and write a scaled JPEG. FromImage returns a detached Bitmap tagged
 * with the name it was given. PicZoom draws into a new bitmap as the ImageSizeMode says, using
 * ResizeImage for the fit-inside modes. GetPicThumbnail rescales by width or height and saves the
 * result with the chosen quality. Loading and thumbnail failures are logged and come back as null
 * or false.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace LuckyDraw.Bll
{
    public static class ImagePro
    {
        /// <summary>
        /// Label and pattern pairs separated by "|", in the form file dialogs expect for their
        /// Filter.
        /// </summary>
        public const string ImageFormatForDialog = "图片文件|*.jpg;*.jpeg;*.png;*.gif;*.bmp|所有文件|*.*";

        /// <summary>
        /// Reads a picture into memory, so the file is not held open. A relative path is taken
        /// from the program's folder. Null when the file is missing or not a picture.
        /// </summary>
        public static Image FromImage(string fileName)
        {
            try
            {
                string path = PathPro.GetFullFileName(fileName);
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                {
                    return null;
                }
                // An image built from a stream needs that stream for as long as it lives. Reading
                // the bytes first and copying into a new Bitmap lets both the stream and the file
                // be released.
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(path)))
                using (Image image = Image.FromStream(stream))
                {
                    Image copy = new Bitmap(image);
                    // Tag holds the name exactly as it was passed, not the resolved full path.
                    copy.Tag = fileName;
                    return copy;
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                return null;
            }
        }

        public static bool IsImageFormat(string fileName)
        {
            // Only the extension is checked, case-insensitively. The file's content is not
            // examined.
            string ext = Path.GetExtension(fileName).ToLower();
            return new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(ext);
        }

        /// <summary>
        /// The largest size with the picture's proportions that fits into maxWidth x maxHeight.
        /// </summary>
        public static Size ResizeImage(int width, int height, int maxWidth, int maxHeight)
        {
            if (width <= 0 || height <= 0)
            {
                // If the picture has no usable size, the whole box is returned.
                return new Size(maxWidth, maxHeight);
            }
            // For example, 400x200 into 100x100 gives scale min(0.25, 0.5) = 0.25 and size 100x50.
            // A smaller picture is enlarged in the same way.
            double scale = Math.Min((double)maxWidth / width, (double)maxHeight / height);
            return new Size((int)(width * scale), (int)(height * scale));
        }

        /// <summary>
        /// A picture the size of rect holding the image laid out as mode says; null without an image.
        /// </summary>
        public static Image PicZoom(Image image, Rectangle rect, ImageSizeMode mode)
        {
            if (image == null)
            {
                return null;
            }
            // dest starts as the whole target and src as the whole image, and each mode below
            // changes one of them. Modes without a case, such as FixWH, stretch the whole image
            // over the target.
            Rectangle dest = new Rectangle(0, 0, rect.Width, rect.Height);
            Rectangle src = new Rectangle(0, 0, image.Width, image.Height);
            // The bitmap is at least 1x1 because Bitmap rejects a zero size. dest keeps the
            // requested size.
            Bitmap bitmap = new Bitmap(Math.Max(rect.Width, 1), Math.Max(rect.Height, 1));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                switch (mode)
                {
                    case ImageSizeMode.Normal:
                        // Normal draws the image at its own size from the top-left, and the bitmap
                        // clips whatever does not fit.
                        dest.Size = image.Size;
                        break;
                    case ImageSizeMode.MaxWH:
                    case ImageSizeMode.MaxLongSider:
                    case ImageSizeMode.FixWHFiller:
                        if (mode == ImageSizeMode.FixWHFiller)
                        {
                            // Only FixWHFiller paints the margins white. The other fit modes leave
                            // them transparent.
                            g.Clear(Color.White);
                        }
                        dest.Size = ResizeImage(image.Width, image.Height, rect.Width, rect.Height);
                        dest.Location = new Point((rect.Width - dest.Width) / 2, (rect.Height - dest.Height) / 2);
                        break;
                    case ImageSizeMode.ZoomCut:
                    case ImageSizeMode.ZoomCutCenter:
                        // The larger ratio makes the image cover the whole target, and src is the
                        // part of the image that maps onto it. For example, 400x200 into 100x100
                        // gives scale 0.5 and src 200x200. That region is taken from the top-left
                        // for ZoomCut and from (100,0) for ZoomCutCenter.
                        double scale = Math.Max((double)rect.Width / image.Width, (double)rect.Height / image.Height);
                        src.Size = new Size((int)(rect.Width / scale), (int)(rect.Height / scale));
                        if (mode == ImageSizeMode.ZoomCutCenter)
                        {
                            src.Location = new Point((image.Width - src.Width) / 2, (image.Height - src.Height) / 2);
                        }
                        break;
                    case ImageSizeMode.FixWidth:
                        // The height follows the width ratio in integer arithmetic. It can be
                        // larger than the target, which cuts the picture off, or smaller, which
                        // leaves empty space.
                        dest.Height = image.Height * rect.Width / image.Width;
                        break;
                    case ImageSizeMode.FixHeight:
                        dest.Width = image.Width * rect.Height / image.Height;
                        break;
                }
                g.DrawImage(image, dest, src, GraphicsUnit.Pixel);
            }
            return bitmap;
        }

        /// <summary>
        /// The image stretched to width x height.
        /// </summary>
        public static Image PicZoom(Bitmap image, int width, int height)
        {
            return PicZoom(image, new Rectangle(0, 0, width, height), ImageSizeMode.FixWH);
        }

        /// <summary>
        /// The part of the image at x, y of the given size.
        /// </summary>
        public static Image PicCut(Bitmap image, int x, int y, int width, int height)
        {
            Bitmap bitmap = new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(image, new Rectangle(0, 0, width, height), new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
            }
            return bitmap;
        }

        /// <summary>
        /// Writes a JPEG copy no wider than width (no higher than height when width is 0) at the
        /// given quality (0-100).
        /// </summary>
        public static bool GetPicThumbnail(string sourceFile, string destFile, int width, int height, int quality)
        {
            try
            {
                using (Image image = Image.FromFile(sourceFile))
                {
                    Size size = image.Size;
                    // Width takes priority, and height is used only when width is 0 or less. For
                    // example, 1600x1200 with width 800 gives 800x600. A picture that is already
                    // narrower keeps its own size.
                    if (width > 0 && image.Width > width)
                    {
                        size = new Size(width, image.Height * width / image.Width);
                    }
                    else if (width <= 0 && height > 0 && image.Height > height)
                    {
                        size = new Size(image.Width * height / image.Height, height);
                    }
                    using (Bitmap bitmap = new Bitmap(image, size))
                    {
                        // First throws if no JPEG encoder is found, and the catch turns that into
                        // false.
                        ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                        EncoderParameters parameters = new EncoderParameters(1);
                        parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                        bitmap.Save(destFile, codec, parameters);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                return false;
            }
        }
    }
}
