using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Telnorel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program started as its users start it, on a thread of its own, driven through its own
/// controls. Message boxes are answered with their close box and kept in Messages; open-file
/// dialogs are cancelled.
/// </summary>
sealed class Running : IDisposable {
	public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath);
	public static readonly string Cfg = Path.Combine(Dir, "CapSure.cfg");
	public readonly b4p P = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
	public readonly List<string> Messages = new List<string>();
	public readonly Thread Ui;
	Form form;

	public Running(params string[] args) {
		Ui = new Thread(() => typeof(b4p).GetConstructor(new[] { typeof(string[]) }).Invoke(P, new object[] { args }));
		Ui.Start();
		// The start is over once it has enabled the menu bar.
		while (Ui.IsAlive && !(P.htControls != null && P.htControls["__main_shoot"] is MenuItem && ((MenuItem)P.htControls["__main_shoot"]).Enabled)) {
			Thread.Sleep(50);
			if (form == null && P.shownForm != null && P.shownForm.IsHandleCreated) form = P.shownForm;
			if (form != null) CloseMessages();
		}
		if (form == null) form = P.shownForm;
		Do(() => { });
	}

	/// <summary>Starts the program with a .cfg of these lines.</summary>
	public static Running With(string[] cfg, params string[] args) {
		File.WriteAllLines(Cfg, cfg);
		return new Running(args);
	}

	/// <summary>The .cfg lines the program writes by default, with the capture folder given.</summary>
	public static string[] Settings(string folder) {
		return new[] { "CapSure Settings", "true", "false", "", "false", "15", "false", "30", "10", "JPG", folder, "", "0", "shot_%n", "false", "" };
	}

	public T Get<T>(string name) {
		return (T)P.htControls["__main_" + name];
	}

	public void Click(string name) {
		Do(() => {
			object o = P.htControls["__main_" + name];
			if (o is MenuItem) ((MenuItem)o).PerformClick();
			else typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { EventArgs.Empty });
		});
	}

	/// <summary>Raises a mouse event of a form as the pointer would, at (x, y) in client pixels.</summary>
	public void Mouse(string form, string what, int x, int y) {
		Do(() => typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(P.htControls["__main_" + form], new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) }));
	}

	/// <summary>Runs a on the program's thread and waits for it, closing message boxes meanwhile.</summary>
	public void Do(Action a) {
		IAsyncResult r = form.BeginInvoke(a);
		while (!r.IsCompleted) {
			Thread.Sleep(50);
			CloseMessages();
		}
		form.EndInvoke(r);
	}

	void CloseMessages() {
		if (!Ui.IsAlive) return;
		IAsyncResult r;
		try {
			r = form.BeginInvoke((Action)(() => {
				foreach (Form f in new ArrayList(Application.OpenForms)) {
					if (f.GetType().Name == "DialogForm") f.Close();
					if (f.GetType().Name != "MessageBoxForm") continue;
					Messages.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
					f.Close();
				}
			}));
		}
		catch (InvalidOperationException) {
			return;
		}
		for (int i = 0; i < 100 && !r.IsCompleted && Ui.IsAlive; i++) Thread.Sleep(50);
	}

	public void Dispose() {
		if (Ui.IsAlive) {
			try {
				form.BeginInvoke((Action)(() => P.mainForm.Close()));
			}
			catch (InvalidOperationException) {
			}
		}
		Ui.Join(10000);
	}

	/// <summary>A picture of that size, left half red and right half blue, saved in that format.</summary>
	public static string Picture(string path, int width, int height, System.Drawing.Imaging.ImageFormat format) {
		using (Bitmap b = new Bitmap(width, height)) {
			using (Graphics g = Graphics.FromImage(b)) {
				g.Clear(Color.Red);
				g.FillRectangle(Brushes.Blue, width / 2, 0, width - width / 2, height);
			}
			b.Save(path, format);
		}
		return path;
	}

	public static string TempFolder() {
		string d = Path.Combine(Path.GetTempPath(), "capsure-" + Guid.NewGuid().ToString("N").Substring(0, 8));
		Directory.CreateDirectory(d);
		return d;
	}
}
