/*
 * Starts the program as a user would and checks the main window: its title and menus, the preview
 * of the last capture, the layout after a resize, and shutting down. When the last-capture line of
 * the .cfg names a picture, that picture is previewed on startup. Two tests delete the .cfg, so
 * the program starts without one. Running waits until the Shoot menu item is enabled, so each test
 * sees a main form that has finished starting.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

public class StartTests {
	[Fact]
	public void StartShowsTheMainWindowWithTheLastCapture() {
		string folder = Running.TempFolder();
		string last = Running.Picture(Path.Combine(folder, "last.png"), 120, 160, ImageFormat.Png);
		string[] cfg = Running.Settings(folder);
		cfg[11] = folder + "\\last.png";
		using (Running app = Running.With(cfg)) {
			CEnhancedForm form1 = app.Get<CEnhancedForm>("form1");
			// The form named form1 is the one that the program runs as its main form.
			Assert.Same(form1, app.P.mainForm);
			Assert.Equal("CapSure", form1.Text);
			Assert.Equal(new[] { "CapSure Now", "Options" }, form1.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
			Assert.Equal(new[] { "Settings", "Browser", "Edit", "-", "Help", "About", "-", "Close" }, form1.Menu.MenuItems[1].MenuItems.Cast<MenuItem>().Select(m => m.Text));
			// 320 - 52 - 8 - 16 = 244 high at most: 160 * 1.525 = 244, and the width 183 fits.
			Assert.Equal("last.png | 120x160 | 153%", app.Get<Label>("previewinfo").Text);
			Bitmap back = (Bitmap)typeof(CEnhancedForm).GetField("back", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form1);
			// The picture is drawn on the form's back layer, with red at client x 60 and blue at x
			// 180.
			Assert.Equal(Color.Red.ToArgb(), back.GetPixel(60, 120).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), back.GetPixel(180, 120).ToArgb());
			Assert.Empty(app.Messages);
		}
	}

	[Fact]
	public void ResizingTheMainFormLaysItOutAgain() {
		// Deleting the .cfg makes the program start without a settings file.
		File.Delete(Running.Cfg);
		using (Running app = new Running()) {
			Label info = app.Get<Label>("previewinfo");
			app.Do(() => {
				info.Top = 0;
				app.P.mainForm.Width -= 10;
			});
			// Changing the width lays the form out again, which moves the info label back to 52
			// pixels above the bottom of the screen.
			Assert.Equal(Screen.PrimaryScreen.Bounds.Height - 52 - info.Height, info.Top);
		}
	}

	[Fact]
	public void CloseEndsTheProgram() {
		File.Delete(Running.Cfg);
		using (Running app = new Running()) {
			app.Click("close");
			// The Close menu item stops the program's thread within five seconds.
			Assert.True(app.Ui.Join(5000));
		}
		using (Running app = new Running()) {
			app.Do(() => app.P.mainForm.Close());
			Assert.True(app.Ui.Join(5000));
			// Closing the main form directly also ends the thread, and no form is left visible.
			Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible);
		}
	}
}
