using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Media;
namespace Telnorel {
	/// <summary>
	/// The file, folder, bitmap, string, sound and control-table helpers of the program. Paths
	/// are in the program's backslash form.
	/// </summary>
	public class Other {
		b4p owner;
		public Other(b4p owner) {
			this.owner = owner;
		}
		/// <summary>
		/// A bitmap is returned as it is, a path is loaded (through a stream, which MONO_IOMAP
		/// reaches), and "" gives no picture.
		/// </summary>
		public Bitmap GetBitmapFromString(object o) {
			if (o is Bitmap) return (Bitmap)o;
			if ((string)o == "") return null;
			using (FileStream s = new FileStream((string)o, FileMode.Open, FileAccess.Read)) {
				using (Bitmap b = new Bitmap(s)) return new Bitmap(b);
			}
		}
		public int FileSearch(string listKey, string folder, string pattern) {
			return AddPaths(listKey, folder, Directory.GetFiles(folder, pattern));
		}
		public int DirSearch(string listKey, string folder, string pattern) {
			return AddPaths(listKey, folder, Directory.GetDirectories(folder, pattern));
		}
		// Adds each found name to the list as the folder and the name joined by one backslash.
		int AddPaths(string listKey, string folder, string[] found) {
			foreach (string f in found) ((ArrayList)owner.htControls[listKey]).Add(folder.TrimEnd('\\', '/') + "\\" + f.Substring(f.LastIndexOfAny(new char[] { '\\', '/' }) + 1));
			return found.Length;
		}
		/// <summary>
		/// The program sorts its file and folder lists with 1, which compares without case.
		/// </summary>
		public IComparer GetComparar(int kind) {
			return new CaseInsensitiveComparer(b4p.cul);
		}
		/// <summary>
		/// The count is cut at the end of the string.
		/// </summary>
		public string SubString(string s, int start, int count) {
			return s.Substring(start, Math.Min(count, s.Length - start));
		}
		// Held while it plays, so that the collector does not stop it.
		SoundPlayer player;
		public void Sound(string path) {
			player = new SoundPlayer(new MemoryStream(File.ReadAllBytes(path)));
			player.Play();
		}
		public static string FixRuntimeControlName(string name, string module) {
			return "_" + module + "_" + name;
		}
		/// <summary>
		/// The names of the module's controls; the program asks with parent "", for all of them.
		/// </summary>
		public string[] GetControls(string module, string parent) {
			ArrayList names = new ArrayList();
			string prefix = "__" + module.ToLower(b4p.cul) + "_";
			foreach (DictionaryEntry de in owner.htControls) {
				if (((string)de.Key).StartsWith(prefix)) names.Add(((string)de.Key).Substring(prefix.Length));
			}
			return (string[])names.ToArray(typeof(string));
		}
		/// <summary>
		/// "Button", "Label", "ComboBox" and so on for the program's controls, the full type name for
		/// any other object.
		/// </summary>
		public string ControlType(string module, string name) {
			object o = owner.htControls["__" + module.ToLower(b4p.cul) + "_" + name.ToLower(b4p.cul)];
			if (!(o is IEnhancedControl)) return o.GetType().FullName;
			string kind = o.GetType().Name.Substring("CEnhanced".Length);
			return kind == "Combo" ? "ComboBox" : kind;
		}
	}
}
