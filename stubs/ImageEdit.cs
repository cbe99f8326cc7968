// Stand-in for ImageEdit, an image editing library of the handheld that no registry serves:
// contrast, a 3x3 filter, invert, rotate, resize and PNG save of one working picture. It keeps no
// undo history.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
namespace ImageEdit {
	public class ImageEdit {
		Bitmap current;
		public void LoadImage(Bitmap b) {
			current = new Bitmap(b);
		}
		// "C" is the current picture, the only one asked for.
		public Bitmap GetImage(string which) {
			return current;
		}
		// There is no undo history to clear.
		public void UndoClear() {
		}
		// Scales each colour by percent: 125 makes the picture brighter, 75 darker.
		public void Contrast(int percent) {
			Apply(delegate(byte[] src, byte[] dst, int w, int h, int i) { dst[i] = Clamp(src[i] * percent / 100); });
		}
		public void InvertImage() {
			Apply(delegate(byte[] src, byte[] dst, int w, int h, int i) { dst[i] = (byte)(255 - src[i]); });
		}
		// A 3x3 convolution: the kernel in row order, the weighted sum divided by divisor.
		public void Filter(int[] kernel, int divisor) {
			Apply(delegate(byte[] src, byte[] dst, int w, int h, int i) {
				int x = i / 4 % w, y = i / 4 / w, sum = 0;
				for (int k = 0; k < 9; k++) {
					int nx = Math.Min(w - 1, Math.Max(0, x + k % 3 - 1)), ny = Math.Min(h - 1, Math.Max(0, y + k / 3 - 1));
					sum += kernel[k] * src[(ny * w + nx) * 4 + i % 4];
				}
				dst[i] = Clamp(sum / divisor);
			});
		}
		public void RotateRight() {
			Bitmap b = new Bitmap(current);
			b.RotateFlip(RotateFlipType.Rotate90FlipNone);
			current = b;
		}
		public void resize(int width, int height) {
			current = new Bitmap(current, width, height);
		}
		// "P" saves as PNG, the only format asked for.
		public void SaveImage(string path, string which, string format) {
			using (FileStream s = new FileStream(path, FileMode.Create)) current.Save(s, ImageFormat.Png);
		}
		static byte Clamp(int v) {
			return (byte)Math.Min(255, Math.Max(0, v));
		}
		delegate void PixelStep(byte[] src, byte[] dst, int width, int height, int index);
		// Runs step on the blue, green and red byte of every pixel; alpha stays as it is.
		void Apply(PixelStep step) {
			Bitmap b = new Bitmap(current.Width, current.Height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(b)) g.DrawImage(current, new Rectangle(0, 0, b.Width, b.Height));
			Rectangle r = new Rectangle(0, 0, b.Width, b.Height);
			BitmapData d = b.LockBits(r, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
			byte[] src = new byte[b.Width * b.Height * 4], dst = new byte[src.Length];
			for (int y = 0; y < b.Height; y++) Marshal.Copy(d.Scan0 + y * d.Stride, src, y * b.Width * 4, b.Width * 4);
			for (int i = 0; i < src.Length; i++) {
				if (i % 4 == 3) dst[i] = src[i];
				else step(src, dst, b.Width, b.Height, i);
			}
			for (int y = 0; y < b.Height; y++) Marshal.Copy(dst, y * b.Width * 4, d.Scan0 + y * d.Stride, b.Width * 4);
			b.UnlockBits(d);
			current = b;
		}
	}
}
