// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the handheld's soft keyboard: this host has
// none, so it only keeps its Enabled flag.
namespace Microsoft.WindowsCE.Forms {
	public class InputPanel {
		public bool Enabled;
	}
}
