/*
 * Tests the settings form, the folder tree and the picture browser of the program, mostly by
 * reading back the .cfg lines that a save writes. Each test starts the program from a .cfg made by
 * Running.Settings and changes controls on the program's own thread through app.Do. PickByMouse
 * walks the folder tree one level at a time, as a click would, so the tree loads each folder
 * before the next one is looked up. Message boxes are collected by Running, and most tests end by
 * checking that none appeared.
 */
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

public class SettingsTests {
	[Fact]
	public void SaveWritesEveryFieldAndCancelKeepsTheOldValues() {
		string folder = Running.TempFolder();
		using (Running app = Running.With(Running.Settings(folder))) {
			app.Click("shootsettings");
			Assert.True(app.Get<Form>("form3").Visible);
			app.Do(() => {
				app.Get<RadioButton>("typetimed").Checked = true;
				app.Get<NumericUpDown>("settingstime").Text = "7";
				app.Get<CheckBox>("settingsrepeat").Checked = true;
				app.Get<NumericUpDown>("settingsrepeattime").Text = "3";
				app.Get<NumericUpDown>("settingsrepeattotal").Text = "4";
				app.Get<ComboBox>("settingsformat").SelectedIndex = 3;
				app.Get<TextBox>("settingsfilename").Text = "cap_%n";
				app.Get<CheckBox>("settingssound").Checked = true;
				// Each control set here maps to a .cfg line that the save must write.
				app.Get<TextBox>("settingssoundname").Text = folder + "\\click.wav";
			});
			// Its open-file dialog is cancelled.
			app.Click("settingssoundbrowse");
			// The cancelled open-file dialog leaves the typed sound path as it was.
			Assert.Equal(folder + "\\click.wav", app.Get<TextBox>("settingssoundname").Text);
			app.Click("settingsok");
			Assert.False(app.Get<Form>("form3").Visible);
			string[] saved = { "CapSure Settings", "false", "false", "", "true", "7", "true", "3", "4", "PNG", folder, "", "0", "cap_%n", "true", folder + "\\click.wav" };
			Assert.Equal(saved, File.ReadAllLines(Running.Cfg));
			app.Click("shootsettings");
			// Reopening the form shows the saved values.
			Assert.Equal("PNG", app.Get<ComboBox>("settingsformat").Text);
			app.Do(() => app.Get<TextBox>("settingsfilename").Text = "other");
			app.Click("settingscancel");
			// Cancel writes nothing, so the file keeps its earlier lines.
			Assert.Equal(saved, File.ReadAllLines(Running.Cfg));
			app.Click("shootsettings");
			// After a cancel, the form shows the saved name again and not the discarded "other".
			Assert.Equal("cap_%n", app.Get<TextBox>("settingsfilename").Text);
			Assert.Empty(app.Messages);
			// A save that fails warns, and the next one writes the file.
			System.Diagnostics.Process.Start("ln", "-sf /dev/full " + Running.Cfg).WaitForExit();
			app.Click("settingsok");
			// A failed write warns once with this message box.
			Assert.Equal("CapSure: There was an error saving settings to the configuration file.", Assert.Single(app.Messages));
			// Deleting the link lets the next save create an ordinary file.
			File.Delete(Running.Cfg);
			app.Click("shootsettings");
			app.Click("settingsok");
			Assert.Equal(saved, File.ReadAllLines(Running.Cfg));
			// The later save succeeds without raising a second message.
			Assert.Single(app.Messages);
		}
	}

	[Fact]
	public void ApplicationListsTheOpenWindowsAndKeepsTheChoice() {
		using (Running app = Running.With(Running.Settings(Running.TempFolder()))) {
			app.Click("shootsettings");
			app.Click("typeapp");
			ListBox apps = app.Get<ListBox>("applist");
			// The list holds the titles of the open windows, here the main form and the settings
			// form. Sorting keeps the check independent of their order.
			Assert.Equal(new[] { "CapSure", "CapSure Settings" }, apps.Items.Cast<string>().OrderBy(s => s));
			app.Do(() => apps.SelectedIndex = apps.Items.IndexOf("CapSure"));
			app.Click("settingsok");
			string[] saved = File.ReadAllLines(Running.Cfg);
			Assert.Equal(new[] { "false", "true", "CapSure" }, saved.Skip(1).Take(3));
			app.Click("shootsettings");
			// Reopening the settings selects the saved window again.
			Assert.Equal("CapSure", app.Get<ListBox>("applist").SelectedItem);
		}
	}

	[Fact]
	public void EachHelpButtonShowsItsHelpAndItsCloseHidesIt() {
		using (Running app = Running.With(Running.Settings(Running.TempFolder()))) {
			app.Click("shootsettings");
			Panel help = app.Get<Panel>("helppanel");
			// Each entry is "key:title". The lowercased key completes the button name, and the
			// title must appear in the help heading.
			foreach (string topic in new[] { "FileName:File Name", "App:Application Capture", "Timed:Timed Capture", "Repeat:Repeat Capture" }) {
				app.Click("showhelp" + topic.Split(':')[0].ToLower());
				Assert.True(help.Visible);
				Assert.Equal("Help: " + topic.Split(':')[1], app.Get<Label>("label10").Text);
				Assert.NotEqual("", app.Get<TextBox>("helplabel").Text);
				app.Click("helpclose");
				Assert.False(help.Visible);
			}
		}
	}

	// Chooses each folder of the path in the folder tree as a click of the mouse does.
	static void PickByMouse(Running app, string path) {
		app.Do(() => {
			// The program's TreeView wraps a Windows Forms tree in a private field named "tree",
			// which holds the nodes and raises selection events.
			System.Windows.Forms.TreeView tree = (System.Windows.Forms.TreeView)typeof(TreeView.TreeView).GetField("tree", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Get<TreeView.TreeView>("st_tv"));
			TreeNode node = tree.Nodes[0];
			// The root node stands for "/", so the empty part before the leading slash is skipped
			// and each later part names a child node. This requires a path that begins with "/".
			foreach (string name in path.Split('/').Skip(1)) {
				node = node.Nodes.Cast<TreeNode>().First(n => n.Text == name);
				tree.SelectedNode = node;
				// The tree only reacts when AfterSelect is raised with ByMouse, and selecting
				// level by level lets each folder load its children first.
				typeof(System.Windows.Forms.TreeView).GetMethod("OnAfterSelect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
			}
		});
	}

	[Fact]
	public void TheFolderTreeGivesTheChosenFolderToSettings() {
		string folder = Running.TempFolder();
		Directory.CreateDirectory(Path.Combine(folder, "pics"));
		using (Running app = Running.With(Running.Settings(folder))) {
			app.Click("shootsettings");
			app.Click("settingsbrowse");
			Form tree = app.Get<Form>("treeholder");
			Assert.True(tree.Visible);
			Assert.Equal("\\", app.Get<TreeView.TreeView>("st_tv").GetNode(0).Text);
			// The root lists one node for each folder under "/".
			Assert.Equal(Directory.GetDirectories("/").Length, app.Get<TreeView.TreeView>("st_tv").GetNode(0).Nodes.Count);
			PickByMouse(app, folder + "/pics");
			// A folder already loaded is not loaded again.
			PickByMouse(app, folder);
			Assert.True(app.Get<TreeView.TreeView>("st_tv").SelectedNode.IsExpanded);
			// Picking the already loaded folder again expands it and leaves its single child
			// "pics" undoubled.
			Assert.Single(app.Get<TreeView.TreeView>("st_tv").SelectedNode.Nodes);
			PickByMouse(app, folder + "/pics");
			app.Click("treeviewok");
			Assert.False(tree.Visible);
			// The chosen path is written into the settings with backslashes.
			Assert.Equal((folder + "/pics").Replace('/', '\\'), app.Get<TextBox>("settingsfolder").Text);
			app.Click("settingsbrowse");
			app.Click("treeviewcancel");
			Assert.False(tree.Visible);
			Assert.Empty(app.Messages);
		}
	}

	[Fact]
	public void TheBrowserShowsThePicturesAndOkPreviewsTheChosenOne() {
		string folder = Running.TempFolder();
		Running.Picture(Path.Combine(folder, "a.png"), 120, 160, ImageFormat.Png);
		string b = Running.Picture(Path.Combine(folder, "b.jpg"), 60, 40, ImageFormat.Jpeg);
		File.WriteAllText(Path.Combine(folder, "c.txt"), "");
		using (Running app = Running.With(Running.Settings(folder))) {
			app.Click("viewer");
			ListBox list = app.Get<ListBox>("viewlistbox");
			Label label = app.Get<Label>("viewlabel");
			// The text file is left out, and the two pictures are listed in name order.
			Assert.Equal(new[] { "a.png", "b.jpg" }, list.Items.Cast<string>());
			Assert.Equal(0, list.SelectedIndex);
			Assert.StartsWith("120 x 160", label.Text);
			app.Do(() => list.SelectedIndex = 1);
			// The label reads the size, a percentage, the size in KB and a blank line, and ends
			// with the date checked below.
			Assert.Matches(@"^60 x 40    \d+%\r\n\d KB\r\n\r\n", label.Text);
			Assert.EndsWith(File.GetLastWriteTime(b).ToString("g", CultureInfo.InvariantCulture), label.Text);
			Assert.Equal(60, app.Get<PictureBox>("viewimage").Image.Width);
			app.Click("viewok");
			Assert.False(app.Get<Form>("form2").Visible);
			// OK hides the browser and puts the chosen picture in the main preview.
			Assert.StartsWith("b.jpg | 60x40 |", app.Get<Label>("previewinfo").Text);
			app.Click("viewer");
			app.Click("viewclose");
			// Close hides the browser and keeps the earlier preview.
			Assert.StartsWith("b.jpg | 60x40 |", app.Get<Label>("previewinfo").Text);
			Assert.Empty(app.Messages);
		}
	}

	[Fact]
	public void TheBrowserListsTheFolderInItsBoxAndAFolderWithNoPicturesListsNothing() {
		string folder = Running.TempFolder();
		Directory.CreateDirectory(Path.Combine(folder, "empty"));
		Running.Picture(Path.Combine(folder, "a.png"), 12, 16, ImageFormat.Png);
		// The capture folder of the settings is gone.
		using (Running app = Running.With(Running.Settings(folder + "\\gone"))) {
			app.Click("viewer");
			Assert.Empty(app.Get<ListBox>("viewlistbox").Items);
			// "..." goes to another folder through the folder tree.
			app.Click("viewbrowse");
			PickByMouse(app, folder + "/empty");
			app.Click("treeviewok");
			Assert.Equal((folder + "/empty").Replace('/', '\\'), app.Get<TextBox>("viewfolder").Text);
			Assert.Empty(app.Get<ListBox>("viewlistbox").Items);
			// A folder without pictures also clears the label.
			Assert.Equal("", app.Get<Label>("viewlabel").Text);
			app.Do(() => app.Get<TextBox>("viewfolder").Text = folder);
			// Opening the browser again lists the folder now typed in its box.
			app.Click("viewer");
			Assert.Equal(new[] { "a.png" }, app.Get<ListBox>("viewlistbox").Items.Cast<string>());
			Assert.Empty(app.Messages);
		}
	}
}
