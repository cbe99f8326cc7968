// Stand-in for FilesEx, a file library of the handheld that no registry serves: the name, the
// size in bytes and the date of a file.
using System.Globalization;
using System.IO;
namespace FilesEx {
	public class FilesEx {
		public string[] FileStringInfo(string path) {
			FileInfo f = new FileInfo(path);
			return new string[] { path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1), f.Length.ToString(CultureInfo.InvariantCulture), f.LastWriteTime.ToString("g", CultureInfo.InvariantCulture) };
		}
	}
}
