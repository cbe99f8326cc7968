/*
 * Checks the help and about text the about form shows, and the shortcut files that the about
 * buttons write into the start menu folder, including the message given when a shortcut cannot be
 * written.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class AboutTests {
	/// <summary>
	/// The same folder System.Hardware gives the program: "Start Menu" under the user's application
	/// data, made if it is missing.
	/// </summary>
	static readonly string StartMenu = new System.Hardware().GetSpecialFolder(new System.Hardware().sfStartMenu);

	[Fact]
	public void HelpShowsTheCommandLineAndAboutTheVersion() {
		using (Running app = Running.With(Running.Settings(Running.TempFolder()))) {
			Form about = app.Get<Form>("about");
			TextBox text = app.Get<TextBox>("textbox8");
			app.Click("showcommandhelp");
			Assert.True(about.Visible);
			Assert.Equal("Command Line Help", about.Text);
			Assert.Contains("Example: capsure.exe shoot silent", text.Text);
			app.Click("closeabout");
			Assert.False(about.Visible);
			app.Click("showabout");
			Assert.Equal("About CapSure", about.Text);
			Assert.StartsWith("CapSure 1.11g\r\n", text.Text);
			Assert.Empty(app.Messages);
		}
	}

	[Fact]
	public void ShortCutsWriteStartMenuLinks() {
		using (Running app = Running.With(Running.Settings(Running.TempFolder()))) {
			app.Click("showabout");
			foreach (string link in new[] { "lnkshoot:Shoot:shoot", "lnkshootsilent:ShootSilent:shoot silent", "lnkquick:Quick:quick", "lnkquicksilent:QuickSilent:quick silent" }) {
				string[] part = link.Split(':');
				app.Click(part[0]);
				string command = "\"" + Running.Dir + "\\CapSure.exe\" " + part[2];
				// Each link file is one line: the command's length, "#", then the command, i.e.
				// the quoted program path and its arguments.
				Assert.Equal(new[] { command.Length + "#" + command }, File.ReadAllLines(Path.Combine(StartMenu, part[1] + ".lnk")));
				Assert.Equal("CapSure: " + part[1] + " created.", app.Messages[app.Messages.Count - 1]);
			}
			// One message per shortcut, four in all.
			Assert.Equal(4, app.Messages.Count);
		}
	}

	[Fact]
	public void AShortcutThatCannotBeWrittenGivesItsMessage() {
		string blocked = Path.Combine(StartMenu, "Quick.lnk");
		File.Delete(blocked);
		// A folder with the link's name makes writing Quick.lnk fail.
		Directory.CreateDirectory(blocked);
		try {
			using (Running app = Running.With(Running.Settings(Running.TempFolder()))) {
				app.Click("lnkquick");
				Assert.Equal("CapSure: There was an error saving the shortcut file.", Assert.Single(app.Messages));
			}
		}
		finally {
			// Removes the folder so that later runs can write Quick.lnk again.
			Directory.Delete(blocked);
		}
	}
}
