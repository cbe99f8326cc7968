/*
 * Event handlers and helpers for several forms: a browse view that lists the image files in a
 * folder beside a preview pane, an image editor that fits its working image to the screen and
 * draws a selection rectangle while the pointer drags, a folder tree that loads subfolders on
 * demand, a list of visible top-level window titles, and small settings and help panel actions.
 * State passes between handlers through string fields, such as the "true"/"false" flags and the
 * saved preview geometry. Mouse-down records the start corner that each mouse-move reads. Edit
 * actions replace the bitmap at index 0 of __main_imagelist3 and then redraw the preview.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace Telnorel{
public partial class b4p{
#region Sub Procedures {
/// <summary>
/// Reads numbers kept as strings using the shared culture and maps the empty string to 0; other
/// non-numeric text still throws, and the callers' catch blocks handle that.
/// </summary>
private static double ParseNumberOrZero(string value) {
return value == "" ? 0d : double.Parse(value, cul);
}
/// <summary>
/// The catch uses _errorsave to choose between two paths. A failure after the form is shown saves
/// the locals in localVars, sets err__main_viewer_click and calls this method again. That second
/// call restores the locals, clears the flag, shows the message and closes the view. A failure
/// before that point goes to ShowError.
/// </summary>
private string __main_viewer_click() {
string _valtext="";
string _stemp="";
string _svar="";
string _varretrieve="";
string _index="";
int _errorsave=0;
try{
if (err__main_viewer_click > 0 ) {
_index=localVars[4];
_varretrieve=localVars[3];
_svar=localVars[2];
_stemp=localVars[1];
_valtext=localVars[0];
// The flag is reset before closing, so the next normal call does not take this path again.
if (err__main_viewer_click == 1 ) {
err__main_viewer_click = 0;
MessageBox.Show("There was an error. The image may be too large or require too much memory to preview.","Browse Error",MessageBoxButtons.OK,MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1);
__main_viewclose_click();
return "";
}
}
__main_form2.Text = (var__main_appname)+(" Browse");
__main_viewlistbox.Items.Clear();
__main_viewimage.MyBitmap = this.Other.GetBitmapFromString("");
var__main_closethroughcancel = "false";
// Settings slot 10 supplies the starting folder; the slot may hold null, hence the fallback to an
// empty string.
if (__main_viewfolder.Text == "") {
_svar = ((string[])var__main_settings)[10];
__main_viewfolder.Text = _svar ?? "";
}
__main_form2.show();
// From here on, an exception counts as a preview failure and takes the retry path in the catch.
_errorsave = 1;
// Usable height is the screen height minus 52, minus another 52 when the screen is wider than 400.
// For 240x320 that is 268; for 640x480 it is 376.
_stemp = (Screen.PrimaryScreen.Bounds.Height-52).ToString(cul);
if (Screen.PrimaryScreen.Bounds.Width > 400) {
_stemp = (ParseNumberOrZero(_stemp)-52).ToString(cul);
}
if (__main_viewfolder.Text == "") {
__main_viewfolder.Text = this.b4pdir;
}
// The folder box uses its own Left as the margin on both sides and leaves room for the browse
// button.
__main_viewfolder.Width = (int) ((double)Screen.PrimaryScreen.Bounds.Width-__main_viewfolder.Left-__main_viewfolder.Left-__main_viewbrowse.Width);
__main_viewimage.Width = (int) (Math.Floor(Screen.PrimaryScreen.Bounds.Width/(double)3));
// The preview takes a floored third of the width and the list takes the rest less three margins.
// For width 240 with list Left 5: preview 80, list 240-15-80 = 145.
__main_viewlistbox.Width = (int) (Screen.PrimaryScreen.Bounds.Width-(3d*__main_viewlistbox.Left)-__main_viewimage.Width);
__main_viewlistbox.Height = (int) (ParseNumberOrZero(_stemp)-__main_viewlistbox.Top-__main_viewlistbox.Left);
// The label sits over the bottom of the preview column, so the image is shortened by the label
// height and they do not overlap.
__main_viewimage.Height = __main_viewlistbox.Height-__main_viewlabel.Height;
__main_viewimage.Left = __main_viewlistbox.Left+__main_viewlistbox.Width+__main_viewlistbox.Left;
__main_viewimage.MyImageMode = "cstretchimage";
__main_viewimage.Top = __main_viewlistbox.Top;
__main_viewlabel.Width = __main_viewimage.Width;
__main_viewlabel.Left = __main_viewimage.Left;
__main_viewlabel.Top = __main_viewlistbox.Top+__main_viewlistbox.Height-__main_viewlabel.Height;
__main_viewlabel.Text = "";
((ArrayList)htControls["__main_viewlist"]).Clear();
__main_viewlabel.BringToFront();
_valtext = __main_viewfolder.Text;
// Listing stops here when the folder in the text box, resolved against the program directory, is
// missing.
if (Directory.Exists(Path.Combine(this.b4pdir,_valtext ?? "")).ToString(cul).ToLower(cul) == "false") { return ""; }
// Each search appends its matches to the list cleared above, so all four extensions end up in one
// list, which is then sorted once.
this.Other.FileSearch("__main_viewlist",__main_viewfolder.Text,"*.jpg");
this.Other.FileSearch("__main_viewlist",__main_viewfolder.Text,"*.gif");
this.Other.FileSearch("__main_viewlist",__main_viewfolder.Text,"*.bmp");
this.Other.FileSearch("__main_viewlist",__main_viewfolder.Text,"*.png");
((ArrayList)htControls["__main_viewlist"]).Sort(this.Other.GetComparar(1));
_index = "0";
double limit1 = ((ArrayList)htControls["__main_viewlist"]).Count-1d;
// Each stored path is split on backslashes and only the last piece goes into the list box, e.g.
// "\Docs\a.jpg" gives "a.jpg".
for (double step1 = double.Parse(_index, cul); step1 <= limit1; ) {
var__main_folderparse = ((ArrayList)htControls["__main_viewlist"])[(int) ParseNumberOrZero(_index)].ToString().Split("\\".ToCharArray());
_varretrieve = ((string[])var__main_folderparse)[((string[])var__main_folderparse).Length-1];
__main_viewlistbox.Items.Add(_varretrieve ?? "");
step1 = step1+1;
_index = step1.ToString(cul);
}
__main_viewlistbox.Focus();
// Setting SelectedIndex to 0 on an empty list box would throw, so it is only set when files were
// found.
if (__main_viewlistbox.Items.Count>0) {
__main_viewlistbox.SelectedIndex = 0;
}
((ArrayList)htControls["__main_viewlist"]).Clear();
return "";
} catch (Exception e29) {
if (_errorsave > 0) {
this.lastError = e29;
err__main_viewer_click = _errorsave;
this.localVars = new string[] {_valtext,_stemp,_svar,_varretrieve,_index};
return __main_viewer_click();
}
this.ShowError(e29,"__main_viewer_click");
return "";
}
}
/// <summary>
/// While a drag is active, the foreground layer is first cleared across the whole area with
/// transColor. The rectangle from the stored start corner to the pointer is then drawn in opaque
/// black, and again one pixel lower and to the right in white, so it stays visible on light and
/// dark images.
/// </summary>
private string __main_edit_mousemove(string var__main_x,string var__main_y) {
try{
if (LCompareEqual(var__main_editboxactive,"true")) {
__main_edit.line(__main_edit.foreGraphics,0,0,Screen.PrimaryScreen.Bounds.Width,Screen.PrimaryScreen.Bounds.Height-52,transColor,true,true);
__main_edit.line(__main_edit.foreGraphics,(int) ParseNumberOrZero(var__main_editx1),(int) ParseNumberOrZero(var__main_edity1),(int) ParseNumberOrZero(var__main_x),(int) ParseNumberOrZero(var__main_edity1),Color.FromArgb(-16777216),false,false);
__main_edit.line(__main_edit.foreGraphics,(int) ParseNumberOrZero(var__main_editx1),(int) ParseNumberOrZero(var__main_y),(int) ParseNumberOrZero(var__main_x),(int) ParseNumberOrZero(var__main_y),Color.FromArgb(-16777216),false,false);
__main_edit.line(__main_edit.foreGraphics,(int) ParseNumberOrZero(var__main_editx1),(int) ParseNumberOrZero(var__main_edity1),(int) ParseNumberOrZero(var__main_editx1),(int) ParseNumberOrZero(var__main_y),Color.FromArgb(-16777216),false,false);
__main_edit.line(__main_edit.foreGraphics,(int) ParseNumberOrZero(var__main_x),(int) ParseNumberOrZero(var__main_edity1),(int) ParseNumberOrZero(var__main_x),(int) ParseNumberOrZero(var__main_y),Color.FromArgb(-16777216),false,false);
__main_edit.line(__main_edit.foreGraphics,(int) (ParseNumberOrZero(var__main_editx1)+1),(int) (ParseNumberOrZero(var__main_edity1)+1),(int) (ParseNumberOrZero(var__main_x)+1),(int) (ParseNumberOrZero(var__main_edity1)+1),Color.FromArgb(-1),false,false);
__main_edit.line(__main_edit.foreGraphics,(int) (ParseNumberOrZero(var__main_editx1)+1),(int) (ParseNumberOrZero(var__main_y)+1),(int) (ParseNumberOrZero(var__main_x)+1),(int) (ParseNumberOrZero(var__main_y)+1),Color.FromArgb(-1),false,false);
__main_edit.line(__main_edit.foreGraphics,(int) (ParseNumberOrZero(var__main_editx1)+1),(int) (ParseNumberOrZero(var__main_edity1)+1),(int) (ParseNumberOrZero(var__main_editx1)+1),(int) (ParseNumberOrZero(var__main_y)+1),Color.FromArgb(-1),false,false);
__main_edit.line(__main_edit.foreGraphics,(int) (ParseNumberOrZero(var__main_x)+1),(int) (ParseNumberOrZero(var__main_edity1)+1),(int) (ParseNumberOrZero(var__main_x)+1),(int) (ParseNumberOrZero(var__main_y)+1),Color.FromArgb(-1),false,false);
}
return "";
} catch (Exception e47) {
ShowError(e47,"__main_edit_mousemove");
return "";
}
}
/// <summary>
/// The DoEvents calls let pending resize and paint messages run before the editor view is rebuilt
/// by __main_showedit_click.
/// </summary>
private string __main_flibedit_resize() {
try{
if (LCompareEqual(var__main_editactive,"true")) {
Application.DoEvents();
__main_edit.Refresh();
Application.DoEvents();
__main_showedit_click();
}
return "";
} catch (Exception e11) {
ShowError(e11,"__main_flibedit_resize");
return "";
}
}
/// <summary>
/// A resize of the browse form reruns __main_viewer_click, which recomputes every size from the
/// screen and lists the folder again. The tree holder is shown again if it was open.
/// </summary>
private string __main_flibform2_resize() {
try{
if (LCompareEqual(var__main_form2active,"true")) {
Application.DoEvents();
__main_form2.Refresh();
Application.DoEvents();
__main_viewer_click();
__main_form2.MyBitmap = this.Other.GetBitmapFromString("");
__main_form2.Refresh();
if (LCompareEqual(var__main_treeviewactive,"true")) {
__main_treeholder.show();
}
}
return "";
} catch (Exception e19) {
ShowError(e19,"__main_flibform2_resize");
return "";
}
}
/// <summary>
/// The result replaces slot 0, so successive edits build on one another, and the preview is
/// recomputed from it.
/// </summary>
private string __main_darker_click() {
try{
__main_imgedit.LoadImage((Bitmap)__main_imagelist3[0]);
__main_imgedit.Contrast(75);
__main_imgedit.UndoClear();
__main_imagelist3[0] = __main_imgedit.GetImage("C");
__main_doeditpreview();
return "";
} catch (Exception e9) {
ShowError(e9,"__main_darker_click");
return "";
}
}
/// <summary>
/// Walks window handles from the first window related to the active one, via GetWindowFirst and
/// GetWindowNext, until a handle of 0 is reached. A window is listed only if it has no parent, is a
/// valid window, is visible and has a non-empty title (read up to 250 characters). Handles are
/// carried as strings and parsed back for each call.
/// </summary>
private string __main_listapps() {
string _vartop="";
string _st="";
string _vargethandle="";
string _index="";
string _search="";
try{
Cursor.Current = bool.Parse("true".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
__main_applist.Items.Clear();
_vargethandle = __main_dz.GetActiveWindowHandle().ToString(cul);
_vargethandle = __main_dz.GetWindowFirst((int) ParseNumberOrZero(_vargethandle)).ToString(cul);
while (!LCompareEqual(_vargethandle,"0")) {
if (!LCompareEqual(_vargethandle,"0")) {
_vartop = __main_dz.GetParent((int) ParseNumberOrZero(_vargethandle)).ToString(cul);
if (LCompareEqual(_vartop,"0")) {
if (__main_dz.IsWindow((int) ParseNumberOrZero(_vargethandle)).ToString(cul).ToLower(cul) == "true") {
if (__main_dz.IsWindowVisible((int) ParseNumberOrZero(_vargethandle)).ToString(cul).ToLower(cul) == "true") {
_st = __main_dz.GetWindowText((int) ParseNumberOrZero(_vargethandle),250);
if (_st.Length>0) {
__main_applist.Items.Add(_st);
}
}
}
}
}
_vargethandle = __main_dz.GetWindowNext((int) ParseNumberOrZero(_vargethandle)).ToString(cul);
}
_index = "0";
// Settings slot 3 names the window to preselect; the loop stops at the first entry that
// RCompareEqual matches.
_search = ((string[])var__main_settings)[3];
double limit1 = __main_applist.Items.Count-1d;
for (double step1 = double.Parse(_index, cul); step1 <= limit1; ) {
if (RCompareEqual(__main_applist.Items[(int) ParseNumberOrZero(_index)].ToString(),_search ?? "")) {
__main_applist.SelectedIndex = (int) ParseNumberOrZero(_index);
break;
}
step1 = step1+1;
_index = step1.ToString(cul);
}
Cursor.Current = bool.Parse("false".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
return "";
} catch (Exception e52) {
ShowError(e52,"__main_listapps");
return "";
}
}
/// <summary>
/// Subfolders are loaded only when the chosen node has no children and the selection came from the
/// mouse, so nodes that already have children are not loaded again. __main_st_addfolders fills the
/// "__main_st_allfolders" list for the selected path, and each entry is then added to the tree.
/// </summary>
private string __main_st_tv_afterselect() {
string _index="";
try{
__main_st_node1.Value = __main_st_tv.SelectedNode;
if (__main_st_node1.Count.ToString(cul) == "0" && __main_st_tv.Action == "bymouse") {
Cursor.Current = bool.Parse("true".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
__main_st_addfolders(__main_st_getselectedpath());
_index = "0";
double limit13 = ((ArrayList)htControls["__main_st_allfolders"]).Count-1d;
for (double step13 = double.Parse(_index, cul); step13 <= limit13; ) {
__main_st_addfolderpath(((ArrayList)htControls["__main_st_allfolders"])[(int) ParseNumberOrZero(_index)].ToString());
step13 = step13+1;
_index = step13.ToString(cul);
}
// St_AddFolderPath leaves node1 on the last folder it added, so it is pointed back at the chosen one.
__main_st_node1.Value = __main_st_tv.SelectedNode;
__main_st_node1.Expand();
Cursor.Current = bool.Parse("false".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
}
return "";
} catch (Exception e19) {
ShowError(e19,"__main_st_tv_afterselect");
return "";
}
}
private string __main_resizecancel_click() {
try{
__main_resizepanel.Visible = bool.Parse("false".ToLower(cul));
return "";
} catch (Exception e3) {
ShowError(e3,"__main_resizecancel_click");
return "";
}
}
/// <summary>
/// The help panel runs from the top of the form down to the repeat settings; the label fills it,
/// less its top offset and a bottom margin equal to its Left.
/// </summary>
private string __main_showhelprepeat_click() {
try{
__main_helplabel.Text = "CapSure will repeat a shot at each time interval you specify. The shots will continue until your maximum shots is reached.\r\n\r\nCAUTION: This may interfere with your use of the device while shots are being taken. Also, setting a large maximum of shots may use up all your free storage memory.";
__main_label10.Text = "Help: Repeat Capture";
__main_helppanel.Top = 0;
__main_helppanel.Height = __main_settingsrepeat.Top;
__main_helplabel.Height = __main_helppanel.Height-__main_helplabel.Top-__main_helplabel.Left;
__main_helppanel.Visible = bool.Parse("true".ToLower(cul));
return "";
} catch (Exception e22) {
ShowError(e22,"__main_showhelprepeat_click");
return "";
}
}
private string __main_settingssoundbrowse_click() {
string _svar="";
try{
// Cancelling the dialog leaves settings slot 15 and the shown name unchanged.
if (__main_opendialog1.ShowDialog() != DialogResult.OK) { return ""; }
((string[])var__main_settings)[15] = __main_opendialog1.FileName;
_svar = ((string[])var__main_settings)[15];
__main_settingssoundname.Text = _svar ?? "";
return "";
} catch (Exception e9) {
ShowError(e9,"__main_settingssoundbrowse_click");
return "";
}
}
private string __main_settingsok_click() {
try{
__main_form3.close();
return "";
} catch (Exception e8) {
ShowError(e8,"__main_settingsok_click");
return "";
}
}
/// <summary>
/// Adds the root node and leaves __main_st_node1 pointing at it.
/// </summary>
private string __main_st_loadfoldertree(string var__main_root) {
try{
__main_st_node1.Value = __main_st_tv.AddNewNode(var__main_root);
return "";
} catch (Exception e4) {
ShowError(e4,"__main_st_loadfoldertree");
return "";
}
}
/// <summary>
/// Scales image 0 to fit the area left after a 7-pixel border and the caption, then centres it. On
/// a 240x320 screen with caption height 20: hb 268, wb 233, part1 241. A 480x640 image gets percent
/// 241/640 = 0.3765625 and width 180.75, which fits. That gives x1 = floor(26.125)+3.5 = 29.5 and
/// y1 = 0+3.5+20 = 23.5, truncated to ints when drawn.
/// </summary>
private string __main_doeditpreview() {
string _part1="";
string _part6="";
string _x1="";
string _y1="";
string _x2="";
string _y2="";
string _h="";
string _w="";
string _percent="";
string _hb="";
string _wb="";
try{
// An empty var__main_lastimage means no image has been loaded yet, so there is nothing to preview.
if (LCompareEqual(var__main_lastimage,"")) { return ""; }
Cursor.Current = bool.Parse("true".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
_hb = (Screen.PrimaryScreen.Bounds.Height-52).ToString(cul);
if (Screen.PrimaryScreen.Bounds.Width > 400) {
_hb = (ParseNumberOrZero(_hb)-52).ToString(cul);
}
// Slot 0 is filled from the last image only on first use; later calls draw the edited copy.
if (__main_imagelist3.Count==0) { __main_imagelist3.Add(this.Other.GetBitmapFromString(var__main_lastimage)); }
_part6 = "7";
_wb = (Screen.PrimaryScreen.Bounds.Width-ParseNumberOrZero(_part6)).ToString(cul);
_part1 = (ParseNumberOrZero(_hb)-ParseNumberOrZero(_part6)-__main_caption.Height).ToString(cul);
_percent = (ParseNumberOrZero(_part1)/((Bitmap)__main_imagelist3[0]).Height).ToString(cul);
// If fitting the height makes the image too wide, the scale is recomputed to fit the width
// instead.
if (((Bitmap)__main_imagelist3[0]).Width*ParseNumberOrZero(_percent) > ParseNumberOrZero(_wb)) {
_percent = (ParseNumberOrZero(_wb)/((Bitmap)__main_imagelist3[0]).Width).ToString(cul);
}
_w = (((Bitmap)__main_imagelist3[0]).Width*ParseNumberOrZero(_percent)).ToString(cul);
_h = (((Bitmap)__main_imagelist3[0]).Height*ParseNumberOrZero(_percent)).ToString(cul);
_x1 = (Math.Floor((ParseNumberOrZero(_wb)-ParseNumberOrZero(_w))/2d)+ParseNumberOrZero(_part6)/2d).ToString(cul);
_y1 = (Math.Floor((ParseNumberOrZero(_part1)-ParseNumberOrZero(_h))/2d)+ParseNumberOrZero(_part6)/2d+__main_caption.Height).ToString(cul);
_x2 = (ParseNumberOrZero(_x1)+ParseNumberOrZero(_w)).ToString(cul);
_y2 = (ParseNumberOrZero(_y1)+ParseNumberOrZero(_h)).ToString(cul);
__main_edit.MyBitmap = this.Other.GetBitmapFromString("");
__main_edit.drawImage(__main_edit.graphics,this.Other.GetBitmapFromString(__main_imagelist3[0]),(int) ParseNumberOrZero(_x1),(int) ParseNumberOrZero(_y1),(int) ParseNumberOrZero(_x2),(int) ParseNumberOrZero(_y2));
// The preview's position, size and scale are saved in shared fields. The box-ready flag is reset
// because the redraw invalidates any earlier selection.
var__main_editpreviewx = _x1;
var__main_editpreviewy = _y1;
var__main_editprevieww = _w;
var__main_editpreviewh = _h;
var__main_editpreviewreduce = _percent;
var__main_editboxready = "false";
// Clearing the foreground layer also removes any rectangle drawn earlier.
__main_edit.line(__main_edit.foreGraphics,0,0,Screen.PrimaryScreen.Bounds.Width,(int) ParseNumberOrZero(_hb),transColor,true,true);
Cursor.Current = bool.Parse("false".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
return "";
} catch (Exception e58) {
ShowError(e58,"__main_doeditpreview");
return "";
}
}
private string __main_obscurerandom_click() {
try{
// Obscuring needs a selection; __main_doeditpreview resets this flag after every redraw.
if (!LCompareEqual(var__main_editboxready,"true")) {
MessageBox.Show("Drag your stylus across the image to select a rectangle to obscure. Then select Obscure again.","No Obscure area selected",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
return "";
}
__main_obscurefilter("Random");
return "";
} catch (Exception e9) {
ShowError(e9,"__main_obscurerandom_click");
return "";
}
}
private string __main_rotate_click() {
try{
__main_imgedit.LoadImage((Bitmap)__main_imagelist3[0]);
__main_imgedit.RotateRight();
__main_imgedit.UndoClear();
__main_imagelist3[0] = __main_imgedit.GetImage("C");
__main_doeditpreview();
return "";
} catch (Exception e9) {
ShowError(e9,"__main_rotate_click");
return "";
}
}
private string __main_showhelptimed_click() {
try{
__main_helplabel.Text = "CapSure will take a shot of your screen after a number of seconds has elapsed.";
__main_label10.Text = "Help: Timed Capture";
__main_helppanel.Top = 0;
__main_helppanel.Height = __main_typetimed.Top;
__main_helplabel.Height = __main_helppanel.Height-__main_helplabel.Top-__main_helplabel.Left;
__main_helppanel.Visible = bool.Parse("true".ToLower(cul));
return "";
} catch (Exception e22) {
ShowError(e22,"__main_showhelptimed_click");
return "";
}
}
/// <summary>
/// Builds the path by walking parent links up to the root, prepending each node's text and a
/// backslash, then cuts the root's text off the front. For Root &gt; Docs &gt; Pics this gives
/// "Root\Docs\Pics" and then "\Docs\Pics". __main_st_node1 is left on the root.
/// </summary>
private string __main_st_getselectedpath() {
string _path="";
try{
__main_st_node1.Value = __main_st_tv.SelectedNode;
_path = __main_st_node1.Text;
while (!(__main_st_node1.IsRoot.ToString(cul).ToLower(cul) == "true")) {
__main_st_node2.Value = __main_st_node1.Value;
__main_st_node1.Value = __main_st_node2.Parent;
_path = __main_st_node1.Text+"\\"+_path;
}
return this.Other.SubString(_path,__main_st_node1.Text.Length,_path.Length-__main_st_node1.Text.Length);
} catch (Exception e19) {
ShowError(e19,"__main_st_getselectedpath");
return "";
}
}
private string __main_typescreen_click() {
try{
__main_applist.Items.Clear();
return "";
} catch (Exception e5) {
ShowError(e5,"__main_typescreen_click");
return "";
}
}
/// <summary>
/// Starting a drag records the start corner and draws a zero-size rectangle at once through the
/// mouse-move handler.
/// </summary>
private string __main_edit_mousedown(string var__main_x,string var__main_y) {
try{
var__main_editboxactive = "true";
var__main_editx1 = var__main_x;
var__main_edity1 = var__main_y;
__main_edit_mousemove(var__main_x,var__main_y);
return "";
} catch (Exception e6) {
ShowError(e6,"__main_edit_mousedown");
return "";
}
}
private string __main_settingscancel_click() {
try{
// Unlike the OK handler, this one marks the close as a cancel before closing; __main_viewer_click
// sets the same flag back to "false".
var__main_closethroughcancel = "true";
__main_form3.close();
return "";
} catch (Exception e8) {
ShowError(e8,"__main_settingscancel_click");
return "";
}
}
#endregion
}
}
