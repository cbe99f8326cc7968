// Stand-in for dzHW, the window functions of the handheld's OS. This host's windows are not the
// program's to steer, so it works over the program's own top-level windows: their handles,
// titles and visibility.
using System.Windows.Forms;
namespace dzHW {
	public class dzHW {
		static Form Find(int handle) {
			foreach (Form f in Application.OpenForms) if (f.Handle.ToInt32() == handle) return f;
			return null;
		}
		public int GetActiveWindowHandle() {
			Form f = Form.ActiveForm;
			if (f == null) foreach (Form o in Application.OpenForms) if (o.Visible) f = o;
			return f == null ? 0 : f.Handle.ToInt32();
		}
		public int GetWindowFirst(int handle) {
			return Application.OpenForms.Count == 0 ? 0 : Application.OpenForms[0].Handle.ToInt32();
		}
		public int GetWindowNext(int handle) {
			for (int i = 0; i < Application.OpenForms.Count - 1; i++) if (Application.OpenForms[i].Handle.ToInt32() == handle) return Application.OpenForms[i + 1].Handle.ToInt32();
			return 0;
		}
		public int GetParent(int handle) {
			Form f = Find(handle);
			return f == null || f.Owner == null ? 0 : f.Owner.Handle.ToInt32();
		}
		public bool IsWindow(int handle) {
			return Find(handle) != null;
		}
		public bool IsWindowVisible(int handle) {
			Form f = Find(handle);
			return f != null && f.Visible;
		}
		public string GetWindowText(int handle, int max) {
			Form f = Find(handle);
			string s = f == null ? "" : f.Text;
			return s.Length > max ? s.Substring(0, max) : s;
		}
		// 0 hides the window, any other command shows it.
		public void ShowWindow(int handle, int command) {
			Form f = Find(handle);
			if (f == null) return;
			if (command == 0) f.Hide();
			else f.Show();
			Application.DoEvents();
		}
		public int GetWindowHandle(string className, string title) {
			foreach (Form f in Application.OpenForms) if (f.Text == title) return f.Handle.ToInt32();
			return 0;
		}
		public void BringWindowToFront(string title) {
			Form f = Find(GetWindowHandle("null", title));
			if (f == null) return;
			f.Show();
			f.BringToFront();
			f.Activate();
			Application.DoEvents();
		}
	}
}
