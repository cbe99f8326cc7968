/*
 * Implements an image capture, viewing and editing program as one partial class whose constructor
 * does all the work: it builds helper objects, works out the program directory, runs initialize,
 * _globals and __main_app_start in that order, and then runs the message loop on whichever form is
 * in shownForm. htControls maps names to controls and timers and is shared by AddRuntimeEvent,
 * ShowError and CloseProgram. Most program variables are strings that hold numbers written with
 * the invariant culture, and they are read back with an empty string taken as 0. Each event
 * handler wraps its body in try/catch, sends any exception to ShowError, and returns "" whether
 * the user continues or quits.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Telnorel.EnhancedControls;
using Timer = System.Windows.Forms.Timer;
namespace Telnorel {
	public partial class b4p {
		/// <summary>
		/// Left open by CloseProgram, which only disposes it, but closed by ShowError when the user
		/// declines to continue.
		/// </summary>
		public CEnhancedForm mainForm;
		/// <summary>
		/// The form passed to Application.Run by the constructor; if it is still null after
		/// __main_app_start, no message loop runs and the program ends. CloseProgram sets it back
		/// to null.
		/// </summary>
		public CEnhancedForm shownForm;
		public CEnhancedObject CEnhancedObject;
		public CaseInsensitiveComparer caseNotCompare;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		/// <summary>
		/// Once set, ShowError returns true at once without showing a dialog, so errors raised
		/// during shutdown stay silent.
		/// </summary>
		public bool quitFlag;
		Other Other;
		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		private string [] localVars;
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// Name-to-object table for controls, forms and timers; ShowError scans it for running
		/// timers and CloseProgram closes and disposes its entries.
		/// </summary>
		public Hashtable htControls = new Hashtable();
		public ASCIIEncoding ae = new ASCIIEncoding();
		public string sender = "";
		/// <summary>
		/// Every value is cast to IStream and closed by CloseProgram, so only IStream objects may
		/// be stored here.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		public string dateFormat;
		public string timeFormat;
		public string b4pdir;
		/// <summary>
		/// Kept as the text "true" or "false" rather than a bool; only the constructor sets it.
		/// </summary>
		string cPPC;
		/// <summary>
		/// The thread that ran the constructor, which is also the thread that runs the message
		/// loop.
		/// </summary>
		public Thread tdRunning;
		public Exception lastError;
		private string[] var__main_args;
		private System.Random rnd = new Random();
		private InputPanel inputPanel = new InputPanel();
		private CEnhancedForm __main_treeholder;
		private CEnhancedMenu __main_treeviewok;
		private CEnhancedMenu __main_treeviewcancel;
		private CEnhancedForm __main_form2;
		private CEnhancedLabel __main_viewlabel;
		private CEnhancedListBox __main_viewlistbox;
		private CEnhancedImage __main_viewimage;
		private  System.Collections.ArrayList __main_viewimagelist;
		private CEnhancedButton __main_viewbrowse;
		private CEnhancedTextBox __main_viewfolder;
		private CEnhancedMenu __main_viewok;
		private CEnhancedMenu __main_viewclose;
		private CEnhancedForm __main_edit;
		private CEnhancedPanel __main_resizepanel;
		private CEnhancedButton __main_resizecancel;
		private CEnhancedButton __main_resizeok;
		private CEnhancedLabel __main_label23;
		private CEnhancedLabel __main_label22;
		private CEnhancedNumUpDown __main_num5;
		private CEnhancedNumUpDown __main_num4;
		private CEnhancedLabel __main_label21;
		private CEnhancedLabel __main_label20;
		private CEnhancedLabel __main_label19;
		private CEnhancedLabel __main_label17;
		private CEnhancedTextBox __main_textbox11;
		private CEnhancedTextBox __main_caption;
		private  System.Collections.ArrayList __main_imagelist3;
		private CEnhancedMenu __main_editfile;
		private CEnhancedMenu __main_selection;
		private CEnhancedMenu __main_obscureblur;
		private CEnhancedMenu __main_obscurerainbow;
		private CEnhancedMenu __main_obscurerandom;
		private CEnhancedMenu __main_menu32;
		private CEnhancedMenu __main_emboss;
		private CEnhancedMenu __main_crop;
		private CEnhancedMenu __main_image;
		private CEnhancedMenu __main_editcaption;
		private CEnhancedMenu __main_imageresize;
		private CEnhancedMenu __main_rotate;
		private CEnhancedMenu __main_brighter;
		private CEnhancedMenu __main_darker;
		private CEnhancedMenu __main_editundo;
		private CEnhancedMenu __main_editsave;
		private CEnhancedMenu __main_closeedit;
		private CEnhancedForm __main_form1;
		private CEnhancedLabel __main_previewinfo;
		private  System.Collections.ArrayList __main_imagelist1;
		private CEnhancedMenu __main_shoot;
		private CEnhancedMenu __main_settings;
		private CEnhancedMenu __main_shootsettings;
		private CEnhancedMenu __main_viewer;
		private CEnhancedMenu __main_showedit;
		private CEnhancedMenu __main_menuline2;
		private CEnhancedMenu __main_showcommandhelp;
		private CEnhancedMenu __main_showabout;
		private CEnhancedMenu __main_menuline1;
		private CEnhancedMenu __main_close;
		private CEnhancedForm __main_about;
		private CEnhancedTextBox __main_textbox8;
		private CEnhancedLabel __main_label15;
		private CEnhancedLabel __main_label14;
		private CEnhancedMenu __main_closeabout;
		private CEnhancedMenu __main_shortcuts;
		private CEnhancedMenu __main_lnkshoot;
		private CEnhancedMenu __main_lnkshootsilent;
		private CEnhancedMenu __main_lnkquick;
		private CEnhancedMenu __main_lnkquicksilent;
		private CEnhancedForm __main_form3;
		private OpenFileDialog __main_opendialog1;
		private CEnhancedButton __main_settingssoundbrowse;
		private CEnhancedTextBox __main_settingssoundname;
		private CEnhancedCheckBox __main_settingssound;
		private CEnhancedPanel __main_helppanel;
		private CEnhancedTextBox __main_settingsfilename;
		private CEnhancedNumUpDown __main_settingsrepeattotal;
		private CEnhancedNumUpDown __main_settingsrepeattime;
		private CEnhancedNumUpDown __main_settingstime;
		private CEnhancedTextBox __main_helplabel;
		private CEnhancedButton __main_settingsbrowse;
		private CEnhancedTextBox __main_settingsfolder;
		private CEnhancedLabel __main_label11;
		private CEnhancedButton __main_helpclose;
		private CEnhancedLabel __main_label10;
		private CEnhancedLabel __main_label8;
		private CEnhancedLabel __main_label7;
		private CEnhancedLabel __main_label6;
		private CEnhancedLabel __main_label5;
		private CEnhancedLabel __main_label4;
		private CEnhancedCheckBox __main_settingsrepeat;
		private CEnhancedCombo __main_settingsformat;
		private CEnhancedLabel __main_label3;
		private CEnhancedListBox __main_applist;
		private CEnhancedPanel __main_panel1;
		private CEnhancedButton __main_showhelpfilename;
		private CEnhancedButton __main_showhelptimed;
		private CEnhancedButton __main_showhelprepeat;
		private CEnhancedButton __main_showhelpapp;
		private CEnhancedRadioBtn __main_typetimed;
		private CEnhancedRadioBtn __main_typeapp;
		private CEnhancedRadioBtn __main_typescreen;
		private CEnhancedMenu __main_settingsok;
		private CEnhancedMenu __main_settingscancel;
		private FormLib.FormLib __main_flibform2;
		private dzImage.ImageClass __main_img;
		private ImageEdit.ImageEdit __main_imgedit;
		private TreeView.Node __main_st_node2;
		private dzHW.dzHW __main_dz;
		private FilesEx.FilesEx __main_fileinfo;
		private FormLib.FormLib __main_flibabout;
		private object var__main_folderparse;
		private object var__main_settings;
		private TreeView.TreeView __main_st_tv;
		private FormLib.FormLib __main_flibedit;
		/// <summary>
		/// Full path of the image last shown in the viewer, set together with
		/// var__main_imglastwidth and var__main_imglastheight.
		/// </summary>
		private string var__main_lastimage = "";
		private string var__main_editpreviewy = "";
		private string var__main_editpreviewreduce = "";
		private string var__main_editactive = "";
		private string var__main_editboxready = "";
		private string var__main_aboutactive = "";
		private string var__main_editx2 = "";
		private string var__main_edity1 = "";
		private TreeView.Node __main_st_node1;
		private string var__main_appversion = "";
		private string var__main_vgaabout = "";
		private int err__main_viewer_click;
		private string var__main_vga3 = "";
		private string var__main_closethroughcancel = "";
		private FormLib.FormLib __main_flibtreeholder;
		private string var__main_treeloaded = "";
		private string var__main_imglastheight = "";
		private string var__main_appname = "";
		private FormLib.FormLib __main_flib;
		private string var__main_pathdestination = "";
		private string var__main_vga1 = "";
		private object var__main_st_split;
		private string var__main_imglastwidth = "";
		private string var__main_treeviewactive = "";
		private FormLib.FormLib __main_flibform3;
		private string var__main_edity2 = "";
		private string var__main_editpreviewh = "";
		private string var__main_cfg = "";
		private string var__main_vga2 = "";
		private string var__main_editx1 = "";
		private object var__main_controls;
		private string var__main_editpreviewx = "";
		private string var__main_form3active = "";
		private string var__main_editboxactive = "";
		private string var__main_form2active = "";
		private object var__main_filtermatrix;
		private string var__main_preparingresize = "";
		private string var__main_editprevieww = "";
		private int err__main_obscurefilter;
		private int err__main_obscure;
		private int err__main_getsettings;
		private int err__main_st_addfolders;
		private int err__main_docapture;
		private int err__main_createshortcut;
		private int err__main_savesettings;
		/// <summary>
		/// Used for every number-to-string conversion and parse in this class, so stored numbers
		/// always use '.' as the decimal separator whatever the device locale.
		/// </summary>
		public static System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
		/// <summary>
		/// The constructor runs the entire program, message loop included, so the new object is
		/// never kept.
		/// </summary>
		static void Main (string[] args) {
			new b4p(args);
		}
		//Internal Sub
		void AddRuntimeEvent(string name, string eventName, string subName) {
			// Controls that implement IEnhancedControl register the event themselves; any other
			// object is passed to CEnhancedObject together with its name.
			if (htControls[name] is IEnhancedControl) ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			else CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
		}
		/// <summary>
		/// Treats "" and "0" as equal in either order, matching the rule used elsewhere that an
		/// empty numeric string counts as 0. CompareEqual("", "0") and CompareEqual("0", "") are
		/// true, but CompareEqual("0.0", "0") is false because the rest is a plain string
		/// comparison.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide) {
			if (lSide == "" && rSide == "0" || lSide == "0" && rSide == "") return true;
			else return lSide == rSide;
		}

		/// <summary>
		/// One-sided form of CompareEqual: ("", "0") is true but ("0", "") is false.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide) {
			if (lSide == "" && rSide == "0") return true;
			else return lSide == rSide;
		}

		/// <summary>
		/// Mirror of LCompareEqual: ("0", "") is true but ("", "0") is false.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide) {
			if (lSide == "0" && rSide == "") return true;
			else return lSide == rSide;
		}

		/// <summary>
		/// Returns true when the program is stopping, either because it was already quitting or
		/// because the user chose No, and false when the user chose to continue.
		/// </summary>
		public bool ShowError(Exception ex, string subName) {
			// Resets the cursor because a handler may have set the wait cursor before it failed,
			// as __main_viewlistbox_selectionchanged does.
			Cursor.Current = Cursors.Default;
			if (quitFlag) return true;
			ArrayList al =  new ArrayList();
			object o;
			foreach (DictionaryEntry de in htControls) {
				o = de.Value;
				// Running timers are paused so they cannot fire while the modal box is open. Only
				// those that were running are remembered in al, so timers that were already
				// stopped stay stopped.
				if (o is Timer && ((Timer)o).Enabled) {
					((Timer)o).Enabled = false;
					al.Add(o);
				}
			}
			if (System.Windows.Forms.MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Stop, System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.No) {
				// quitFlag is set before the main form closes, so any error raised while closing
				// returns straight away instead of opening another box.
				quitFlag = true;
				if (mainForm != null) mainForm.Close();
				return true;
			}
			// Timers are restarted only on the continue path; on No they stay stopped.
			foreach (Timer tm in al) {
				tm.Enabled = true;
			}
			return false;
		}
		/// <summary>
		/// Shuts the program down in a fixed order: quitFlag first, then the name table in
		/// CEnhancedObject, then every stream, then each control. Forms other than mainForm are
		/// closed, timers are stopped, and every IDisposable entry, mainForm included, is disposed.
		/// </summary>
		public void CloseProgram() {
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null) CEnhancedObject.htShemotAzamim.Clear();
			foreach (DictionaryEntry de in htStreams) {
				((IStream)de.Value).Close();
			}
			htStreams.Clear();
			object o;
			foreach (DictionaryEntry de in htControls) {
				o = de.Value;
				if (o is CEnhancedForm && o != mainForm) ((CEnhancedForm)o).Close();
				else if (o is Timer) ((Timer)o).Enabled = false;
				// Each Dispose failure is swallowed, so one bad control cannot stop the rest from
				// being released.
				try {
					if (o != null && o is IDisposable) ((IDisposable)o).Dispose();
				}
				catch {}
			}
			htControls.Clear();
			// Forces a collection after every reference has been dropped from the tables.
			System.GC.Collect();
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// The steps are order-dependent: b4pdir must be set before _globals, which builds the
		/// configuration path from it. __main_app_start decides which form, if any, goes into
		/// shownForm.
		/// </summary>
		public b4p(string[] args) {
			try {
				CEnhancedObject = new CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				tdRunning = Thread.CurrentThread;
				// The directory comes from the assembly's CodeBase, which keeps a "file:" prefix
				// that the branch below strips.
				b4pdir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
				cPPC = "true";
				// CodeBase comes back as a URI-like path, "file:\C:\dir" on Windows and "file:/dir"
				// under Mono; stripping "file:" and a backslash after it leaves a plain directory
				// that later paths such as the .cfg file are built on. Only in this branch can cPPC
				// become "false", when the platform is not WinCE.
				if (b4pdir.StartsWith("file:")) {
					b4pdir = b4pdir.Remove(0, 5).TrimStart('\\');
					if (System.Environment.OSVersion.Platform != PlatformID.WinCE) cPPC = "false";
				}
				var__main_args = args;
				// initialize runs before _globals and __main_app_start, so the later steps can
				// rely on whatever it sets up.
				this.initialize();
				this._globals();
				this.__main_app_start();
				// Blocks until that form closes. Application.Run sits inside the try, so an
				// exception that escapes the message loop also ends up in the box below.
				if (shownForm != null) System.Windows.Forms.Application.Run(shownForm);
			}
			catch (Exception ex) {
				// Every startup failure ends here with a single message and the constructor
				// returns, which ends the program.
				System.Windows.Forms.MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// Resets the array variables to empty and var__main_filtermatrix to nine zeros, then sets
		/// the name and version strings. The configuration path joins b4pdir and the name with a
		/// backslash, for example b4pdir "\Program Files\App" and name X give "\Program
		/// Files\App\X.cfg".
		/// </summary>
		private string _globals() {
			var__main_folderparse = new string[0];
			var__main_settings = new string[0];
			var__main_st_split = new string[0];
			var__main_controls = new string[0];
			var__main_filtermatrix = new int[9];
			var__main_appname = "CapSure";
			var__main_appversion = "1.11g";
			var__main_cfg = b4pdir + "\\" + var__main_appname + ".cfg";
			return "";
		}
		/// <summary>
		/// Stores "Form2" in var__main_pathdestination and then opens the folder tree, starting it
		/// at the folder currently typed in __main_viewfolder.
		/// </summary>
		private  string __main_viewbrowse_click() {
			try {
				var__main_pathdestination = "Form2";
				__main_st_firstcall(__main_viewfolder.Text);
				__main_treeholder.show();
			}
			catch(Exception ex___) {
					if (ShowError(ex___, "__main_viewbrowse_click")) return "";
					return "";
			}
			return "";
		}
		/// <summary>
		/// The DoEvents and Refresh calls let pending layout and painting finish before any sizes
		/// are read. The preview label is then placed 52 pixels above the bottom of the screen, so
		/// a 320-pixel-high screen and a 20-pixel label give Top = 248, and the label is stretched
		/// to the full screen width before __main_dopreview runs.
		/// </summary>
		private  string __main_flib_resize() {
			string return_val = "";
			try {
				Application.DoEvents();
				__main_form1.Refresh();
				Application.DoEvents();
				__main_previewinfo.Top = (int)((double)(Screen.PrimaryScreen.Bounds.Height - 52) - (double)__main_previewinfo.Height);
				__main_previewinfo.Width = (int)((double)Screen.PrimaryScreen.Bounds.Width);
				__main_dopreview();
				__main_form1.Refresh();
			}
			catch(Exception ex___) {
					if (ShowError(ex___, "__main_flib_resize")) return "";
					return "";
			}
			return return_val;
		}
		/// <summary>
		/// return_val serves only as scratch space for the text box height here; the method still
		/// returns "".
		/// </summary>
		private  string __main_showabout_click() {
			string return_val = "";
			try {
				__main_about.Text = "About " + var__main_appname;
				__main_label14.Text = var__main_appname;
				__main_textbox8.Text = var__main_appname + " " + var__main_appversion + "\r\n\r\nSpecial thanks go to all the great developers and contributors at XDA-Developers. Visit forum.xda-developers.com." + "\r\n\r\nSpecial credit to Basic4PPC for bringing PPC programming to the masses. Visit basic4ppc.com." + "\r\n\r\nSpecial thanks to the contributors and developers at Basic4PPC forums. Visit basic4ppc.com/forum." + "\r\n\r\nFind me at http://members.example/profile.php?u=1000.";
				// Puts the caret at the start with nothing selected, so the box opens showing the
				// top of the text.
				__main_textbox8.SelectionStart = 0;
				__main_textbox8.SelectionLength = 0;
				// The width leaves a right margin equal to the left one: screen width minus twice
				// Left.
				__main_textbox8.Width = (int)((double)Screen.PrimaryScreen.Bounds.Width-(double)__main_textbox8.Left - __main_textbox8.Left);
				return_val = (Screen.PrimaryScreen.Bounds.Height - 52).ToString(cul);
				// Wide screens lose another 52 pixels. On a 480x640 screen: 640 - 52 = 588, then
				// 588 - 52 = 536, and with Top 30 and Left 5 the box height comes out as 536 - 30
				// - 5 = 501.
				if (Screen.PrimaryScreen.Bounds.Width > 400) return_val = (((return_val=="")?0:double.Parse(return_val, cul))-52).ToString(cul);
				__main_textbox8.Height = (int)(((return_val=="")?0:double.Parse(return_val, cul)) - __main_textbox8.Top - __main_textbox8.Left);
				__main_about.show();
			}
			catch(Exception ex___) {
					if (ShowError(ex___, "__main_showabout_click")) return "";
					return "";
			}
			return "";
		}
		/// <summary>
		/// Choosing timed mode empties the application list.
		/// </summary>
		private  string __main_typetimed_click() {
			try {
				__main_applist.Items.Clear();
			}
			catch(Exception ex___) {
					if (ShowError(ex___, "__main_typetimed_click")) return "";
					return "";
			}
			return "";
		}
		/// <summary>
		/// The flag is set before the form is closed, so it is already in place when any close
		/// handling runs.
		/// </summary>
		private  string __main_viewclose_click() {
			try {
				var__main_closethroughcancel = "true";
				__main_form2.close();
			}
			catch(Exception ex___) {
					if (ShowError(ex___, "__main_viewclose_click")) return "";
					return "";
			}
			return "";
		}
		/// <summary>
		/// Shows the chosen file in the viewer. It loads the bitmap once to measure it and builds
		/// an info text of "W x H    |", the file size and a third line from FileStringInfo. It
		/// then scales the preview to fill the height left under the label, capped at a third of
		/// the screen width. The '|' is finally replaced by the scale as a percentage.
		/// </summary>
		private  string __main_viewlistbox_selectionchanged(string var__main_index,string var__main_value) {
			string return_val = "";
			string var__main_rs = "";
			string var__main_imgheight = "";
			string var__main_reducespot = "";
			string var__main_imgw = "";
			string var__main_imgmaxw = "";
			string var__main_imgsize = "";
			string var__main_echo = "";
			string var__main_imgh = "";
			try {
				global::System.Windows.Forms.Cursor.Current = (bool.Parse(("true").ToLower(cul)))?(global::System.Windows.Forms.Cursors.WaitCursor):global::System.Windows.Forms.Cursors.Default;
				// Height available for the image: the list box height minus the label height.
				var__main_imgheight = ((double)__main_viewlistbox.Height-(double)__main_viewlabel.Height).ToString(cul);
				var__main_imgmaxw = (Math.Floor((double)(Screen.PrimaryScreen.Bounds.Width / 3d))).ToString(cul);
				// The bitmap is held in the list only long enough to measure its size; it is
				// disposed and the list cleared once the preview is set, or on an error.
				__main_viewimagelist.Add(Other.GetBitmapFromString(__main_viewfolder.Text + "\\" + var__main_value));
				var__main_folderparse = __main_img.ImageSize((Bitmap)(__main_viewimagelist[0]));
				var__main_echo = (((int[])var__main_folderparse)[0]).ToString(cul) + " x " + (((int[])var__main_folderparse)[1]).ToString(cul) + "    |";
				var__main_imgw = Math.Floor((double)((int[])var__main_folderparse)[0]).ToString(cul);
				var__main_imgh = Math.Floor((double)((int[])var__main_folderparse)[1]).ToString(cul);
				var__main_folderparse = __main_fileinfo.FileStringInfo((__main_viewfolder.Text + "\\" + var__main_value));
				var__main_imgsize = (((string[])var__main_folderparse)[1]);
				// FileStringInfo slot 1 is read as a byte count. Up to 999 KB is shown with no
				// decimals, and anything larger in MB with one decimal, so 1,500,000 bytes is
				// 1464.8 KB and appears as "1.4 MB".
				if ((Convert.ToDouble(var__main_imgsize=="" ? "0" : var__main_imgsize, cul)) / 1024 <= 999) {
					var__main_echo = var__main_echo + "\r\n" + ((Convert.ToDouble(var__main_imgsize=="" ? "0" : var__main_imgsize, cul)) / 1024).ToString(("N0").ToLower(cul), cul) + " KB";
				}
				else {
					var__main_echo = var__main_echo + "\r\n" + ((Convert.ToDouble(var__main_imgsize=="" ? "0" : var__main_imgsize, cul)) / 1024 / 1024).ToString(("N1").ToLower(cul), cul) + " MB";
				}
				var__main_echo = var__main_echo + "\r\n\r\n" + ((((string[])var__main_folderparse)[2])=="" ? "" : (((string[])var__main_folderparse)[2]));
				// Scale that fits the height. Example: with 160 pixels available and an 800x400
				// image, the scale is 160 / 400 = 0.4, which would make the width 320.
				var__main_reducespot = ((Convert.ToDouble(var__main_imgheight=="" ? "0" : var__main_imgheight, cul)) / (Convert.ToDouble(var__main_imgh=="" ? "0" : var__main_imgh, cul))).ToString(cul);
				// If that width exceeds the cap, the scale is refitted to the cap. On a
				// 240-pixel-wide screen the cap is 80, so the scale becomes 80 / 800 = 0.1 and the
				// preview is 80x40.
				if ((Convert.ToDouble(var__main_imgw=="" ? "0" : var__main_imgw, cul)) * (Convert.ToDouble(var__main_reducespot=="" ? "0" : var__main_reducespot, cul)) > (Convert.ToDouble(var__main_imgmaxw=="" ? "0" : var__main_imgmaxw, cul))) {
					var__main_reducespot = ((Convert.ToDouble(var__main_imgmaxw=="" ? "0" : var__main_imgmaxw, cul)) / (Convert.ToDouble(var__main_imgw=="" ? "0" : var__main_imgw, cul))).ToString(cul);
				}
				__main_viewimage.Width = (int)((Convert.ToDouble(var__main_imgw=="" ? "0" : var__main_imgw, cul)) * (Convert.ToDouble(var__main_reducespot=="" ? "0" : var__main_reducespot, cul)));
				__main_viewimage.Height = (int)((Convert.ToDouble(var__main_imgh=="" ? "0" : var__main_imgh, cul)) * (Convert.ToDouble(var__main_reducespot=="" ? "0" : var__main_reducespot, cul)));
				// Only the percentage text has its spaces removed, so a scale of 0.1 formats as
				// "10 %" and goes into the label as "10%".
				var__main_rs = var__main_echo.Replace("|", ((Convert.ToDouble(var__main_reducespot=="" ? "0" : var__main_reducespot, cul)).ToString(("P0").ToLower(cul), cul)).Replace(" ",""));
				__main_viewlabel.Text = var__main_rs;
				var__main_imglastwidth = (Convert.ToDouble(var__main_imgw=="" ? "0" : var__main_imgw, cul)).ToString(cul);
				var__main_imglastheight = (Convert.ToDouble(var__main_imgh=="" ? "0" : var__main_imgh, cul)).ToString(cul);
				var__main_lastimage = __main_viewfolder.Text + "\\" + var__main_value;
				// A second bitmap is loaded for display because the measuring bitmap is disposed
				// right below.
				__main_viewimage.MyBitmap = Other.GetBitmapFromString(__main_viewfolder.Text + "\\" + var__main_value);
				((Bitmap)(__main_viewimagelist[0])).Dispose();
				((System.Collections.ArrayList)(__main_viewimagelist)).Clear();
				// Puts back the default cursor that was switched to the wait cursor at the start
				// of this handler.
				global::System.Windows.Forms.Cursor.Current = (bool.Parse(("false").ToLower(cul)))?(global::System.Windows.Forms.Cursors.WaitCursor):global::System.Windows.Forms.Cursors.Default;
			}
			catch (Exception __ex__) {
					((System.Collections.ArrayList)(__main_viewimagelist)).Clear();
					if (ShowError(__ex__, "__main_viewlistbox_selectionchanged")) return "";
					return "";
			}
			return return_val;
		}
		/// <summary>
		/// Records that form 3 is showing by setting var__main_form3active to "true".
		/// </summary>
		private  string __main_form3_show() {
			try {
				var__main_form3active = "true";
			}
			catch(Exception ex___) {
					if (ShowError(ex___, "__main_form3_show")) return "";
					return "";
			}
			return "";
		}
		/// <summary>
		/// Passes the "shoot" and "Shoot" pair to __main_createshortcut; the other shortcut menu
		/// items use the same pattern.
		/// </summary>
		private  string __main_lnkshoot_click() {
			try {
				__main_createshortcut("shoot", "Shoot");
			}
			catch(Exception ex___) {
					if (ShowError(ex___, "__main_lnkshoot_click")) return "";
					return "";
			}
			return "";
		}
		/// <summary>
		/// Loads the image in slot 0 of __main_imagelist3 into the editor, applies Contrast(125)
		/// and clears the editor's undo history. The result replaces slot 0, so the next adjustment
		/// builds on this one, and the edit preview is then redrawn.
		/// </summary>
		private  string __main_brighter_click() {
			try {
				__main_imgedit.LoadImage((Bitmap)(__main_imagelist3[0]));
				__main_imgedit.Contrast(125);
				__main_imgedit.UndoClear();
				__main_imagelist3[0] = __main_imgedit.GetImage("C");
				__main_doeditpreview();
			}
			catch(Exception ex___) {
					if (ShowError(ex___, "__main_brighter_click")) return "";
					return "";
			}
			return "";
		}
	}
}
