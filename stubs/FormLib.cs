// Stand-in for FormLib, a library of the handheld that no registry serves: it raises Resize when
// its form's size changes and aligns the text of a label or a text box.
using System;
using System.Drawing;
using System.Windows.Forms;
namespace FormLib {
	public class FormLib {
		// The values of HorizontalAlignment, which TextAlignment takes.
		public int alRight = 1;
		public int alCenter = 2;
		public event EventHandler Resize;
		public FormLib(Form form, object caller) {
			form.Resize += delegate { if (Resize != null) Resize(this, EventArgs.Empty); };
		}
		public void TextAlignment(object control, int alignment) {
			HorizontalAlignment a = (HorizontalAlignment)alignment;
			if (control is TextBox) ((TextBox)control).TextAlign = a;
			else if (control is Label) ((Label)control).TextAlign = a == HorizontalAlignment.Center ? ContentAlignment.TopCenter : a == HorizontalAlignment.Right ? ContentAlignment.TopRight : ContentAlignment.TopLeft;
		}
	}
}
