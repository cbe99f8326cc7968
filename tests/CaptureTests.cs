/*
 * Checks capturing both through the main form's buttons, with a settings file the test writes, and
 * through command-line runs that end on their own. Each test checks the files written, the
 * settings saved afterwards and the messages shown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telnorel;
using Telnorel.EnhancedControls;
using Xunit;

public class CaptureTests {
	// Runs the program to its end, as "CapSure.exe <args>" does, and gives the time it took.
	static TimeSpan RunToEnd(params string[] args) {
		Stopwatch watch = Stopwatch.StartNew();
		// The b4p constructor runs the program until it ends, so a thread lets the test cap the
		// wait at 30 seconds.
		Thread ui = new Thread(() => new b4p(args));
		ui.Start();
		Assert.True(ui.Join(30000));
		// A finished run must leave no form visible.
		Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Visible);
		return watch.Elapsed;
	}

	[Fact]
	public void CaptureNowSavesCountsAndPreviews() {
		string folder = Running.TempFolder();
		string[] cfg = Running.Settings(folder);
		// The tenth settings line is the format and the thirteenth the counter: with counter 4 the
		// capture is shot_0004.png and the counter is saved as 5.
		cfg[9] = "PNG";
		cfg[12] = "4";
		using (Running app = Running.With(cfg)) {
			app.Click("shoot");
			using (Bitmap shot = new Bitmap(Path.Combine(folder, "shot_0004.png"))) {
				Assert.Equal(ImageFormat.Png, shot.RawFormat);
				Assert.Equal(Screen.PrimaryScreen.Bounds.Size, shot.Size);
				// The window hid for the capture, and nothing else is on the screen.
				Assert.True(shot.GetPixel(120, 300).GetBrightness() < 0.1);
			}
			string[] saved = File.ReadAllLines(Running.Cfg);
			// The twelfth line keeps the path of the last capture.
			Assert.Equal(folder + "\\shot_0004.png", saved[11]);
			Assert.Equal("5", saved[12]);
			// The preview info expects 240x320, the primary screen size these tests assume.
			Assert.StartsWith("shot_0004.png | 240x320 |", app.Get<Label>("previewinfo").Text);
			Assert.True(app.P.mainForm.Visible);
			Assert.Empty(app.Messages);
		}
	}

	[Fact]
	public void ApplicationModeBringsTheChosenWindowToFront() {
		string folder = Running.TempFolder();
		string[] cfg = Running.Settings(folder);
		cfg[1] = "false";
		cfg[2] = "true";
		// Captures in application mode, the window with the title in the fourth settings line;
		// that window is brought to the front, so the sampled pixel is bright instead of the dark
		// screen seen when the program hides.
		cfg[3] = "CapSure";
		using (Running app = Running.With(cfg)) app.Click("shoot");
		using (Bitmap shot = new Bitmap(Path.Combine(folder, "shot_0000.jpg"))) Assert.True(shot.GetPixel(120, 300).GetBrightness() > 0.9);
	}

	[Fact]
	public void ACaptureFolderThatDoesNotExistGivesTheSaveError() {
		string[] cfg = Running.Settings(Path.Combine(Running.TempFolder(), "missing"));
		using (Running app = Running.With(cfg)) {
			app.Click("shoot");
			Assert.StartsWith("CapSure Error: There was an error saving your image. Please make sure that the destination folder exists: ", Assert.Single(app.Messages));
		}
	}

	[Fact]
	public void QuickSilentTakesOneCaptureIntoTheExeFolderAndEnds() {
		// With no settings file, the defaults apply: the capture goes into the program's folder
		// and the counter, starting at 0, is saved as 1.
		File.Delete(Running.Cfg);
		string[] before = Directory.GetFiles(Running.Dir, "*.jpg");
		RunToEnd("quick", "silent");
		string shot = Assert.Single(Directory.GetFiles(Running.Dir, "*.jpg").Except(before));
		File.Delete(shot);
		Assert.Equal("1", File.ReadAllLines(Running.Cfg)[12]);
	}

	[Fact]
	public void ShootSilentRepeatsWithTheSavedSettings() {
		string folder = Running.TempFolder();
		string[] cfg = Running.Settings(folder);
		// Turns on timed, repeated capture, two shots saved as GIF, with the waits the check below
		// counts.
		cfg[4] = "true";
		cfg[5] = "1";
		cfg[6] = "true";
		cfg[7] = "1";
		cfg[8] = "2";
		cfg[9] = "GIF";
		File.WriteAllLines(Running.Cfg, cfg);
		// A wait of 1 s before each of the two shots and 1 s between them.
		Assert.True(RunToEnd("shoot", "silent") >= TimeSpan.FromSeconds(3));
		// The names count up from 0, and the counter is left at 2.
		Assert.Equal(new[] { "shot_0000.gif", "shot_0001.gif" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
		Assert.Equal("2", File.ReadAllLines(Running.Cfg)[12]);
	}

	[Fact]
	public void LinesTheSettingsFileLacksKeepTheirDefaults() {
		string folder = Running.TempFolder();
		// Only the first ten lines are written; the file name pattern and the folder must keep
		// their defaults.
		string[] cfg = Running.Settings(folder).Take(10).ToArray();
		cfg[9] = "PNG";
		using (Running app = Running.With(cfg)) {
			app.Click("shootsettings");
			Assert.Equal("PNG", app.Get<ComboBox>("settingsformat").Text);
			Assert.Equal("%y %m %d_%h %M %s_%n_%v", app.Get<TextBox>("settingsfilename").Text);
			Assert.Equal(Running.Dir, app.Get<TextBox>("settingsfolder").Text);
		}
	}

	[Fact]
	public void ASettingsFileThatCannotBeReadGivesItsMessage() {
		string folder = Running.TempFolder();
		string[] cfg = Running.Settings(folder);
		File.WriteAllText(Path.Combine(folder, "last.jpg"), "not a picture");
		// The last-capture line points at a file that is not a picture, so reading the settings
		// fails and the program gives its message.
		cfg[11] = folder + "\\last.jpg";
		using (Running app = Running.With(cfg)) {
			Assert.Equal("CapSure: There was an error reading settings from the configuration file. Reset your settings and save them.", app.Messages[0]);
		}
	}
}
