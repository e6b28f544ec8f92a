/*
 * Draws a person's photo into a rectangle on a Graphics surface, using a built-in default image
 * when the file is absent. DrawPhoto derives two rectangles from the chosen mode: a source
 * rectangle inside the image (startX, startY, width, height), which crops when its aspect differs
 * from the target, and a destination size (imgWidth, imgHeight) that replaces destRect's size just
 * before drawing. Read failures are logged and rethrown, and the image is disposed after the
 * single DrawImage call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 负责输出人员照片的类
    /// </summary>
    public class PhotoPro
    {
        /// <summary>
        /// 绘制在指定矩形内照片。照片读取失败时写入日志并抛出异常
        /// </summary>
        /// <param name="g">当前GDI+绘图图面的Graphics</param>
        /// <param name="photoName">要绘制照片的文件名（相对于照片目录）</param>
        /// <param name="destRect">绘制的矩形区域</param>
        /// <param name="mode">绘制图形的方式</param>
        public static void DrawPhoto(Graphics g, string photoName, Rectangle destRect, ImageSizeMode mode)
        {
            Image img = null;
            int imgWidth = 0;
            int imgHeight = 0;
            int startX = 0;
            int startY = 0;
            int width;
            int height;

            // No separator is inserted, so PathPro.PhotoPath has to end with one for the path to
            // resolve.
            photoName = PathPro.PhotoPath + photoName;
            
            try
            {
                if (File.Exists(photoName))
                {
                    // Loading from an in-memory copy of the bytes means the Image does not keep
                    // the photo file open while it is in use.
                    img = Image.FromStream(new MemoryStream(File.ReadAllBytes(photoName)));
                }
                else
                    img = Properties.Resources.defaultPhoto;
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(photoName + " 照片读取失败: " + ex.Message);
                // Rethrown after logging, so nothing is drawn and the caller sees the failure.
                throw ex;
            }

            // These defaults give FixWH its behaviour: the whole image is stretched to exactly
            // fill destRect.
            imgWidth = destRect.Width;  //默认的图片宽高，为Rectangle矩形宽高
            imgHeight = destRect.Height;
            width = img.Width;          //默认截取整张图片
            height = img.Height;

            switch (mode)
            {
                case ImageSizeMode.ZoomCutCenter:     //居中剪切，无白边
                    // Example: an 800x600 image in a 200x100 rect has ratio 1.33, which is not
                    // above 2, so the else branch keeps width 800, takes height 800*100/200=400
                    // and startY (600-400)/2=100, cropping a centred band.
                    if ((double)img.Width / (double)img.Height > (double)imgWidth / (double)imgHeight)      //图片的高对矩形的高比例 小于 图片的宽对矩形的宽比例
                    {
                        height = img.Height;                                                //比较高，不需要变化
                        width = img.Height * imgWidth / imgHeight;                          //假设高取满，比较宽，需变化
                        startY = 0;                                                         //高取满
                        startX = (img.Width - width) / 2;                                   //到底需要缩变了多少，变可能只要截取一部分，故需定义起始位置。
                    }
                    else
                    {
                        width = img.Width;
                        height = img.Width * imgHeight / imgWidth;
                        startX = 0;
                        startY = (img.Height - height) / 2;
                    }
                    break;
                case ImageSizeMode.FixWH:                 //强制设置宽高，无剪切，无白边
                    break;
                case ImageSizeMode.FixWidth:                  //强制宽度，按比例改变高度，边可能超出矩形，可能有白边
                    // Only imgHeight changes; destRect takes this size before drawing.
                    imgHeight = img.Height * destRect.Width / img.Width;  //用 图片的 高 * 矩形的 宽/图片的 宽
                    break;
                case ImageSizeMode.FixHeight:                 //强制高度，按比例改变宽度，边可能超出矩形，可能有白边
                    imgWidth = img.Width * destRect.Height / img.Height;
                    break;
                // Uses the same crop sizes as ZoomCutCenter, but the start stays at 0,0, so the
                // kept part is anchored at the top-left.
                case ImageSizeMode.ZoomCut:               //居左上剪切，无白边
                    if ((double)img.Width / (double)img.Height > (double)imgWidth / (double)imgHeight)      //图片的宽高比 大于 destRect 的 宽高比
                    {
                        height = img.Height;
                        width = img.Height * imgWidth / imgHeight;
                        startY = 0;
                        startX = 0;
                    }
                    else
                    {
                        width = img.Width;
                        height = img.Width * imgHeight / imgWidth;
                        startX = 0;
                        startY = 0;
                    }
                    break;
                case ImageSizeMode.MaxWH:                     //最大宽高,按比例且原始整张图片最大能呈现在destRect上，居中显示
                    Size resize = new Size();
                    // The returned size replaces the destination size, and the blocks below shift
                    // destRect so the smaller picture sits centred in the original area.
                    resize = ImagePro.ResizeImage(img.Width, img.Height, destRect.Width, destRect.Height);    //返回具有图片具有指定宽高的大小假设值 
                    imgWidth = resize.Width;       //使用调整后的大小假设值
                    imgHeight = resize.Height;
                    Size rectSize = destRect.Size;
                    destRect.Size = new Size(imgWidth, imgHeight);
                    if (imgWidth < rectSize.Width)      //调整后的宽 小于 矩形的宽，横向居中
                    {
                        destRect.X = destRect.X + (rectSize.Width - imgWidth) / 2;
                        destRect.Width = imgWidth;
                    }
                    if (imgHeight < rectSize.Height)    //调整后的高 小于 矩形的高，纵向居中
                    {
                        destRect.Y = destRect.Y + (rectSize.Height - imgHeight) / 2;
                        destRect.Height = imgHeight;
                    }
                    break;
                case ImageSizeMode.MaxLongSider:               //照片最长边    
                    // The longest side is mapped to destRect.Width. For example, a 300x600
                    // portrait in a rect 200 wide becomes 300*200/600=100 wide and 200 high, while
                    // a square becomes 200x200.
                    if (img.Width > img.Height)
                    {
                        // As in the other modes that only change imgWidth/imgHeight, destRect
                        // takes that size before drawing.
                        imgHeight = destRect.Width * img.Height / img.Width;
                    }
                    else
                    {
                        if (img.Width == img.Height)
                        {
                            imgHeight = destRect.Width;
                        }
                        else
                        {
                            imgWidth = img.Width * destRect.Width / img.Height;
                            imgHeight = destRect.Width;
                        }
                    }
                    break;
                case ImageSizeMode.Normal:             //原大照片,无白边
                    // The source is a destRect-sized area from the image's top-left, drawn at the
                    // same size, so the photo appears unscaled and the rest is cut off.
                    width = destRect.Width;
                    height = destRect.Height;
                    break;
                case ImageSizeMode.FixWHFiller:            //强制设置宽高,无剪切,有白边
                    // The branches mirror ZoomCutCenter: the source rectangle is enlarged along
                    // the image's shorter side instead of cropped, with a negative start that
                    // centres the image. The white fill is painted first, under the image.
                    if ((double)img.Width / (double)img.Height > (double)imgWidth / (double)imgHeight)
                    {
                        width = img.Width;
                        height = img.Width * imgHeight / imgWidth;
                        startX = 0;
                        startY = (img.Height - height) / 2;
                        g.FillRectangle(new SolidBrush(Color.White), destRect);
                    }
                    else
                    {
                        height = img.Height;
                        width = img.Height * imgWidth / imgHeight;
                        startY = 0;
                        startX = (img.Width - width) / 2;
                        g.FillRectangle(new SolidBrush(Color.White), destRect);
                    }
                    break;
            }
            // Applies the mode's destination size at the position destRect now holds; in MaxWH the
            // two already match.
            destRect.Size = new Size(imgWidth, imgHeight);
            g.DrawImage(img, destRect, new Rectangle(startX, startY, width, height), GraphicsUnit.Pixel);
            img.Dispose();
        }
    }
}
