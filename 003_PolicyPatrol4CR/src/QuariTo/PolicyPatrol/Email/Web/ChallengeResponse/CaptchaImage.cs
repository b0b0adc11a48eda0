/*
 * Draws a captcha bitmap: a confetti-hatched background, each character rotated and shifted at
 * random, then five noise curves. Dispose frees the bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace QuariTo.PolicyPatrol.Email.Web.ChallengeResponse
{
	// The captcha picture: each character turned and shifted at random over a speckled background, with noise lines.
	public class CaptchaImage : IDisposable
	{
		/// <summary>
		/// Static, so every image draws from one shared generator.
		/// </summary>
		private static Random random = new Random();
		private Bitmap image;

		public Bitmap Image { get { return image; } }

		public CaptchaImage(string text, int width, int height, string familyName, Color textColor, Color backColor, Color noiseColor)
		{
			image = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(image))
			using (HatchBrush back = new HatchBrush(HatchStyle.SmallConfetti, Color.LightGray, backColor))
			using (Font font = new Font(familyName, height / 2, FontStyle.Bold, GraphicsUnit.Pixel))
			using (SolidBrush brush = new SolidBrush(textColor))
			using (Pen noise = new Pen(noiseColor, 2))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillRectangle(back, 0, 0, width, height);
				// Each character gets an equal slot. With width 200 and 5 characters, w is 40 and
				// character i is centred near 40i + 20, then moved up to 4 px sideways, up to 8 px
				// vertically and rotated by up to 30 degrees.
				float w = (float)width / Math.Max(text.Length, 1);
				for (int i = 0; i < text.Length; i++)
				{
					g.ResetTransform();
					g.TranslateTransform(w * i + w / 2 + random.Next(-4, 5), height / 2 + random.Next(-8, 9));
					g.RotateTransform(random.Next(-30, 31));
					g.DrawString(text[i].ToString(), font, brush, -w / 3, -font.Height / 2);
				}
				g.ResetTransform();
				// Each noise curve runs from the left edge to the right edge at random heights.
				for (int i = 0; i < 5; i++)
					g.DrawBezier(noise, 0, random.Next(height), random.Next(width), random.Next(height), random.Next(width), random.Next(height), width, random.Next(height));
			}
		}

		public void Dispose()
		{
			image.Dispose();
		}
	}
}
