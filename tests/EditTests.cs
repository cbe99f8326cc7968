/*
 * Drives the edit form of the program through its own controls and checks the working picture that
 * each action leaves behind. Editing starts the program with a 120x160 half-red, half-blue picture
 * as its last capture and opens the edit form. Working reads the picture being edited, which is
 * the first entry of imagelist3. Drag converts picture pixels into client pixels of the edit form,
 * so each test can draw a selection before running an action on it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

public class EditTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so each test writes its pictures into a temporary
	/// folder of its own.
	/// </summary>
	readonly string folder = Running.TempFolder();

	// The program with a 120x160 picture, left half red and right half blue, as its last capture,
	// in the edit form.
	Running Editing() {
		Running.Picture(Path.Combine(folder, "pic.png"), 120, 160, ImageFormat.Png);
		string[] cfg = Running.Settings(folder);
		// Index 11 of the .cfg holds the last capture, which becomes the picture the edit form
		// opens.
		cfg[11] = folder + "\\pic.png";
		Running app = Running.With(cfg);
		app.Click("showedit");
		Assert.True(app.Get<Form>("edit").Visible);
		return app;
	}

	static Bitmap Working(Running app) {
		// The list holds the live bitmap, so a test that needs the pixels from before an action
		// has to copy them first.
		return (Bitmap)app.Get<ArrayList>("imagelist3")[0];
	}

	// Drags over the picture from (x1, y1) to (x2, y2), in its own pixels, and gives the point
	// where the drag began. The preview fills the height below the caption less a 7 pixel border,
	// centred.
	static Point Drag(Running app, int x1, int y1, int x2, int y2) {
		// For example, on a 240x320 screen with a caption box 16 high, height is 320 - 52 - 7 - 16
		// = 245.
		int caption = app.Get<TextBox>("caption").Height, height = Screen.PrimaryScreen.Bounds.Height - 52 - 7 - caption;
		// The preview scales the picture to whichever limit it reaches first. In that example this
		// is min(245 / 160, 233 / 120) = 1.53125, so the picture fills the height.
		double scale = Math.Min((double)height / Working(app).Height, (Screen.PrimaryScreen.Bounds.Width - 7d) / Working(app).Width);
		// Both offsets are floored and then moved half a pixel. The points are then rounded up, so
		// a drag lands inside the pixel it aims at. In the example, left = floor((233 - 183.75) /
		// 2) + 3.5 = 27.5, so picture x 10 becomes client x ceil(27.5 + 15.3) = 43.
		double left = Math.Floor((Screen.PrimaryScreen.Bounds.Width - 7 - Working(app).Width * scale) / 2) + 3.5, top = Math.Floor((height - Working(app).Height * scale) / 2) + 3.5 + caption;
		app.Mouse("edit", "Down", (int)Math.Ceiling(left + x1 * scale), (int)Math.Ceiling(top + y1 * scale));
		app.Mouse("edit", "Move", (int)Math.Ceiling(left + x2 * scale), (int)Math.Ceiling(top + y2 * scale));
		app.Mouse("edit", "Up", (int)Math.Ceiling(left + x2 * scale), (int)Math.Ceiling(top + y2 * scale));
		return new Point((int)Math.Ceiling(left + x1 * scale), (int)Math.Ceiling(top + y1 * scale));
	}

	[Fact]
	public void CropKeepsTheSelectionAndSaveWritesItBesideTheFile() {
		using (Running app = Editing()) {
			Point down = Drag(app, 10, 20, 50, 120);
			// The selection box is drawn on the fore layer, black with a white line beside it.
			Bitmap fore = (Bitmap)typeof(CEnhancedForm).GetField("fore", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Get<CEnhancedForm>("edit"));
			// Five pixels to the right of the drag start lies on the top edge of the box, so the
			// outline is checked there and not at the corner.
			Assert.Equal(Color.Black.ToArgb(), fore.GetPixel(down.X + 5, down.Y).ToArgb());
			Assert.Equal(Color.White.ToArgb(), fore.GetPixel(down.X + 5, down.Y + 1).ToArgb());
			app.Click("crop");
			Bitmap crop = Working(app);
			// The selection is 40 by 100 picture pixels. Scaling and rounding it in both
			// directions can shift each side by one.
			Assert.InRange(crop.Width, 39, 41);
			Assert.InRange(crop.Height, 99, 101);
			// The selection ends at x 50, left of the red/blue boundary at 60, so even its
			// bottom-right corner is red.
			Assert.Equal(Color.Red.ToArgb(), crop.GetPixel(crop.Width - 1, crop.Height - 1).ToArgb());
			app.Click("editsave");
			// The crop is saved beside the original with "_1" added to its name. Assert.Single
			// also checks that the save raised exactly one message box.
			Assert.Equal("Changes Saved: File saved to " + folder + "\\pic_1.png", Assert.Single(app.Messages));
			using (Bitmap saved = new Bitmap(Path.Combine(folder, "pic_1.png"))) {
				Assert.Equal(crop.Size, saved.Size);
				Assert.Equal(ImageFormat.Png, saved.RawFormat);
			}
			app.Click("closeedit");
			Assert.False(app.Get<Form>("edit").Visible);
			// After the edit form closes, the main preview shows the saved crop under its new name
			// and size.
			Assert.StartsWith("pic_1.png | " + crop.Width + "x" + crop.Height + " |", app.Get<Label>("previewinfo").Text);
		}
	}

	[Fact]
	public void SelectionActionsWithoutASelectionSayHowToMakeOne() {
		using (Running app = Editing()) {
			foreach (string action in new[] { "crop", "emboss", "obscureblur", "obscurerainbow", "obscurerandom" }) app.Click(action);
			// The word between the fourth character of each message and " area" names the action,
			// and the three obscure kinds all say "Obscure".
			Assert.Equal(new[] { "Crop", "Emboss", "Obscure", "Obscure", "Obscure" }, app.Messages.Select(m => m.Substring(3, m.IndexOf(" area") - 3)));
			Assert.All(app.Messages, m => Assert.Contains("Drag your stylus across the image to select a rectangle", m));
			// With no selection, none of the actions changes the picture.
			Assert.Equal(new Size(120, 160), Working(app).Size);
		}
	}

	[Fact]
	public void EmbossAndObscureChangeOnlyTheSelection() {
		using (Running app = Editing()) {
			// Across the line where red meets blue, within the picture and out past its right side.
			foreach (string action in new[] { "emboss", "obscureblur", "obscurerainbow", "obscurerandom" }) foreach (int top in new[] { 40, 100 }) {
				// Undo first restores the picture from the file, so each pass starts from the same
				// pixels.
				app.Click("editundo");
				// new Bitmap copies the pixels, so before keeps its values even if the action
				// paints into the working bitmap.
				Bitmap before = new Bitmap(Working(app));
				Drag(app, 40, top, top == 40 ? 80 : 130, top + 40);
				app.Click(action);
				Bitmap after = Working(app);
				Assert.Equal(before.Size, after.Size);
				// Pixels (20, 100) and (100, 20) lie outside both selections, because one is left
				// of x 40 and the other is above y 40.
				Assert.Equal(before.GetPixel(20, 100), after.GetPixel(20, 100));
				Assert.Equal(before.GetPixel(100, 20), after.GetPixel(100, 20));
				// Row top + 20 runs through the middle of the selection, and at least one pixel on
				// it between x 45 and 74 must change.
				Assert.Contains(Enumerable.Range(45, 30), x => before.GetPixel(x, top + 20) != after.GetPixel(x, top + 20));
			}
			// Each action had a selection, so none of them raised a message box.
			Assert.Empty(app.Messages);
		}
	}

	[Fact]
	public void TheImageMenuCaptionsResizesRotatesAndUndoAllGoesBackToTheFile() {
		using (Running app = Editing()) {
			app.Do(() => app.Get<TextBox>("caption").Text = "Caption");
			app.Click("editcaption");
			int strip = app.Get<TextBox>("caption").Height - 5;
			// The strip is the caption box, made as wide as the picture and 6 more, less 5.
			Assert.Equal(new Size(121, 160 + strip), Working(app).Size);
			// The picture keeps its top-left place, so the strip adds height without covering the
			// red corner.
			Assert.Equal(Color.Red.ToArgb(), Working(app).GetPixel(10, 10).ToArgb());
			app.Click("imageresize");
			Assert.True(app.Get<Panel>("resizepanel").Visible);
			// The resize panel opens with the current width, 121.
			Assert.Equal(121, app.Get<NumericUpDown>("num4").Value);
			app.Do(() => app.Get<NumericUpDown>("num4").Value = 60);
			// The height keeps the ratio.
			Assert.Equal(Math.Floor(60 / (121d / (160 + strip))), (double)app.Get<NumericUpDown>("num5").Value);
			app.Click("resizeok");
			Assert.False(app.Get<Panel>("resizepanel").Visible);
			// OK applies the width and the height that the panel computed.
			Assert.Equal(new Size(60, (int)app.Get<NumericUpDown>("num5").Value), Working(app).Size);
			app.Click("rotate");
			// Rotating swaps width and height.
			Assert.Equal(new Size((int)app.Get<NumericUpDown>("num5").Value, 60), Working(app).Size);
			app.Click("darker");
			Assert.Equal(Color.FromArgb(191, 0, 0).ToArgb(), Working(app).GetPixel(Working(app).Width - 5, 5).ToArgb());
			app.Click("brighter");
			// Brighter after darker does not give back 255, so the two steps do not cancel each
			// other.
			Assert.Equal(Color.FromArgb(238, 0, 0).ToArgb(), Working(app).GetPixel(Working(app).Width - 5, 5).ToArgb());
			app.Click("editundo");
			// Undo drops the caption, resize, rotation and both colour changes at once and reloads
			// the 120x160 file.
			Assert.Equal(new Size(120, 160), Working(app).Size);
			app.Click("imageresize");
			app.Click("resizecancel");
			Assert.False(app.Get<Panel>("resizepanel").Visible);
			// Cancel closes the panel without resizing.
			Assert.Equal(new Size(120, 160), Working(app).Size);
			Assert.Empty(app.Messages);
		}
	}
}
