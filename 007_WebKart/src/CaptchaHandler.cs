/*
 * Serves the captcha text held in session as a freshly drawn JPEG. The handler only reads session
 * state and answers 403 when no captcha text is stored. It sizes a bitmap from the text length and
 * covers it with a background image from the site. It then draws each character with a slight
 * tilt, a random colour and a vertical jitter, and sends the image with headers that prevent
 * caching.
 */
using System;
using System.Drawing;
using System.Web;

namespace WebKart
{
    public class CaptchaHandler : IHttpHandler, System.Web.SessionState.IReadOnlySessionState
    {
        private const int FontSize = 16;

        public bool IsReusable
        {
            get
            {
                // False makes ASP.NET build a new handler for each request.
                return false;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "image/jpeg";
            string captext = string.Empty;
            if (context.Session["captcha"] != null)
                captext = (string)context.Session["captcha"];
            else
            {
                context.Response.StatusCode = 403;
                return;
            }
            // Named fixedHeight but used as the bitmap's width, at 24 pixels per character. Six
            // characters give 16 × 1.5 × 6 = 144, and the height is 16 × 2.5 = 40.
            int fixedHeight = Convert.ToInt32(FontSize * 1.5 * captext.Length);
            int fixedWidth = Convert.ToInt32(FontSize * 2.5);
            Bitmap bmp = new Bitmap(fixedHeight, fixedWidth);
            Graphics g = System.Drawing.Graphics.FromImage(bmp);
            g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.Lavender), 0, 0, bmp.Width, bmp.Height);

            //add Background
            System.Drawing.Graphics gr;
            gr = System.Drawing.Graphics.FromImage(bmp);
            System.Drawing.Image bckImg;
            bckImg = System.Drawing.Image.FromFile(System.Web.HttpContext.Current.Server.MapPath("~/talriVanFiles/captcha.png"));
            // The background is stretched over the whole bitmap, covering the lavender fill.
            gr.DrawImage(bckImg, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
            bckImg.Dispose();
            gr.Dispose();
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            int startPosition = 10;
            System.Drawing.Font captchaFont = new System.Drawing.Font("Tahoma", FontSize);
            char[] characters = captext.ToCharArray();
            int nVaries = 0;
            Random r = new Random();
            for (int index = 0; index < characters.Length; index++)
            {
                // RotateTransform is cumulative, so alternating +5 and −5 degrees draws
                // even-indexed characters at 5 degrees and odd ones at 0.
                if (index % 2 == 0)
                    g.RotateTransform(5);
                else
                    g.RotateTransform(-5);
                // A value from 0 to 9 picks the colour (1 red, 2 blue, 3 brown, otherwise black)
                // and also sets the character's y offset in pixels.
                nVaries = (int)(r.NextDouble() * 10);
                System.Drawing.Color WritingColor;
                switch (nVaries)
                {
                    case 1:
                        WritingColor = System.Drawing.Color.Red;
                        break;
                    case 2:
                        WritingColor = System.Drawing.Color.Blue;
                        break;
                    case 3:
                        WritingColor = System.Drawing.Color.Brown;
                        break;
                    default:
                        WritingColor = System.Drawing.Color.Black;
                        break;
                }
                g.DrawString(characters[index].ToString(), captchaFont, new System.Drawing.SolidBrush(WritingColor), startPosition, nVaries);
                // Characters sit 20 pixels apart starting at x = 10, so the sixth of six starts at
                // x = 110.
                startPosition += 20;
            }
            context.Response.ContentType = "image/jpg";
            // An expiry in the past plus NoCache make the browser fetch a new image each time.
            context.Response.Expires = -1;
            context.Response.ExpiresAbsolute = DateTime.Now.AddDays(-1d);
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            bmp.Save(context.Response.OutputStream, System.Drawing.Imaging.ImageFormat.Jpeg);
            g.Dispose();
            bmp.Dispose();
        }
    }
}
