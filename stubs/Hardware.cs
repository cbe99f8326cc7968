// Stand-in for System.Hardware, the handheld's hardware library: only the start menu folder is
// asked of it. This host has no start menu, so it is the folder "Start Menu" in the user's
// application data, made when it is missing.
using System.IO;
namespace System {
	public class Hardware : IDisposable {
		// CSIDL_STARTMENU, the number the handheld gives the start menu.
		public int sfStartMenu = 11;
		public string GetSpecialFolder(int folder) {
			return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Start Menu")).FullName;
		}
		public void Dispose() {
		}
	}
}
