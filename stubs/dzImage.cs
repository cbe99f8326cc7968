// Stand-in for dzImage, an image library of the handheld that no registry serves: screen and
// control capture, copying, drawing and joining bitmaps, and saving them. Files are written
// through streams, so paths in the program's backslash form work under MONO_IOMAP.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
namespace dzImage {
	public class ImageClass {
		// The last capture, which ScreenCapture and ControlCapture leave for Image.
		static Bitmap picture;
		public Bitmap Image {
			get { return picture; }
			set { picture = value; }
		}
		public static void ScreenCapture() {
			Rectangle r = Screen.PrimaryScreen.Bounds;
			picture = Capture(r.Location, r.Size);
		}
		public void ControlCapture(object control, int x, int y, int width, int height) {
			picture = Capture(((Control)control).PointToScreen(new Point(x, y)), new Size(width, height));
		}
		static Bitmap Capture(Point from, Size size) {
			Bitmap b = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen(from, Point.Empty, size);
			return b;
		}
		public int[] ImageSize(Bitmap b) {
			return new int[] { b.Width, b.Height };
		}
		// The rectangle must lie inside the source.
		public Bitmap CopyImage(Bitmap source, int x, int y, int width, int height) {
			return source.Clone(new Rectangle(x, y, width, height), source.PixelFormat);
		}
		// A copy of dest with source drawn into the rectangle.
		public Bitmap DrawImage(Bitmap dest, Bitmap source, int x, int y, int width, int height) {
			Bitmap b = new Bitmap(dest);
			using (Graphics g = Graphics.FromImage(b)) g.DrawImage(source, new Rectangle(x, y, width, height), new Rectangle(0, 0, source.Width, source.Height), GraphicsUnit.Pixel);
			return b;
		}
		public Bitmap CombineImagesVertical(Bitmap top, Bitmap bottom) {
			Bitmap b = new Bitmap(System.Math.Max(top.Width, bottom.Width), top.Height + bottom.Height);
			using (Graphics g = Graphics.FromImage(b)) {
				g.Clear(Color.White);
				g.DrawImage(top, new Rectangle(0, 0, top.Width, top.Height), new Rectangle(0, 0, top.Width, top.Height), GraphicsUnit.Pixel);
				g.DrawImage(bottom, new Rectangle(0, top.Height, bottom.Width, bottom.Height), new Rectangle(0, 0, bottom.Width, bottom.Height), GraphicsUnit.Pixel);
			}
			return b;
		}
		public void SaveImageJPEG(Bitmap b, string path) {
			Save(b, path, ImageFormat.Jpeg);
		}
		public void SaveImageBMP(Bitmap b, string path) {
			Save(b, path, ImageFormat.Bmp);
		}
		public void SaveImageGIF(Bitmap b, string path) {
			Save(b, path, ImageFormat.Gif);
		}
		static void Save(Bitmap b, string path, ImageFormat format) {
			using (FileStream s = new FileStream(path, FileMode.Create)) b.Save(s, format);
		}
	}
}
