/*
 * Wraps the WinForms form, menu and control classes so that each one's user events reach the
 * program's subs through b4p's CEnhancedObject.RaiseEvent, keyed by the control's name field.
 * RaiseEvent reads that field at the time of the event, so it must be set before the control is
 * used. AddEvents joins each control's default events, and AddRunTimeEvent only records through
 * SetRunTimeSub which sub a later event runs. The form also keeps two screen-sized off-screen
 * bitmaps: drawing calls write into them, and OnPaint copies them to the window. The first form
 * shown becomes b.mainForm; other forms hide when closed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace Telnorel.EnhancedControls {
	/// <summary>
	/// A screen of the program. It fills the screen, as on the handheld, and paints two layers:
	/// the back one (graphics, MyBitmap) and, when ForeLayer is on, the fore one (foreGraphics),
	/// where transColor is transparent. The first form shown is the main one, which
	/// Application.Run gets; closing it ends the program.
	/// </summary>
	public class CEnhancedForm : Form, IEnhancedControl {
		/// <summary>
		/// The form reads and sets b's mainForm, shownForm and quitFlag, takes its transColor, and
		/// sends its events through b's CEnhancedObject.
		/// </summary>
		b4p b;
		public string name;
		/// <summary>
		/// Drawing through graphics or foreGraphics changes only these bitmaps; nothing reaches the
		/// window until OnPaint copies them.
		/// </summary>
		Bitmap back, fore;
		public Graphics graphics, foreGraphics;
		bool foreLayer;
		/// <summary>
		/// Gets its colour key in the constructor, so pixels of b.transColor in the fore layer are
		/// skipped when painted.
		/// </summary>
		ImageAttributes transparent = new ImageAttributes();
		public CEnhancedForm(b4p b) {
			this.b = b;
			// The bitmaps are sized once, from the primary screen's bounds at construction.
			Rectangle r = Screen.PrimaryScreen.Bounds;
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			Bounds = r;
			back = new Bitmap(r.Width, r.Height);
			fore = new Bitmap(r.Width, r.Height);
			graphics = Graphics.FromImage(back);
			foreGraphics = Graphics.FromImage(fore);
			// The fore layer starts entirely in transColor, so turning ForeLayer on before
			// anything is drawn on it shows nothing of it.
			foreGraphics.Clear(b.transColor);
			// With the same low and high colour, only that exact colour becomes transparent.
			transparent.SetColorKey(b.transColor, b.transColor);
			DoubleBuffered = true;
			// A user close of a form other than the main one is cancelled and goes through
			// close(), which hides the form and raises its close event, so the form can be shown
			// again. Once quitFlag is set, or for the main form, the close goes ahead.
			FormClosing += delegate(object s, FormClosingEventArgs e) {
				if (this != b.mainForm && !b.quitFlag) {
					e.Cancel = true;
					close();
				}
			};
			// Only the main form acts here: its close event runs, and then the program ends.
			FormClosed += delegate {
				if (this != b.mainForm) return;
				b.CEnhancedObject.RaiseEvent(name, "close");
				b.CloseProgram();
			};
		}
		public void AddEvents() {
			// The coordinates go as strings in b4p.cul, the two arguments a del2 sub gets;
			// RaiseEvent drops them for a sub that takes fewer.
			MouseDown += delegate(object s, MouseEventArgs e) { b.CEnhancedObject.RaiseEvent(name, "mousedown", e.X.ToString(b4p.cul), e.Y.ToString(b4p.cul)); };
			MouseMove += delegate(object s, MouseEventArgs e) { b.CEnhancedObject.RaiseEvent(name, "mousemove", e.X.ToString(b4p.cul), e.Y.ToString(b4p.cul)); };
			MouseUp += delegate(object s, MouseEventArgs e) { b.CEnhancedObject.RaiseEvent(name, "mouseup", e.X.ToString(b4p.cul), e.Y.ToString(b4p.cul)); };
		}
		/// <summary>
		/// Nothing is joined here: AddEvents already did that, and RaiseEvent looks up the recorded
		/// sub on each event.
		/// </summary>
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
		/// <summary>
		/// Does nothing once quitFlag is set. Only the first form shown sets mainForm and
		/// shownForm; later calls change neither.
		/// </summary>
		public void show() {
			if (b.quitFlag) return;
			if (b.mainForm == null) b.mainForm = b.shownForm = this;
			Show();
			BringToFront();
			Activate();
			b.CEnhancedObject.RaiseEvent(name, "show");
		}
		/// <summary>
		/// Either way close is raised once: the main form's real Close reaches FormClosed, which
		/// raises it, while any other form hides and raises it here.
		/// </summary>
		public void close() {
			if (this == b.mainForm) {
				Close();
				return;
			}
			Hide();
			b.CEnhancedObject.RaiseEvent(name, "close");
		}
		/// <summary>
		/// The back layer's picture; setting it clears the layer and draws the picture, if any, at
		/// the top left.
		/// </summary>
		public Bitmap MyBitmap {
			set {
				// The layer is cleared to BackColor first, and the picture is drawn at its own
				// size, not scaled to the form.
				graphics.Clear(BackColor);
				if (value != null) graphics.DrawImage(value, 0, 0, value.Width, value.Height);
				Invalidate();
			}
		}
		public bool ForeLayer {
			set {
				foreLayer = value;
				// Repaints so that the next OnPaint adds or drops the fore layer.
				Invalidate();
			}
		}
		/// <summary>
		/// A line from (x1, y1) to (x2, y2), or the rectangle they span when box is set, filled
		/// when fill is set.
		/// </summary>
		public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill) {
			// Orders the corners so that width and height are never negative: (50, 40) to (10, 20)
			// gives X 10, Y 20, width 40, height 20.
			Rectangle r = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
			using (Pen p = new Pen(color)) using (SolidBrush brush = new SolidBrush(color)) {
				// A GDI+ outline covers width + 1 pixels but a fill only width, so the 1 makes a
				// filled box cover the outline's pixels, both corners included: x from 10 to 50
				// fills 41 columns.
				if (box && fill) g.FillRectangle(brush, r.X, r.Y, r.Width + 1, r.Height + 1);
				else if (box) g.DrawRectangle(p, r);
				else g.DrawLine(p, x1, y1, x2, y2);
			}
			// Repaints the window so that a drawing into either layer shows.
			Invalidate();
		}
		public void drawImage(Graphics g, Bitmap bitmap, int x1, int y1, int x2, int y2) {
			// The bitmap is stretched to the rectangle between the two corners.
			g.DrawImage(bitmap, Rectangle.FromLTRB(x1, y1, x2, y2));
			Invalidate();
		}
		/// <summary>
		/// Left empty because OnPaint covers the whole window with the back bitmap, so erasing the
		/// background first is not needed.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) {
		}
		protected override void OnPaint(PaintEventArgs e) {
			e.Graphics.DrawImageUnscaled(back, 0, 0);
			if (foreLayer) e.Graphics.DrawImage(fore, new Rectangle(0, 0, fore.Width, fore.Height), 0, 0, fore.Width, fore.Height, GraphicsUnit.Pixel, transparent);
			// Raises Paint for other handlers after the two layers are drawn.
			base.OnPaint(e);
		}
	}
	/// <summary>
	/// A menu item; AddToObject puts it in a form's menu bar or under another menu.
	/// </summary>
	public class CEnhancedMenu : MenuItem, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedMenu(b4p b) {
			this.b = b;
		}
		/// <summary>
		/// parent is a key of htControls. A form gets a MainMenu the first time a menu is added to
		/// it; any other parent is cast to Menu, which throws when it is not one.
		/// </summary>
		public void AddToObject(string parent) {
			object o = b.htControls[parent];
			if (o is Form) {
				if (((Form)o).Menu == null) ((Form)o).Menu = new MainMenu();
				((Form)o).Menu.MenuItems.Add(this);
			}
			else ((Menu)o).MenuItems.Add(this);
		}
		public void AddEvents() {
			Click += delegate { b.CEnhancedObject.RaiseEvent(name, "click"); };
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
	public class CEnhancedLabel : Label, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedLabel(b4p b) {
			this.b = b;
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
	public class CEnhancedButton : Button, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedButton(b4p b) {
			this.b = b;
		}
		// Mono's theme leaves out the text of a button lower than its font and margins, such as
		// the 20 x 20 "?" and "..." buttons, so it is drawn here.
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// The threshold is the font height plus 8: with a font 13 pixels high, a 20 pixel
			// button gets its text drawn over the base painting, and a 21 pixel one does not.
			if (Height < Font.Height + 8) TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
		public void AddEvents() {
			Click += delegate { b.CEnhancedObject.RaiseEvent(name, "click"); };
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
	public class CEnhancedTextBox : TextBox, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedTextBox(b4p b) {
			this.b = b;
		}
		public bool multiline {
			set {
				Multiline = value;
				// The vertical scroll bar comes and goes with Multiline.
				ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
			}
		}
		public void AddEvents() {
			Click += delegate { b.CEnhancedObject.RaiseEvent(name, "click"); };
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
	public class CEnhancedNumUpDown : NumericUpDown, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedNumUpDown(b4p b) {
			this.b = b;
		}
		public void AddEvents() {
			ValueChanged += delegate { b.CEnhancedObject.RaiseEvent(name, "valuechanged"); };
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
	public class CEnhancedRadioBtn : RadioButton, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedRadioBtn(b4p b) {
			this.b = b;
		}
		public void AddEvents() {
			Click += delegate { b.CEnhancedObject.RaiseEvent(name, "click"); };
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
	public class CEnhancedCheckBox : CheckBox, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedCheckBox(b4p b) {
			this.b = b;
		}
		public void AddEvents() {
			Click += delegate { b.CEnhancedObject.RaiseEvent(name, "click"); };
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
	public class CEnhancedPanel : Panel, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedPanel(b4p b) {
			this.b = b;
		}
		public void AddEvents() {
			Click += delegate { b.CEnhancedObject.RaiseEvent(name, "click"); };
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
	/// <summary>
	/// A list; choosing an item raises selectionchanged with its index and its text.
	/// </summary>
	public class CEnhancedListBox : ListBox, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedListBox(b4p b) {
			this.b = b;
		}
		public void AddEvents() {
			// A cleared selection gives index -1 and raises nothing. The index and the item text
			// fill a del2 sub's two arguments.
			SelectedIndexChanged += delegate {
				if (SelectedIndex >= 0) b.CEnhancedObject.RaiseEvent(name, "selectionchanged", SelectedIndex.ToString(b4p.cul), SelectedItem.ToString());
			};
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
	public class CEnhancedCombo : ComboBox, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedCombo(b4p b) {
			this.b = b;
			// DropDownList lets the user only pick listed items, not type text.
			DropDownStyle = ComboBoxStyle.DropDownList;
		}
		public void AddEvents() {
			SelectedIndexChanged += delegate {
				if (SelectedIndex >= 0) b.CEnhancedObject.RaiseEvent(name, "selectionchanged", SelectedIndex.ToString(b4p.cul), SelectedItem.ToString());
			};
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
	public class CEnhancedImage : PictureBox, IEnhancedControl {
		b4p b;
		public string name;
		public CEnhancedImage(b4p b) {
			this.b = b;
		}
		public Bitmap MyBitmap {
			// Image is set to the bitmap passed in, with no copy made.
			set { Image = value; }
		}
		// "cStretchImage", in any case, stretches the picture to the control.
		public string MyImageMode {
			// Any other value gives Normal, which shows the picture unscaled at the top left.
			set { SizeMode = value.ToLower(b4p.cul) == "cstretchimage" ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal; }
		}
		public void AddEvents() {
			Click += delegate { b.CEnhancedObject.RaiseEvent(name, "click"); };
		}
		public void AddRunTimeEvent(string eventName, string subName) {
			b.CEnhancedObject.SetRunTimeSub(name, eventName, subName);
		}
	}
}
