/*
 * Makes a four-character code, stores it in the session under CheckCode, and sends an 80×26 PNG of
 * it with six random silver lines as the whole response. Each call replaces the code from the
 * previous call, and the request must have session state enabled.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace Galratix.Logic.Image
{
    /// <summary>
    /// 生成验证码图片
    /// </summary>
    public class CreateImage
    {
        private const string codeChars = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        private static readonly Random random = new Random();

        /// <summary>
        /// 生成新的验证码存入Session["CheckCode"]，并把验证码图片输出到当前页面
        /// </summary>
        public static void DrawImage()
        {
            HttpContext context = HttpContext.Current;
            string checkCode = "";
            // Random is not thread-safe and this instance is shared by every request, so each use
            // is locked.
            lock (random)
            {
                for (int i = 0; i < 4; i++)
                {
                    checkCode += codeChars[random.Next(codeChars.Length)];
                }
            }
            context.Session["CheckCode"] = checkCode;

            using (Bitmap image = new Bitmap(80, 26))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                //干扰线
                lock (random)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        g.DrawLine(Pens.Silver, random.Next(80), random.Next(26), random.Next(80), random.Next(26));
                    }
                }
                g.DrawString(checkCode, font, Brushes.DarkBlue, 4, 2);
                g.DrawRectangle(Pens.Gray, 0, 0, 79, 25);
                image.Save(ms, ImageFormat.Png);

                // ClearContent discards anything already buffered, so the response body holds only
                // the PNG bytes.
                context.Response.ClearContent();
                context.Response.ContentType = "image/png";
                context.Response.BinaryWrite(ms.ToArray());
            }
        }
    }
}
