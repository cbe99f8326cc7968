/*
 * Builds the whole user interface and its dispatch tables in one pass. initialize first maps each
 * handler name to a delegate in htSubs. It then creates six forms and their panels, inputs, labels
 * and menus, plus a file dialog and three ArrayLists, and stores each one in htControls under the
 * same string it assigns to its name property. Ordinary controls join their container by reference
 * through Controls.Add, while menus join their parent by passing the parent's name string to
 * AddToObject. Every handler is registered before the first control is built, and every menu
 * parent is in htControls before any child names it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Telnorel.EnhancedControls;


#pragma warning disable 109

namespace Telnorel {
	public partial class b4p {

		/// <summary>
		/// Takes no arguments and returns nothing; its whole effect is the fields it assigns and
		/// the two tables it fills. The steps run in a fixed order. Handler registration comes
		/// first. Then each form is built, followed by the controls and menus that belong to it, so
		/// each container and each menu parent already exists when a child refers to it. Moving a
		/// block above its container's block would break that order.
		/// </summary>
		private void initialize()
		{
			// Each of the 88 keys is "__main_" plus a lowercase name, and each value wraps the
			// same-named method. Which wrapper type is used (del0, del1 or del2) must fit that
			// method's parameter list, since C# only builds a delegate from a method whose
			// signature matches it. Keys pair a control name with an event suffix: the menu item
			// __main_obscureblur gets __main_obscureblur_click, and the form __main_form2 gets
			// __main_form2_show and __main_form2_close.
			htSubs.Add("__main_obscureblur_click", new del0(__main_obscureblur_click));
			htSubs.Add("__main_showcommandhelp_click", new del0(__main_showcommandhelp_click));
			// The three __main_edit mouse entries (mouseup here, mousedown and mousemove further
			// down) are the only mouse handlers in the table, and all three are wrapped in del2.
			// If one handler's parameters change, its wrapper type here has to change with it, or
			// this line stops compiling.
			htSubs.Add("__main_edit_mouseup", new del2(__main_edit_mouseup));
			htSubs.Add("__main_lnkquicksilent_click", new del0(__main_lnkquicksilent_click));
			// Form-level entries come in show and close pairs for __main_form2, __main_form3,
			// __main_edit, __main_about and __main_treeholder. __main_form1 has only a close entry
			// in this table.
			htSubs.Add("__main_form2_show", new del0(__main_form2_show));
			htSubs.Add("__main_treeholder_close", new del0(__main_treeholder_close));
			htSubs.Add("__main_shootsettings_click", new del0(__main_shootsettings_click));
			htSubs.Add("__main_close_click", new del0(__main_close_click));
			htSubs.Add("__main_savesettings", new del0(__main_savesettings));
			htSubs.Add("__main_changetovga", new del0(__main_changetovga));
			// The resize entries use "flib" plus a form name (flibform3, flibform2, flibedit,
			// flibabout, flibtreeholder, plus a bare flib). These are del0 handlers like the click
			// and show entries, not del2 like the mouse ones.
			htSubs.Add("__main_flibform3_resize", new del0(__main_flibform3_resize));
			htSubs.Add("__main_imageresize_click", new del0(__main_imageresize_click));
			// __main_createshortcut, __main_docapture and the two selectionchanged handlers share
			// the del2 wrapper with the mouse handlers. Method names that do not end in an event
			// suffix are still registered here, so they can be looked up by name like any event
			// handler.
			htSubs.Add("__main_createshortcut", new del2(__main_createshortcut));
			htSubs.Add("__main_helpclose_click", new del0(__main_helpclose_click));
			htSubs.Add("__main_treeviewok_click", new del0(__main_treeviewok_click));
			htSubs.Add("__main_restoreselection", new del0(__main_restoreselection));
			htSubs.Add("__main_lnkshootsilent_click", new del0(__main_lnkshootsilent_click));
			htSubs.Add("__main_shoot_click", new del0(__main_shoot_click));
			htSubs.Add("__main_settingsbrowse_click", new del0(__main_settingsbrowse_click));
			htSubs.Add("__main_docapture", new del2(__main_docapture));
			htSubs.Add("__main_editundo_click", new del0(__main_editundo_click));
			htSubs.Add("__main_showhelpfilename_click", new del0(__main_showhelpfilename_click));
			// The st_ group is split across wrappers. st_addfolders, st_addfolderpath,
			// st_firstcall and st_loadfoldertree use del1, while st_getselectedpath and
			// st_tv_afterselect use del0. A new st_ helper must pick the wrapper that matches its
			// own parameters, not copy its neighbours.
			htSubs.Add("__main_st_addfolders", new del1(__main_st_addfolders));
			htSubs.Add("__main_obscurerainbow_click", new del0(__main_obscurerainbow_click));
			htSubs.Add("__main_closeedit_click", new del0(__main_closeedit_click));
			// The start-up handler is registered like every other entry; nothing in this method
			// calls it, so its effects begin only when something invokes it through the table or
			// directly.
			htSubs.Add("__main_app_start", new del0(__main_app_start));
			htSubs.Add("__main_dopreview", new del0(__main_dopreview));
			htSubs.Add("__main_typeapp_click", new del0(__main_typeapp_click));
			htSubs.Add("__main_edit_show", new del0(__main_edit_show));
			htSubs.Add("__main_closeabout_click", new del0(__main_closeabout_click));
			htSubs.Add("__main_editsave_click", new del0(__main_editsave_click));
			htSubs.Add("__main_resizeok_click", new del0(__main_resizeok_click));
			htSubs.Add("__main_form2_close", new del0(__main_form2_close));
			htSubs.Add("__main_getsettings", new del0(__main_getsettings));
			htSubs.Add("__main_handlecommandline", new del0(__main_handlecommandline));
			// The two list boxes created below, __main_applist on __main_form3 and
			// __main_viewlistbox on __main_form2, each have a selectionchanged entry, and both use
			// del2.
			htSubs.Add("__main_applist_selectionchanged", new del2(__main_applist_selectionchanged));
			htSubs.Add("__main_returnfilename", new del0(__main_returnfilename));
			htSubs.Add("__main_crop_click", new del0(__main_crop_click));
			htSubs.Add("__main_treeholder_show", new del0(__main_treeholder_show));
			htSubs.Add("__main_emboss_click", new del0(__main_emboss_click));
			htSubs.Add("__main_about_show", new del0(__main_about_show));
			htSubs.Add("__main_form3_close", new del0(__main_form3_close));
			htSubs.Add("__main_st_addfolderpath", new del1(__main_st_addfolderpath));
			htSubs.Add("__main_edit_close", new del0(__main_edit_close));
			htSubs.Add("__main_flibtreeholder_resize", new del0(__main_flibtreeholder_resize));
			htSubs.Add("__main_about_close", new del0(__main_about_close));
			htSubs.Add("__main_st_firstcall", new del1(__main_st_firstcall));
			htSubs.Add("__main_num5_valuechanged", new del0(__main_num5_valuechanged));
			htSubs.Add("__main_viewok_click", new del0(__main_viewok_click));
			htSubs.Add("__main_flibabout_resize", new del0(__main_flibabout_resize));
			htSubs.Add("__main_editcaption_click", new del0(__main_editcaption_click));
			htSubs.Add("__main_form1_close", new del0(__main_form1_close));
			htSubs.Add("__main_lnkquick_click", new del0(__main_lnkquick_click));
			htSubs.Add("__main_num4_valuechanged", new del0(__main_num4_valuechanged));
			htSubs.Add("__main_showedit_click", new del0(__main_showedit_click));
			htSubs.Add("__main_showhelpapp_click", new del0(__main_showhelpapp_click));
			htSubs.Add("__main_obscure", new del0(__main_obscure));
			htSubs.Add("__main_treeviewcancel_click", new del0(__main_treeviewcancel_click));
			// The obscure menu items' click handlers (blur, rainbow, random) use del0.
			// __main_obscurefilter and __main_obscure have no matching menu item below, and
			// __main_obscurefilter alone of these uses del1.
			htSubs.Add("__main_obscurefilter", new del1(__main_obscurefilter));
			htSubs.Add("__main_settingscancel_click", new del0(__main_settingscancel_click));
			htSubs.Add("__main_edit_mousedown", new del2(__main_edit_mousedown));
			htSubs.Add("__main_typescreen_click", new del0(__main_typescreen_click));
			htSubs.Add("__main_st_getselectedpath", new del0(__main_st_getselectedpath));
			htSubs.Add("__main_showhelptimed_click", new del0(__main_showhelptimed_click));
			htSubs.Add("__main_rotate_click", new del0(__main_rotate_click));
			htSubs.Add("__main_obscurerandom_click", new del0(__main_obscurerandom_click));
			htSubs.Add("__main_doeditpreview", new del0(__main_doeditpreview));
			htSubs.Add("__main_st_loadfoldertree", new del1(__main_st_loadfoldertree));
			htSubs.Add("__main_settingsok_click", new del0(__main_settingsok_click));
			htSubs.Add("__main_settingssoundbrowse_click", new del0(__main_settingssoundbrowse_click));
			htSubs.Add("__main_showhelprepeat_click", new del0(__main_showhelprepeat_click));
			htSubs.Add("__main_resizecancel_click", new del0(__main_resizecancel_click));
			htSubs.Add("__main_st_tv_afterselect", new del0(__main_st_tv_afterselect));
			htSubs.Add("__main_listapps", new del0(__main_listapps));
			htSubs.Add("__main_darker_click", new del0(__main_darker_click));
			htSubs.Add("__main_flibform2_resize", new del0(__main_flibform2_resize));
			htSubs.Add("__main_flibedit_resize", new del0(__main_flibedit_resize));
			htSubs.Add("__main_edit_mousemove", new del2(__main_edit_mousemove));
			htSubs.Add("__main_viewer_click", new del0(__main_viewer_click));
			htSubs.Add("__main_brighter_click", new del0(__main_brighter_click));
			htSubs.Add("__main_lnkshoot_click", new del0(__main_lnkshoot_click));
			htSubs.Add("__main_form3_show", new del0(__main_form3_show));
			htSubs.Add("__main_viewlistbox_selectionchanged", new del2(__main_viewlistbox_selectionchanged));
			htSubs.Add("__main_viewclose_click", new del0(__main_viewclose_click));
			htSubs.Add("__main_typetimed_click", new del0(__main_typetimed_click));
			htSubs.Add("__main_showabout_click", new del0(__main_showabout_click));
			htSubs.Add("__main_flib_resize", new del0(__main_flib_resize));
			// This is the last of the 88 registrations; from here on the method only builds
			// objects and records them in htControls. Each key is distinct within this list.
			htSubs.Add("__main_viewbrowse_click", new del0(__main_viewbrowse_click));

			//Controls
			#region __main_treeholder
			__main_treeholder = new Telnorel.EnhancedControls.CEnhancedForm(this);
			// This string, the htControls key a few lines down and any AddToObject argument that
			// names this form must stay identical. Renaming one without the others separates the
			// menu tree from its form.
			__main_treeholder.name = "__main_treeholder";
			__main_treeholder.Text = "";
			// An int of -1 is 0xFFFFFFFF, so alpha, red, green and blue are all 255: opaque white.
			// The -16777216 used as ForeColor throughout is 0xFF000000, opaque black.
			__main_treeholder.BackColor = System.Drawing.Color.FromArgb(-1);
			// Paints the form's graphics surface with its own BackColor over a rectangle from 0,0
			// to the form's current Width and Height, so the fill covers only the size the form
			// has at this point. A fresh SolidBrush is built for the call and not kept. Five of
			// the six forms repeat this step with -1 (white); __main_form3 uses -2302756.
			__main_treeholder.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_treeholder.BackColor), 0, 0, __main_treeholder.Width, __main_treeholder.Height);
			// Forms, buttons, text boxes, panels, images, check boxes, radio buttons, up-downs and
			// menus each call AddEvents once. Labels, the ArrayLists and the file dialog never do.
			__main_treeholder.AddEvents();
			htControls.Add("__main_treeholder", __main_treeholder);
			#endregion
			#region __main_treeviewok
			// Menu items get no position or size, only a caption, Enabled and Checked flags, and a
			// parent named by string. This one and __main_treeviewcancel are the only items on
			// __main_treeholder, which has no other controls.
			__main_treeviewok = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_treeviewok.name = "__main_treeviewok";
			__main_treeviewok.Text = "OK";
			__main_treeviewok.Enabled = true;
			__main_treeviewok.Checked = false;
			// The parent is passed by name rather than by reference. __main_treeholder was stored
			// in htControls just above. Every AddToObject call in this method likewise names an
			// entry added earlier, and new menu items should keep to that.
			__main_treeviewok.AddToObject("__main_treeholder");
			__main_treeviewok.AddEvents();
			htControls.Add("__main_treeviewok", __main_treeviewok);
			#endregion
			#region __main_treeviewcancel
			__main_treeviewcancel = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_treeviewcancel.name = "__main_treeviewcancel";
			__main_treeviewcancel.Text = "Cancel";
			__main_treeviewcancel.Enabled = true;
			__main_treeviewcancel.Checked = false;
			__main_treeviewcancel.AddToObject("__main_treeholder");
			__main_treeviewcancel.AddEvents();
			htControls.Add("__main_treeviewcancel", __main_treeviewcancel);
			#endregion
			#region __main_form2
			// __main_form2 holds a folder text box with a browse button on the top row, a list box
			// on the left and an image with a label on the right, plus OK and Close menu items.
			__main_form2 = new Telnorel.EnhancedControls.CEnhancedForm(this);
			__main_form2.name = "__main_form2";
			__main_form2.Text = "Form2";
			__main_form2.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_form2.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_form2.BackColor), 0, 0, __main_form2.Width, __main_form2.Height);
			__main_form2.AddEvents();
			htControls.Add("__main_form2", __main_form2);
			#endregion
			#region __main_viewlabel
			// Labels are created, sized, coloured and added to their container without an
			// AddEvents call, so no events are wired for them here.
			__main_viewlabel = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_viewlabel.name = "__main_viewlabel";
			__main_viewlabel.Left = 105;
			__main_viewlabel.Top = 100;
			__main_viewlabel.Width = 75;
			__main_viewlabel.Height = 55;
			__main_viewlabel.Text = "Label";
			__main_viewlabel.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_viewlabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_viewlabel.Enabled = true;
			__main_viewlabel.Visible = true;
			// Rebuilds the font from the control's current family name and style, changing only
			// the size to 9 points. System.Drawing.Font is immutable, so a new size needs a new
			// Font object. Every Font line in this method follows this pattern.
			__main_viewlabel.Font = new System.Drawing.Font(__main_viewlabel.Font.Name, 9.0f, __main_viewlabel.Font.Style);
			__main_form2.Controls.Add(__main_viewlabel);
			htControls.Add("__main_viewlabel", __main_viewlabel);
			#endregion
			#region __main_viewlistbox
			// Spans x 5 to 100 (left 5 plus width 95) and y 35 to 260, leaving a 5-pixel gap
			// before __main_viewimage, which starts at x=105.
			__main_viewlistbox = new Telnorel.EnhancedControls.CEnhancedListBox(this);
			__main_viewlistbox.name = "__main_viewlistbox";
			__main_viewlistbox.Left = 5;
			__main_viewlistbox.Top = 35;
			__main_viewlistbox.Width = 95;
			__main_viewlistbox.Height = 225;
			__main_viewlistbox.Text = "";
			__main_viewlistbox.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_viewlistbox.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_viewlistbox.Enabled = true;
			__main_viewlistbox.Visible = true;
			__main_viewlistbox.Font = new System.Drawing.Font(__main_viewlistbox.Font.Name, 8.0f, __main_viewlistbox.Font.Style);
			__main_form2.Controls.Add(__main_viewlistbox);
			htControls.Add("__main_viewlistbox", __main_viewlistbox);
			// Here AddEvents comes after the control is stored in htControls. For buttons, text
			// boxes and images it comes before the control is added to its container. Only the
			// list boxes and the combo (__main_viewlistbox, __main_applist and
			// __main_settingsformat) use this later order.
			__main_viewlistbox.AddEvents();
			#endregion
			#region __main_viewimage
			// The only image control in this method. It covers x 105 to 225 and y 35 to 195 on
			// __main_form2.
			__main_viewimage = new Telnorel.EnhancedControls.CEnhancedImage(this);
			__main_viewimage.name = "__main_viewimage";
			__main_viewimage.Left = 105;
			__main_viewimage.Top = 35;
			__main_viewimage.Width = 120;
			__main_viewimage.Height = 160;
			__main_viewimage.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_viewimage.Enabled = true;
			__main_viewimage.Visible = true;
			// The image mode is set by a string, not an enum. If the value is misspelled, the
			// compiler cannot catch it.
			__main_viewimage.MyImageMode = "cStretchImage";
			__main_viewimage.AddEvents();
			__main_form2.Controls.Add(__main_viewimage);
			htControls.Add("__main_viewimage", __main_viewimage);
			#endregion
			#region __main_viewimagelist
			// A plain ArrayList, not a control, yet stored in htControls like the controls. Code
			// that walks htControls therefore cannot assume every value is a Control.
			// __main_imagelist3 and __main_imagelist1 are built the same way, with no parent and
			// no AddEvents.
			__main_viewimagelist = new System.Collections.ArrayList();
			htControls.Add("__main_viewimagelist", __main_viewimagelist);
			#endregion
			#region __main_viewbrowse
			// Starts at x=205, exactly where __main_viewfolder ends (left 5 plus width 200), and
			// shares its top of 10 and height of 20, so the two read as one row.
			__main_viewbrowse = new Telnorel.EnhancedControls.CEnhancedButton(this);
			__main_viewbrowse.name = "__main_viewbrowse";
			__main_viewbrowse.Left = 205;
			__main_viewbrowse.Top = 10;
			__main_viewbrowse.Width = 20;
			__main_viewbrowse.Height = 20;
			__main_viewbrowse.Text = "...";
			__main_viewbrowse.BackColor = System.Drawing.Color.FromArgb(-2830136);
			__main_viewbrowse.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_viewbrowse.Enabled = true;
			__main_viewbrowse.Visible = true;
			__main_viewbrowse.Font = new System.Drawing.Font(__main_viewbrowse.Font.Name, 9.0f, __main_viewbrowse.Font.Style);
			__main_viewbrowse.AddEvents();
			__main_form2.Controls.Add(__main_viewbrowse);
			htControls.Add("__main_viewbrowse", __main_viewbrowse);
			#endregion
			#region __main_viewfolder
			// A single-line text box (multiline false) that starts empty. It sits above
			// __main_viewlistbox with the same left edge of 5.
			__main_viewfolder = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
			__main_viewfolder.name = "__main_viewfolder";
			__main_viewfolder.Left = 5;
			__main_viewfolder.Top = 10;
			__main_viewfolder.Width = 200;
			__main_viewfolder.Height = 20;
			__main_viewfolder.Text = "";
			__main_viewfolder.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_viewfolder.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_viewfolder.Enabled = true;
			__main_viewfolder.Visible = true;
			__main_viewfolder.Font = new System.Drawing.Font(__main_viewfolder.Font.Name, 8.0f, __main_viewfolder.Font.Style);
			__main_viewfolder.multiline = false;
			__main_viewfolder.AddEvents();
			__main_form2.Controls.Add(__main_viewfolder);
			htControls.Add("__main_viewfolder", __main_viewfolder);
			#endregion
			#region __main_viewok
			// OK and Close are both menu items on __main_form2, with click handlers
			// __main_viewok_click and __main_viewclose_click registered above.
			__main_viewok = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_viewok.name = "__main_viewok";
			__main_viewok.Text = "OK";
			__main_viewok.Enabled = true;
			__main_viewok.Checked = false;
			__main_viewok.AddToObject("__main_form2");
			__main_viewok.AddEvents();
			htControls.Add("__main_viewok", __main_viewok);
			#endregion
			#region __main_viewclose
			__main_viewclose = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_viewclose.name = "__main_viewclose";
			__main_viewclose.Text = "Close";
			__main_viewclose.Enabled = true;
			__main_viewclose.Checked = false;
			__main_viewclose.AddToObject("__main_form2");
			__main_viewclose.AddEvents();
			htControls.Add("__main_viewclose", __main_viewclose);
			#endregion
			#region __main_edit
			// __main_edit holds the hidden resize panel, a hidden 1-pixel text box, a caption text
			// box and the Edit and Close menus; its caption is "Form6".
			__main_edit = new Telnorel.EnhancedControls.CEnhancedForm(this);
			__main_edit.name = "__main_edit";
			__main_edit.Text = "Form6";
			__main_edit.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_edit.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_edit.BackColor), 0, 0, __main_edit.Width, __main_edit.Height);
			__main_edit.AddEvents();
			htControls.Add("__main_edit", __main_edit);
			#endregion
			#region __main_resizepanel
			// Hidden at start. It spans the full 240-pixel width of the edit form's lower part:
			// top 110 plus height 155 reaches y=265. Controls added to it below use coordinates
			// relative to the panel, not to __main_edit.
			__main_resizepanel = new Telnorel.EnhancedControls.CEnhancedPanel(this);
			__main_resizepanel.name = "__main_resizepanel";
			__main_resizepanel.Left = 0;
			__main_resizepanel.Top = 110;
			__main_resizepanel.Width = 240;
			__main_resizepanel.Height = 155;
			__main_resizepanel.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_resizepanel.Enabled = true;
			__main_resizepanel.Visible = false;
			__main_resizepanel.AddEvents();
			__main_edit.Controls.Add(__main_resizepanel);
			htControls.Add("__main_resizepanel", __main_resizepanel);
			#endregion
			#region __main_resizecancel
			// __main_resizecancel (left 125) and __main_resizeok (left 10) share top 130 and a 75
			// by 23 size. 130 plus 23 is 153, so both end 2 pixels above the panel's 155-pixel
			// bottom edge.
			__main_resizecancel = new Telnorel.EnhancedControls.CEnhancedButton(this);
			__main_resizecancel.name = "__main_resizecancel";
			__main_resizecancel.Left = 125;
			__main_resizecancel.Top = 130;
			__main_resizecancel.Width = 75;
			__main_resizecancel.Height = 23;
			__main_resizecancel.Text = "Cancel";
			__main_resizecancel.BackColor = System.Drawing.Color.FromArgb(-2830136);
			__main_resizecancel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_resizecancel.Enabled = true;
			__main_resizecancel.Visible = true;
			__main_resizecancel.Font = new System.Drawing.Font(__main_resizecancel.Font.Name, 9.0f, __main_resizecancel.Font.Style);
			__main_resizecancel.AddEvents();
			__main_resizepanel.Controls.Add(__main_resizecancel);
			htControls.Add("__main_resizecancel", __main_resizecancel);
			#endregion
			#region __main_resizeok
			__main_resizeok = new Telnorel.EnhancedControls.CEnhancedButton(this);
			__main_resizeok.name = "__main_resizeok";
			__main_resizeok.Left = 10;
			__main_resizeok.Top = 130;
			__main_resizeok.Width = 75;
			__main_resizeok.Height = 23;
			__main_resizeok.Text = "OK";
			__main_resizeok.BackColor = System.Drawing.Color.FromArgb(-2830136);
			__main_resizeok.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_resizeok.Enabled = true;
			__main_resizeok.Visible = true;
			__main_resizeok.Font = new System.Drawing.Font(__main_resizeok.Font.Name, 9.0f, __main_resizeok.Font.Style);
			__main_resizeok.AddEvents();
			__main_resizepanel.Controls.Add(__main_resizeok);
			htControls.Add("__main_resizeok", __main_resizeok);
			#endregion
			#region __main_label23
			// Its text is a placeholder containing a literal x, as is __main_label20's; nothing in
			// this method puts a number into either.
			__main_label23 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label23.name = "__main_label23";
			__main_label23.Left = 0;
			__main_label23.Top = 100;
			__main_label23.Width = 230;
			__main_label23.Height = 20;
			__main_label23.Text = "Approx. x kb";
			__main_label23.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label23.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label23.Enabled = true;
			__main_label23.Visible = true;
			__main_label23.Font = new System.Drawing.Font(__main_label23.Font.Name, 9.0f, __main_label23.Font.Style);
			__main_resizepanel.Controls.Add(__main_label23);
			htControls.Add("__main_label23", __main_label23);
			#endregion
			#region __main_label22
			__main_label22 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label22.name = "__main_label22";
			__main_label22.Left = 105;
			__main_label22.Top = 75;
			__main_label22.Width = 20;
			__main_label22.Height = 20;
			__main_label22.Text = "x";
			__main_label22.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label22.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label22.Enabled = true;
			__main_label22.Visible = true;
			__main_label22.Font = new System.Drawing.Font(__main_label22.Font.Name, 9.0f, __main_label22.Font.Style);
			__main_resizepanel.Controls.Add(__main_label22);
			htControls.Add("__main_label22", __main_label22);
			#endregion
			#region __main_num5
			// Maximum is 100 and Value 0; no Minimum is set here, so the lower bound is whatever
			// the control starts with. __main_num4 is configured identically.
			__main_num5 = new Telnorel.EnhancedControls.CEnhancedNumUpDown(this);
			__main_num5.name = "__main_num5";
			__main_num5.Left = 140;
			__main_num5.Top = 75;
			__main_num5.Width = 60;
			__main_num5.Maximum = new decimal(100);
			__main_num5.Value = new decimal(0);
			__main_num5.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_num5.Enabled = true;
			__main_num5.Visible = true;
			__main_num5.AddEvents();
			__main_resizepanel.Controls.Add(__main_num5);
			htControls.Add("__main_num5", __main_num5);
			#endregion
			#region __main_num4
			// At top 75, __main_label21 ("New: ", x 0 to 50), __main_num4 (x 45 to 105), the "x"
			// label __main_label22 (x 105 to 125) and __main_num5 (from x 140) form one row of the
			// resize panel.
			__main_num4 = new Telnorel.EnhancedControls.CEnhancedNumUpDown(this);
			__main_num4.name = "__main_num4";
			__main_num4.Left = 45;
			__main_num4.Top = 75;
			__main_num4.Width = 60;
			__main_num4.Maximum = new decimal(100);
			__main_num4.Value = new decimal(0);
			__main_num4.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_num4.Enabled = true;
			__main_num4.Visible = true;
			__main_num4.AddEvents();
			__main_resizepanel.Controls.Add(__main_num4);
			htControls.Add("__main_num4", __main_num4);
			#endregion
			#region __main_label21
			__main_label21 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label21.name = "__main_label21";
			__main_label21.Left = 0;
			__main_label21.Top = 75;
			__main_label21.Width = 50;
			__main_label21.Height = 20;
			__main_label21.Text = "New: ";
			__main_label21.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label21.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label21.Enabled = true;
			__main_label21.Visible = true;
			__main_label21.Font = new System.Drawing.Font(__main_label21.Font.Name, 9.0f, __main_label21.Font.Style);
			__main_resizepanel.Controls.Add(__main_label21);
			htControls.Add("__main_label21", __main_label21);
			#endregion
			#region __main_label20
			__main_label20 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label20.name = "__main_label20";
			__main_label20.Left = 0;
			__main_label20.Top = 55;
			__main_label20.Width = 230;
			__main_label20.Height = 20;
			__main_label20.Text = "Approx. x kb";
			__main_label20.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label20.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label20.Enabled = true;
			__main_label20.Visible = true;
			__main_label20.Font = new System.Drawing.Font(__main_label20.Font.Name, 9.0f, __main_label20.Font.Style);
			__main_resizepanel.Controls.Add(__main_label20);
			htControls.Add("__main_label20", __main_label20);
			#endregion
			#region __main_label19
			// The panel's labels stack downward: a title at top 10, "Current: " at 35, a size line
			// at 55, the input row at 75, a second size line at 100 and the buttons at 130.
			__main_label19 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label19.name = "__main_label19";
			__main_label19.Left = 0;
			__main_label19.Top = 35;
			__main_label19.Width = 230;
			__main_label19.Height = 20;
			__main_label19.Text = "Current: ";
			__main_label19.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label19.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label19.Enabled = true;
			__main_label19.Visible = true;
			__main_label19.Font = new System.Drawing.Font(__main_label19.Font.Name, 9.0f, __main_label19.Font.Style);
			__main_resizepanel.Controls.Add(__main_label19);
			htControls.Add("__main_label19", __main_label19);
			#endregion
			#region __main_label17
			// -16776961 is 0xFF0000FF, opaque blue, and the fore colour -1 is white, giving a
			// coloured title strip 235 pixels wide across the panel's top. __main_label10 in the
			// help panel uses the same pair.
			__main_label17 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label17.name = "__main_label17";
			__main_label17.Left = 0;
			__main_label17.Top = 10;
			__main_label17.Width = 235;
			__main_label17.Height = 20;
			__main_label17.Text = " CapSure Image Resize";
			__main_label17.BackColor = System.Drawing.Color.FromArgb(-16776961);
			__main_label17.ForeColor = System.Drawing.Color.FromArgb(-1);
			__main_label17.Enabled = true;
			__main_label17.Visible = true;
			__main_label17.Font = new System.Drawing.Font(__main_label17.Font.Name, 9.0f, __main_label17.Font.Style);
			__main_resizepanel.Controls.Add(__main_label17);
			htControls.Add("__main_label17", __main_label17);
			#endregion
			#region __main_textbox11
			// Kept invisible, 1 pixel wide and with a 1-point font. It is added to __main_edit
			// directly, not to the resize panel, so its visibility does not follow the panel's.
			__main_textbox11 = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
			__main_textbox11.name = "__main_textbox11";
			__main_textbox11.Left = 0;
			__main_textbox11.Top = 0;
			__main_textbox11.Width = 1;
			__main_textbox11.Height = 15;
			__main_textbox11.Text = "TextBox11";
			__main_textbox11.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_textbox11.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_textbox11.Enabled = true;
			__main_textbox11.Visible = false;
			__main_textbox11.Font = new System.Drawing.Font(__main_textbox11.Font.Name, 1.0f, __main_textbox11.Font.Style);
			__main_textbox11.multiline = false;
			__main_textbox11.AddEvents();
			__main_edit.Controls.Add(__main_textbox11);
			htControls.Add("__main_textbox11", __main_textbox11);
			#endregion
			#region __main_caption
			// Prefilled with instructions for the user. It sits at 30,10 on __main_edit itself,
			// above the resize panel's top of 110, so the two never cover each other.
			__main_caption = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
			__main_caption.name = "__main_caption";
			__main_caption.Left = 30;
			__main_caption.Top = 10;
			__main_caption.Width = 75;
			__main_caption.Height = 22;
			__main_caption.Text = "Add a caption here and choose Edit -> Add Caption";
			__main_caption.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_caption.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_caption.Enabled = true;
			__main_caption.Visible = true;
			__main_caption.Font = new System.Drawing.Font(__main_caption.Font.Name, 9.0f, __main_caption.Font.Style);
			__main_caption.multiline = false;
			__main_caption.AddEvents();
			__main_edit.Controls.Add(__main_caption);
			htControls.Add("__main_caption", __main_caption);
			#endregion
			#region __main_imagelist3
			__main_imagelist3 = new System.Collections.ArrayList();
			htControls.Add("__main_imagelist3", __main_imagelist3);
			#endregion
			#region __main_editfile
			// Builds the edit form's menu tree. "Edit" holds Selection (three obscure items, a
			// separator, Emboss, Crop), Image (Add Caption, Resize, Rotate, Brighter, Darker),
			// Undo All and Save. Close sits beside it on the form. Each leaf has a matching _click
			// handler registered above; the parent items have none.
			__main_editfile = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_editfile.name = "__main_editfile";
			__main_editfile.Text = "Edit";
			__main_editfile.Enabled = true;
			__main_editfile.Checked = false;
			__main_editfile.AddToObject("__main_edit");
			__main_editfile.AddEvents();
			htControls.Add("__main_editfile", __main_editfile);
			#endregion
			#region __main_selection
			// A submenu, not a command: its parent is the menu item __main_editfile, created just
			// above, rather than a form.
			__main_selection = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_selection.name = "__main_selection";
			__main_selection.Text = "Selection";
			__main_selection.Enabled = true;
			__main_selection.Checked = false;
			__main_selection.AddToObject("__main_editfile");
			__main_selection.AddEvents();
			htControls.Add("__main_selection", __main_selection);
			#endregion
			#region __main_obscureblur
			__main_obscureblur = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_obscureblur.name = "__main_obscureblur";
			__main_obscureblur.Text = "Obscure: Blur";
			__main_obscureblur.Enabled = true;
			__main_obscureblur.Checked = false;
			__main_obscureblur.AddToObject("__main_selection");
			__main_obscureblur.AddEvents();
			htControls.Add("__main_obscureblur", __main_obscureblur);
			#endregion
			#region __main_obscurerainbow
			__main_obscurerainbow = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_obscurerainbow.name = "__main_obscurerainbow";
			__main_obscurerainbow.Text = "Obscure: Rainbow";
			__main_obscurerainbow.Enabled = true;
			__main_obscurerainbow.Checked = false;
			__main_obscurerainbow.AddToObject("__main_selection");
			__main_obscurerainbow.AddEvents();
			htControls.Add("__main_obscurerainbow", __main_obscurerainbow);
			#endregion
			#region __main_obscurerandom
			__main_obscurerandom = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_obscurerandom.name = "__main_obscurerandom";
			__main_obscurerandom.Text = "Obscure: Random";
			__main_obscurerandom.Enabled = true;
			__main_obscurerandom.Checked = false;
			__main_obscurerandom.AddToObject("__main_selection");
			__main_obscurerandom.AddEvents();
			htControls.Add("__main_obscurerandom", __main_obscurerandom);
			#endregion
			#region __main_menu32
			// The caption is a single dash, which a standard MenuItem draws as a separator line.
			// __main_menuline2 and __main_menuline1 use the same caption, and none of the three
			// has a handler.
			__main_menu32 = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_menu32.name = "__main_menu32";
			__main_menu32.Text = "-";
			__main_menu32.Enabled = true;
			__main_menu32.Checked = false;
			__main_menu32.AddToObject("__main_selection");
			__main_menu32.AddEvents();
			htControls.Add("__main_menu32", __main_menu32);
			#endregion
			#region __main_emboss
			__main_emboss = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_emboss.name = "__main_emboss";
			__main_emboss.Text = "Emboss";
			__main_emboss.Enabled = true;
			__main_emboss.Checked = false;
			__main_emboss.AddToObject("__main_selection");
			__main_emboss.AddEvents();
			htControls.Add("__main_emboss", __main_emboss);
			#endregion
			#region __main_crop
			__main_crop = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_crop.name = "__main_crop";
			__main_crop.Text = "Crop";
			__main_crop.Enabled = true;
			__main_crop.Checked = false;
			__main_crop.AddToObject("__main_selection");
			__main_crop.AddEvents();
			htControls.Add("__main_crop", __main_crop);
			#endregion
			#region __main_image
			__main_image = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_image.name = "__main_image";
			__main_image.Text = "Image";
			__main_image.Enabled = true;
			__main_image.Checked = false;
			__main_image.AddToObject("__main_editfile");
			__main_image.AddEvents();
			htControls.Add("__main_image", __main_image);
			#endregion
			#region __main_editcaption
			__main_editcaption = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_editcaption.name = "__main_editcaption";
			__main_editcaption.Text = "Add Caption";
			__main_editcaption.Enabled = true;
			__main_editcaption.Checked = false;
			__main_editcaption.AddToObject("__main_image");
			__main_editcaption.AddEvents();
			htControls.Add("__main_editcaption", __main_editcaption);
			#endregion
			#region __main_imageresize
			__main_imageresize = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_imageresize.name = "__main_imageresize";
			__main_imageresize.Text = "Resize";
			__main_imageresize.Enabled = true;
			__main_imageresize.Checked = false;
			__main_imageresize.AddToObject("__main_image");
			__main_imageresize.AddEvents();
			htControls.Add("__main_imageresize", __main_imageresize);
			#endregion
			#region __main_rotate
			__main_rotate = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_rotate.name = "__main_rotate";
			__main_rotate.Text = "Rotate";
			__main_rotate.Enabled = true;
			__main_rotate.Checked = false;
			__main_rotate.AddToObject("__main_image");
			__main_rotate.AddEvents();
			htControls.Add("__main_rotate", __main_rotate);
			#endregion
			#region __main_brighter
			__main_brighter = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_brighter.name = "__main_brighter";
			__main_brighter.Text = "Brighter";
			__main_brighter.Enabled = true;
			__main_brighter.Checked = false;
			__main_brighter.AddToObject("__main_image");
			__main_brighter.AddEvents();
			htControls.Add("__main_brighter", __main_brighter);
			#endregion
			#region __main_darker
			__main_darker = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_darker.name = "__main_darker";
			__main_darker.Text = "Darker";
			__main_darker.Enabled = true;
			__main_darker.Checked = false;
			__main_darker.AddToObject("__main_image");
			__main_darker.AddEvents();
			htControls.Add("__main_darker", __main_darker);
			#endregion
			#region __main_editundo
			__main_editundo = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_editundo.name = "__main_editundo";
			__main_editundo.Text = "Undo All";
			__main_editundo.Enabled = true;
			__main_editundo.Checked = false;
			__main_editundo.AddToObject("__main_editfile");
			__main_editundo.AddEvents();
			htControls.Add("__main_editundo", __main_editundo);
			#endregion
			#region __main_editsave
			__main_editsave = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_editsave.name = "__main_editsave";
			__main_editsave.Text = "Save";
			__main_editsave.Enabled = true;
			__main_editsave.Checked = false;
			__main_editsave.AddToObject("__main_editfile");
			__main_editsave.AddEvents();
			htControls.Add("__main_editsave", __main_editsave);
			#endregion
			#region __main_closeedit
			// Attaches to __main_edit itself, so it is a sibling of the "Edit" menu rather than
			// one of its items.
			__main_closeedit = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_closeedit.name = "__main_closeedit";
			__main_closeedit.Text = "Close";
			__main_closeedit.Enabled = true;
			__main_closeedit.Checked = false;
			__main_closeedit.AddToObject("__main_edit");
			__main_closeedit.AddEvents();
			htControls.Add("__main_closeedit", __main_closeedit);
			#endregion
			#region __main_form1
			// The form that shows the title caption. Its only control is the hidden preview label;
			// everything else on it is the menu bar built below.
			__main_form1 = new Telnorel.EnhancedControls.CEnhancedForm(this);
			__main_form1.name = "__main_form1";
			__main_form1.Text = "CapSure";
			__main_form1.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_form1.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_form1.BackColor), 0, 0, __main_form1.Width, __main_form1.Height);
			__main_form1.AddEvents();
			htControls.Add("__main_form1", __main_form1);
			#endregion
			#region __main_previewinfo
			// Hidden at start, 75 by 16 at 15,215 in an 8-point font. Its -2302756 background
			// matches the BackColor of __main_form3 rather than the white used elsewhere.
			__main_previewinfo = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_previewinfo.name = "__main_previewinfo";
			__main_previewinfo.Left = 15;
			__main_previewinfo.Top = 215;
			__main_previewinfo.Width = 75;
			__main_previewinfo.Height = 16;
			__main_previewinfo.Text = "";
			__main_previewinfo.BackColor = System.Drawing.Color.FromArgb(-2302756);
			__main_previewinfo.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_previewinfo.Enabled = true;
			__main_previewinfo.Visible = false;
			__main_previewinfo.Font = new System.Drawing.Font(__main_previewinfo.Font.Name, 8.0f, __main_previewinfo.Font.Style);
			__main_form1.Controls.Add(__main_previewinfo);
			htControls.Add("__main_previewinfo", __main_previewinfo);
			#endregion
			#region __main_imagelist1
			__main_imagelist1 = new System.Collections.ArrayList();
			htControls.Add("__main_imagelist1", __main_imagelist1);
			#endregion
			#region __main_shoot
			// This item and its sibling __main_settings both start disabled, and nothing in this
			// method enables either. The whole menu on __main_form1 stays unusable until other
			// code sets Enabled on them.
			__main_shoot = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_shoot.name = "__main_shoot";
			__main_shoot.Text = "CapSure Now";
			__main_shoot.Enabled = false;
			__main_shoot.Checked = false;
			__main_shoot.AddToObject("__main_form1");
			__main_shoot.AddEvents();
			htControls.Add("__main_shoot", __main_shoot);
			#endregion
			#region __main_settings
			// A submenu of eight items, in order: Settings, Browser, Edit, separator, Help, About,
			// separator, Close. Items appear in the order they are attached, so moving a block
			// here reorders the menu.
			__main_settings = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_settings.name = "__main_settings";
			__main_settings.Text = "Options";
			__main_settings.Enabled = false;
			__main_settings.Checked = false;
			__main_settings.AddToObject("__main_form1");
			__main_settings.AddEvents();
			htControls.Add("__main_settings", __main_settings);
			#endregion
			#region __main_shootsettings
			__main_shootsettings = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_shootsettings.name = "__main_shootsettings";
			__main_shootsettings.Text = "Settings";
			__main_shootsettings.Enabled = true;
			__main_shootsettings.Checked = false;
			__main_shootsettings.AddToObject("__main_settings");
			__main_shootsettings.AddEvents();
			htControls.Add("__main_shootsettings", __main_shootsettings);
			#endregion
			#region __main_viewer
			__main_viewer = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_viewer.name = "__main_viewer";
			__main_viewer.Text = "Browser";
			__main_viewer.Enabled = true;
			__main_viewer.Checked = false;
			__main_viewer.AddToObject("__main_settings");
			__main_viewer.AddEvents();
			htControls.Add("__main_viewer", __main_viewer);
			#endregion
			#region __main_showedit
			__main_showedit = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_showedit.name = "__main_showedit";
			__main_showedit.Text = "Edit";
			// Starts disabled, inside a parent that is itself disabled, so it needs its own
			// Enabled change as well as the parent's before it can be chosen.
			__main_showedit.Enabled = false;
			__main_showedit.Checked = false;
			__main_showedit.AddToObject("__main_settings");
			__main_showedit.AddEvents();
			htControls.Add("__main_showedit", __main_showedit);
			#endregion
			#region __main_menuline2
			__main_menuline2 = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_menuline2.name = "__main_menuline2";
			__main_menuline2.Text = "-";
			__main_menuline2.Enabled = true;
			__main_menuline2.Checked = false;
			__main_menuline2.AddToObject("__main_settings");
			__main_menuline2.AddEvents();
			htControls.Add("__main_menuline2", __main_menuline2);
			#endregion
			#region __main_showcommandhelp
			__main_showcommandhelp = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_showcommandhelp.name = "__main_showcommandhelp";
			__main_showcommandhelp.Text = "Help";
			__main_showcommandhelp.Enabled = true;
			__main_showcommandhelp.Checked = false;
			__main_showcommandhelp.AddToObject("__main_settings");
			__main_showcommandhelp.AddEvents();
			htControls.Add("__main_showcommandhelp", __main_showcommandhelp);
			#endregion
			#region __main_showabout
			__main_showabout = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_showabout.name = "__main_showabout";
			__main_showabout.Text = "About";
			__main_showabout.Enabled = true;
			__main_showabout.Checked = false;
			__main_showabout.AddToObject("__main_settings");
			__main_showabout.AddEvents();
			htControls.Add("__main_showabout", __main_showabout);
			#endregion
			#region __main_menuline1
			__main_menuline1 = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_menuline1.name = "__main_menuline1";
			__main_menuline1.Text = "-";
			__main_menuline1.Enabled = true;
			__main_menuline1.Checked = false;
			__main_menuline1.AddToObject("__main_settings");
			__main_menuline1.AddEvents();
			htControls.Add("__main_menuline1", __main_menuline1);
			#endregion
			#region __main_close
			__main_close = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_close.name = "__main_close";
			__main_close.Text = "Close";
			__main_close.Enabled = true;
			__main_close.Checked = false;
			__main_close.AddToObject("__main_settings");
			__main_close.AddEvents();
			htControls.Add("__main_close", __main_close);
			#endregion
			#region __main_about
			// __main_about holds a multiline text box, two labels and a menu of Close and
			// ShortCuts; its back colour is white like most forms.
			__main_about = new Telnorel.EnhancedControls.CEnhancedForm(this);
			__main_about.name = "__main_about";
			__main_about.Text = "About";
			__main_about.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_about.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_about.BackColor), 0, 0, __main_about.Width, __main_about.Height);
			__main_about.AddEvents();
			htControls.Add("__main_about", __main_about);
			#endregion
			#region __main_textbox8
			// Multiline and 210 by 125. It starts with placeholder text, and nothing in this
			// method replaces it.
			__main_textbox8 = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
			__main_textbox8.name = "__main_textbox8";
			__main_textbox8.Left = 15;
			__main_textbox8.Top = 35;
			__main_textbox8.Width = 210;
			__main_textbox8.Height = 125;
			__main_textbox8.Text = "TextBox8";
			__main_textbox8.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_textbox8.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_textbox8.Enabled = true;
			__main_textbox8.Visible = true;
			__main_textbox8.Font = new System.Drawing.Font(__main_textbox8.Font.Name, 8.0f, __main_textbox8.Font.Style);
			__main_textbox8.multiline = true;
			__main_textbox8.AddEvents();
			__main_about.Controls.Add(__main_textbox8);
			htControls.Add("__main_textbox8", __main_textbox8);
			#endregion
			#region __main_label15
			// Placed right after the title label: __main_label14 spans x 15 to 115, and this one
			// starts at 115 in a smaller 8-point font.
			__main_label15 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label15.name = "__main_label15";
			__main_label15.Left = 115;
			__main_label15.Top = 15;
			__main_label15.Width = 165;
			__main_label15.Height = 25;
			__main_label15.Text = "© 2008 Sample Author";
			__main_label15.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label15.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label15.Enabled = true;
			__main_label15.Visible = true;
			__main_label15.Font = new System.Drawing.Font(__main_label15.Font.Name, 8.0f, __main_label15.Font.Style);
			__main_about.Controls.Add(__main_label15);
			htControls.Add("__main_label15", __main_label15);
			#endregion
			#region __main_label14
			// At 14 points this is the largest font set anywhere in this method.
			__main_label14 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label14.name = "__main_label14";
			__main_label14.Left = 15;
			__main_label14.Top = 10;
			__main_label14.Width = 100;
			__main_label14.Height = 25;
			__main_label14.Text = "Capsure";
			__main_label14.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label14.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label14.Enabled = true;
			__main_label14.Visible = true;
			__main_label14.Font = new System.Drawing.Font(__main_label14.Font.Name, 14.0f, __main_label14.Font.Style);
			__main_about.Controls.Add(__main_label14);
			htControls.Add("__main_label14", __main_label14);
			#endregion
			#region __main_closeabout
			__main_closeabout = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_closeabout.name = "__main_closeabout";
			__main_closeabout.Text = "Close";
			__main_closeabout.Enabled = true;
			__main_closeabout.Checked = false;
			__main_closeabout.AddToObject("__main_about");
			__main_closeabout.AddEvents();
			htControls.Add("__main_closeabout", __main_closeabout);
			#endregion
			#region __main_shortcuts
			// A submenu of __main_about with four items: Shoot, Shoot Silent, Quick and Quick
			// Silent. Each item has a __main_lnk..._click handler registered above; the submenu
			// itself has none.
			__main_shortcuts = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_shortcuts.name = "__main_shortcuts";
			__main_shortcuts.Text = "ShortCuts";
			__main_shortcuts.Enabled = true;
			__main_shortcuts.Checked = false;
			__main_shortcuts.AddToObject("__main_about");
			__main_shortcuts.AddEvents();
			htControls.Add("__main_shortcuts", __main_shortcuts);
			#endregion
			#region __main_lnkshoot
			__main_lnkshoot = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_lnkshoot.name = "__main_lnkshoot";
			__main_lnkshoot.Text = "Shoot";
			__main_lnkshoot.Enabled = true;
			__main_lnkshoot.Checked = false;
			__main_lnkshoot.AddToObject("__main_shortcuts");
			__main_lnkshoot.AddEvents();
			htControls.Add("__main_lnkshoot", __main_lnkshoot);
			#endregion
			#region __main_lnkshootsilent
			__main_lnkshootsilent = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_lnkshootsilent.name = "__main_lnkshootsilent";
			__main_lnkshootsilent.Text = "Shoot Silent";
			__main_lnkshootsilent.Enabled = true;
			__main_lnkshootsilent.Checked = false;
			__main_lnkshootsilent.AddToObject("__main_shortcuts");
			__main_lnkshootsilent.AddEvents();
			htControls.Add("__main_lnkshootsilent", __main_lnkshootsilent);
			#endregion
			#region __main_lnkquick
			__main_lnkquick = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_lnkquick.name = "__main_lnkquick";
			__main_lnkquick.Text = "Quick";
			__main_lnkquick.Enabled = true;
			__main_lnkquick.Checked = false;
			__main_lnkquick.AddToObject("__main_shortcuts");
			__main_lnkquick.AddEvents();
			htControls.Add("__main_lnkquick", __main_lnkquick);
			#endregion
			#region __main_lnkquicksilent
			__main_lnkquicksilent = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_lnkquicksilent.name = "__main_lnkquicksilent";
			__main_lnkquicksilent.Text = "Quick Silent";
			__main_lnkquicksilent.Enabled = true;
			__main_lnkquicksilent.Checked = false;
			__main_lnkquicksilent.AddToObject("__main_shortcuts");
			__main_lnkquicksilent.AddEvents();
			htControls.Add("__main_lnkquicksilent", __main_lnkquicksilent);
			#endregion
			#region __main_form3
			// The settings form. Unlike the other five forms, which use -1 (white), its BackColor
			// is -2302756, the same value as __main_previewinfo. Most of its controls still set -1
			// individually.
			__main_form3 = new Telnorel.EnhancedControls.CEnhancedForm(this);
			__main_form3.name = "__main_form3";
			__main_form3.Text = "Form3";
			__main_form3.BackColor = System.Drawing.Color.FromArgb(-2302756);
			__main_form3.graphics.FillRectangle(new System.Drawing.SolidBrush(__main_form3.BackColor), 0, 0, __main_form3.Width, __main_form3.Height);
			__main_form3.AddEvents();
			htControls.Add("__main_form3", __main_form3);
			#endregion
			#region __main_opendialog1
			// Filter pairs a display name with a pattern, separated by '|', so the dialog lists
			// only files matching *.wav. It is a standard OpenFileDialog with no parent and no
			// AddEvents call, stored in htControls like the ArrayLists.
			__main_opendialog1 = new System.Windows.Forms.OpenFileDialog();
			__main_opendialog1.Filter = "wav Files|*.wav";
			htControls.Add("__main_opendialog1", __main_opendialog1);
			#endregion
			#region __main_settingssoundbrowse
			// Shares top 248 with the "Play Sound" check box and __main_settingssoundname;
			// together they make the bottom row of __main_form3.
			__main_settingssoundbrowse = new Telnorel.EnhancedControls.CEnhancedButton(this);
			__main_settingssoundbrowse.name = "__main_settingssoundbrowse";
			__main_settingssoundbrowse.Left = 210;
			__main_settingssoundbrowse.Top = 248;
			__main_settingssoundbrowse.Width = 20;
			__main_settingssoundbrowse.Height = 20;
			__main_settingssoundbrowse.Text = "...";
			__main_settingssoundbrowse.BackColor = System.Drawing.Color.FromArgb(-2830136);
			__main_settingssoundbrowse.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_settingssoundbrowse.Enabled = true;
			__main_settingssoundbrowse.Visible = true;
			__main_settingssoundbrowse.Font = new System.Drawing.Font(__main_settingssoundbrowse.Font.Name, 9.0f, __main_settingssoundbrowse.Font.Style);
			__main_settingssoundbrowse.AddEvents();
			__main_form3.Controls.Add(__main_settingssoundbrowse);
			htControls.Add("__main_settingssoundbrowse", __main_settingssoundbrowse);
			#endregion
			#region __main_settingssoundname
			// Starts with the same text as __main_settingsfolder, so both boxes read alike until
			// code sets them.
			__main_settingssoundname = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
			__main_settingssoundname.name = "__main_settingssoundname";
			__main_settingssoundname.Left = 60;
			__main_settingssoundname.Top = 248;
			__main_settingssoundname.Width = 153;
			__main_settingssoundname.Height = 20;
			__main_settingssoundname.Text = "Folder";
			__main_settingssoundname.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_settingssoundname.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_settingssoundname.Enabled = true;
			__main_settingssoundname.Visible = true;
			__main_settingssoundname.Font = new System.Drawing.Font(__main_settingssoundname.Font.Name, 8.0f, __main_settingssoundname.Font.Style);
			__main_settingssoundname.multiline = false;
			__main_settingssoundname.AddEvents();
			__main_form3.Controls.Add(__main_settingssoundname);
			htControls.Add("__main_settingssoundname", __main_settingssoundname);
			#endregion
			#region __main_settingssound
			__main_settingssound = new Telnorel.EnhancedControls.CEnhancedCheckBox(this);
			__main_settingssound.name = "__main_settingssound";
			__main_settingssound.Left = 5;
			__main_settingssound.Top = 248;
			__main_settingssound.Width = 95;
			__main_settingssound.Height = 20;
			__main_settingssound.Text = "Play Sound";
			__main_settingssound.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_settingssound.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_settingssound.Enabled = true;
			__main_settingssound.Visible = true;
			__main_settingssound.Checked = false;
			__main_settingssound.Font = new System.Drawing.Font(__main_settingssound.Font.Name, 9.0f, __main_settingssound.Font.Style);
			__main_settingssound.AddEvents();
			__main_form3.Controls.Add(__main_settingssound);
			htControls.Add("__main_settingssound", __main_settingssound);
			#endregion
			#region __main_helppanel
			// Hidden at start: a blue 225 by 110 panel at 10,5 holding a help title, a close
			// button and a multiline text box. It is added to __main_form3 before __main_panel1.
			__main_helppanel = new Telnorel.EnhancedControls.CEnhancedPanel(this);
			__main_helppanel.name = "__main_helppanel";
			__main_helppanel.Left = 10;
			__main_helppanel.Top = 5;
			__main_helppanel.Width = 225;
			__main_helppanel.Height = 110;
			__main_helppanel.BackColor = System.Drawing.Color.FromArgb(-16776961);
			__main_helppanel.Enabled = true;
			__main_helppanel.Visible = false;
			__main_helppanel.AddEvents();
			__main_form3.Controls.Add(__main_helppanel);
			htControls.Add("__main_helppanel", __main_helppanel);
			#endregion
			#region __main_settingsfilename
			__main_settingsfilename = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
			__main_settingsfilename.name = "__main_settingsfilename";
			__main_settingsfilename.Left = 65;
			__main_settingsfilename.Top = 200;
			__main_settingsfilename.Width = 153;
			__main_settingsfilename.Height = 20;
			__main_settingsfilename.Text = "FileName";
			__main_settingsfilename.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_settingsfilename.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_settingsfilename.Enabled = true;
			__main_settingsfilename.Visible = true;
			__main_settingsfilename.Font = new System.Drawing.Font(__main_settingsfilename.Font.Name, 8.0f, __main_settingsfilename.Font.Style);
			__main_settingsfilename.multiline = false;
			__main_settingsfilename.AddEvents();
			__main_form3.Controls.Add(__main_settingsfilename);
			htControls.Add("__main_settingsfilename", __main_settingsfilename);
			#endregion
			#region __main_settingsrepeattotal
			// This up-down shares the Maximum of 100 and Value of 0 with __main_settingsrepeattime
			// below.
			__main_settingsrepeattotal = new Telnorel.EnhancedControls.CEnhancedNumUpDown(this);
			__main_settingsrepeattotal.name = "__main_settingsrepeattotal";
			__main_settingsrepeattotal.Left = 55;
			__main_settingsrepeattotal.Top = 180;
			__main_settingsrepeattotal.Width = 48;
			__main_settingsrepeattotal.Maximum = new decimal(100);
			__main_settingsrepeattotal.Value = new decimal(0);
			__main_settingsrepeattotal.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_settingsrepeattotal.Enabled = true;
			__main_settingsrepeattotal.Visible = true;
			__main_settingsrepeattotal.AddEvents();
			__main_form3.Controls.Add(__main_settingsrepeattotal);
			htControls.Add("__main_settingsrepeattotal", __main_settingsrepeattotal);
			#endregion
			#region __main_settingsrepeattime
			__main_settingsrepeattime = new Telnorel.EnhancedControls.CEnhancedNumUpDown(this);
			__main_settingsrepeattime.name = "__main_settingsrepeattime";
			__main_settingsrepeattime.Left = 100;
			__main_settingsrepeattime.Top = 150;
			__main_settingsrepeattime.Width = 48;
			__main_settingsrepeattime.Maximum = new decimal(100);
			__main_settingsrepeattime.Value = new decimal(0);
			__main_settingsrepeattime.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_settingsrepeattime.Enabled = true;
			__main_settingsrepeattime.Visible = true;
			__main_settingsrepeattime.AddEvents();
			__main_form3.Controls.Add(__main_settingsrepeattime);
			htControls.Add("__main_settingsrepeattime", __main_settingsrepeattime);
			#endregion
			#region __main_settingstime
			// Value 5 makes this the only one of the five up-down controls in this method that
			// starts above 0.
			__main_settingstime = new Telnorel.EnhancedControls.CEnhancedNumUpDown(this);
			__main_settingstime.name = "__main_settingstime";
			__main_settingstime.Left = 121;
			__main_settingstime.Top = 120;
			__main_settingstime.Width = 48;
			__main_settingstime.Maximum = new decimal(100);
			__main_settingstime.Value = new decimal(5);
			__main_settingstime.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_settingstime.Enabled = true;
			__main_settingstime.Visible = true;
			__main_settingstime.AddEvents();
			__main_form3.Controls.Add(__main_settingstime);
			htControls.Add("__main_settingstime", __main_settingstime);
			#endregion
			#region __main_helplabel
			// Despite its name, this is a multiline text box, not a label. Left 10 plus width 205
			// ends at 215 inside the 225-wide panel, and top 35 plus height 65 ends at 100 inside
			// its 110-pixel height.
			__main_helplabel = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
			__main_helplabel.name = "__main_helplabel";
			__main_helplabel.Left = 10;
			__main_helplabel.Top = 35;
			__main_helplabel.Width = 205;
			__main_helplabel.Height = 65;
			__main_helplabel.Text = "TextBox7";
			__main_helplabel.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_helplabel.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_helplabel.Enabled = true;
			__main_helplabel.Visible = true;
			__main_helplabel.Font = new System.Drawing.Font(__main_helplabel.Font.Name, 9.0f, __main_helplabel.Font.Style);
			__main_helplabel.multiline = true;
			__main_helplabel.AddEvents();
			__main_helppanel.Controls.Add(__main_helplabel);
			htControls.Add("__main_helplabel", __main_helplabel);
			#endregion
			#region __main_settingsbrowse
			// Starts at x=213, exactly where __main_settingsfolder ends (left 60 plus width 153),
			// on the same top of 232.
			__main_settingsbrowse = new Telnorel.EnhancedControls.CEnhancedButton(this);
			__main_settingsbrowse.name = "__main_settingsbrowse";
			__main_settingsbrowse.Left = 213;
			__main_settingsbrowse.Top = 232;
			__main_settingsbrowse.Width = 20;
			__main_settingsbrowse.Height = 20;
			__main_settingsbrowse.Text = "...";
			__main_settingsbrowse.BackColor = System.Drawing.Color.FromArgb(-2830136);
			__main_settingsbrowse.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_settingsbrowse.Enabled = true;
			__main_settingsbrowse.Visible = true;
			__main_settingsbrowse.Font = new System.Drawing.Font(__main_settingsbrowse.Font.Name, 9.0f, __main_settingsbrowse.Font.Style);
			__main_settingsbrowse.AddEvents();
			__main_form3.Controls.Add(__main_settingsbrowse);
			htControls.Add("__main_settingsbrowse", __main_settingsbrowse);
			#endregion
			#region __main_settingsfolder
			__main_settingsfolder = new Telnorel.EnhancedControls.CEnhancedTextBox(this);
			__main_settingsfolder.name = "__main_settingsfolder";
			__main_settingsfolder.Left = 60;
			__main_settingsfolder.Top = 232;
			__main_settingsfolder.Width = 153;
			__main_settingsfolder.Height = 20;
			__main_settingsfolder.Text = "Folder";
			__main_settingsfolder.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_settingsfolder.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_settingsfolder.Enabled = true;
			__main_settingsfolder.Visible = true;
			__main_settingsfolder.Font = new System.Drawing.Font(__main_settingsfolder.Font.Name, 8.0f, __main_settingsfolder.Font.Style);
			__main_settingsfolder.multiline = false;
			__main_settingsfolder.AddEvents();
			__main_form3.Controls.Add(__main_settingsfolder);
			htControls.Add("__main_settingsfolder", __main_settingsfolder);
			#endregion
			#region __main_label11
			__main_label11 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label11.name = "__main_label11";
			__main_label11.Left = 5;
			__main_label11.Top = 235;
			__main_label11.Width = 60;
			__main_label11.Height = 20;
			__main_label11.Text = "Save To: ";
			__main_label11.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label11.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label11.Enabled = true;
			__main_label11.Visible = true;
			__main_label11.Font = new System.Drawing.Font(__main_label11.Font.Name, 9.0f, __main_label11.Font.Style);
			__main_form3.Controls.Add(__main_label11);
			htControls.Add("__main_label11", __main_label11);
			#endregion
			#region __main_helpclose
			// -65536 is 0xFFFF0000, opaque red, with white text. It spans x 200 to 216 in the
			// 225-wide help panel, and its 7-point font is the smallest here apart from the hidden
			// 1-point text box.
			__main_helpclose = new Telnorel.EnhancedControls.CEnhancedButton(this);
			__main_helpclose.name = "__main_helpclose";
			__main_helpclose.Left = 200;
			__main_helpclose.Top = 5;
			__main_helpclose.Width = 16;
			__main_helpclose.Height = 16;
			__main_helpclose.Text = "X";
			__main_helpclose.BackColor = System.Drawing.Color.FromArgb(-65536);
			__main_helpclose.ForeColor = System.Drawing.Color.FromArgb(-1);
			__main_helpclose.Enabled = true;
			__main_helpclose.Visible = true;
			__main_helpclose.Font = new System.Drawing.Font(__main_helpclose.Font.Name, 7.0f, __main_helpclose.Font.Style);
			__main_helpclose.AddEvents();
			__main_helppanel.Controls.Add(__main_helpclose);
			htControls.Add("__main_helpclose", __main_helpclose);
			#endregion
			#region __main_label10
			__main_label10 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label10.name = "__main_label10";
			__main_label10.Left = 10;
			__main_label10.Top = 5;
			__main_label10.Width = 170;
			__main_label10.Height = 20;
			__main_label10.Text = "Help";
			__main_label10.BackColor = System.Drawing.Color.FromArgb(-16776961);
			__main_label10.ForeColor = System.Drawing.Color.FromArgb(-1);
			__main_label10.Enabled = true;
			__main_label10.Visible = true;
			__main_label10.Font = new System.Drawing.Font(__main_label10.Font.Name, 9.0f, __main_label10.Font.Style);
			__main_helppanel.Controls.Add(__main_label10);
			htControls.Add("__main_label10", __main_label10);
			#endregion
			#region __main_label8
			// Starts at x=103, where __main_settingsrepeattotal ends (left 55 plus width 48), and
			// follows it as the trailing word of that row.
			__main_label8 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label8.name = "__main_label8";
			__main_label8.Left = 103;
			__main_label8.Top = 175;
			__main_label8.Width = 80;
			__main_label8.Height = 20;
			__main_label8.Text = "shots";
			__main_label8.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label8.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label8.Enabled = true;
			__main_label8.Visible = true;
			__main_label8.Font = new System.Drawing.Font(__main_label8.Font.Name, 9.0f, __main_label8.Font.Style);
			__main_form3.Controls.Add(__main_label8);
			htControls.Add("__main_label8", __main_label8);
			#endregion
			#region __main_label7
			__main_label7 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label7.name = "__main_label7";
			__main_label7.Left = 23;
			__main_label7.Top = 175;
			__main_label7.Width = 45;
			__main_label7.Height = 20;
			__main_label7.Text = "up to ";
			__main_label7.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label7.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label7.Enabled = true;
			__main_label7.Visible = true;
			__main_label7.Font = new System.Drawing.Font(__main_label7.Font.Name, 9.0f, __main_label7.Font.Style);
			__main_form3.Controls.Add(__main_label7);
			htControls.Add("__main_label7", __main_label7);
			#endregion
			#region __main_label6
			// Starts at x=149, one pixel past __main_settingsrepeattime's right edge (left 100
			// plus width 48 is 148).
			__main_label6 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label6.name = "__main_label6";
			__main_label6.Left = 149;
			__main_label6.Top = 155;
			__main_label6.Width = 50;
			__main_label6.Height = 20;
			__main_label6.Text = "secs";
			__main_label6.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label6.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label6.Enabled = true;
			__main_label6.Visible = true;
			__main_label6.Font = new System.Drawing.Font(__main_label6.Font.Name, 9.0f, __main_label6.Font.Style);
			__main_form3.Controls.Add(__main_label6);
			htControls.Add("__main_label6", __main_label6);
			#endregion
			#region __main_label5
			// Starts at x=170, one pixel past __main_settingstime's right edge (left 121 plus
			// width 48 is 169).
			__main_label5 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label5.name = "__main_label5";
			__main_label5.Left = 170;
			__main_label5.Top = 120;
			__main_label5.Width = 40;
			__main_label5.Height = 20;
			__main_label5.Text = "secs";
			__main_label5.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label5.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label5.Enabled = true;
			__main_label5.Visible = true;
			__main_label5.Font = new System.Drawing.Font(__main_label5.Font.Name, 9.0f, __main_label5.Font.Style);
			__main_form3.Controls.Add(__main_label5);
			htControls.Add("__main_label5", __main_label5);
			#endregion
			#region __main_label4
			__main_label4 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label4.name = "__main_label4";
			__main_label4.Left = 60;
			__main_label4.Top = 115;
			__main_label4.Width = 70;
			__main_label4.Height = 25;
			__main_label4.Text = "Capture in ";
			__main_label4.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label4.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label4.Enabled = true;
			__main_label4.Visible = true;
			__main_label4.Font = new System.Drawing.Font(__main_label4.Font.Name, 9.0f, __main_label4.Font.Style);
			__main_form3.Controls.Add(__main_label4);
			htControls.Add("__main_label4", __main_label4);
			#endregion
			#region __main_settingsrepeat
			// Starts unchecked at 5,150, on the same row as __main_settingsrepeattime (top 150)
			// and left of it.
			__main_settingsrepeat = new Telnorel.EnhancedControls.CEnhancedCheckBox(this);
			__main_settingsrepeat.name = "__main_settingsrepeat";
			__main_settingsrepeat.Left = 5;
			__main_settingsrepeat.Top = 150;
			__main_settingsrepeat.Width = 105;
			__main_settingsrepeat.Height = 20;
			__main_settingsrepeat.Text = "Repeat every";
			__main_settingsrepeat.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_settingsrepeat.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_settingsrepeat.Enabled = true;
			__main_settingsrepeat.Visible = true;
			__main_settingsrepeat.Checked = false;
			__main_settingsrepeat.Font = new System.Drawing.Font(__main_settingsrepeat.Font.Name, 9.0f, __main_settingsrepeat.Font.Style);
			__main_settingsrepeat.AddEvents();
			__main_form3.Controls.Add(__main_settingsrepeat);
			htControls.Add("__main_settingsrepeat", __main_settingsrepeat);
			#endregion
			#region __main_settingsformat
			// No items are added to the combo here and its Text starts empty, so its choices must
			// be filled elsewhere before it offers anything.
			__main_settingsformat = new Telnorel.EnhancedControls.CEnhancedCombo(this);
			__main_settingsformat.name = "__main_settingsformat";
			__main_settingsformat.Left = 95;
			__main_settingsformat.Top = 203;
			__main_settingsformat.Width = 45;
			__main_settingsformat.Height = 20;
			__main_settingsformat.Text = "";
			__main_settingsformat.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_settingsformat.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_settingsformat.Enabled = true;
			__main_settingsformat.Visible = true;
			__main_settingsformat.Font = new System.Drawing.Font(__main_settingsformat.Font.Name, 8.0f, __main_settingsformat.Font.Style);
			__main_form3.Controls.Add(__main_settingsformat);
			htControls.Add("__main_settingsformat", __main_settingsformat);
			__main_settingsformat.AddEvents();
			#endregion
			#region __main_label3
			__main_label3 = new Telnorel.EnhancedControls.CEnhancedLabel(this);
			__main_label3.name = "__main_label3";
			__main_label3.Left = 5;
			__main_label3.Top = 205;
			__main_label3.Width = 60;
			__main_label3.Height = 20;
			__main_label3.Text = "Save As: ";
			__main_label3.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_label3.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_label3.Enabled = true;
			__main_label3.Visible = true;
			__main_label3.Font = new System.Drawing.Font(__main_label3.Font.Name, 9.0f, __main_label3.Font.Style);
			__main_form3.Controls.Add(__main_label3);
			htControls.Add("__main_label3", __main_label3);
			#endregion
			#region __main_applist
			// Sits at 135,30, on the same row as the "Application" radio button (top 30); its
			// selection changes are routed to __main_applist_selectionchanged.
			__main_applist = new Telnorel.EnhancedControls.CEnhancedListBox(this);
			__main_applist.name = "__main_applist";
			__main_applist.Left = 135;
			__main_applist.Top = 30;
			__main_applist.Width = 100;
			__main_applist.Height = 50;
			__main_applist.Text = "";
			__main_applist.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_applist.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_applist.Enabled = true;
			__main_applist.Visible = true;
			__main_applist.Font = new System.Drawing.Font(__main_applist.Font.Name, 8.0f, __main_applist.Font.Style);
			__main_form3.Controls.Add(__main_applist);
			htControls.Add("__main_applist", __main_applist);
			__main_applist.AddEvents();
			#endregion
			#region __main_panel1
			// Spans 240 by 270 from 0,0 on __main_form3. Its children's coordinates therefore
			// coincide with the form's, and they line up with the form3 controls added earlier.
			__main_panel1 = new Telnorel.EnhancedControls.CEnhancedPanel(this);
			__main_panel1.name = "__main_panel1";
			__main_panel1.Left = 0;
			__main_panel1.Top = 0;
			__main_panel1.Width = 240;
			__main_panel1.Height = 270;
			__main_panel1.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_panel1.Enabled = true;
			__main_panel1.Visible = true;
			__main_panel1.AddEvents();
			__main_form3.Controls.Add(__main_panel1);
			htControls.Add("__main_panel1", __main_panel1);
			#endregion
			#region __main_showhelpfilename
			// All four "?" buttons sit at x=215 on __main_panel1. Their tops (30, 120, 155 and
			// 200) match the rows of the application list, the timed delay, the repeat settings
			// and the file name field.
			__main_showhelpfilename = new Telnorel.EnhancedControls.CEnhancedButton(this);
			__main_showhelpfilename.name = "__main_showhelpfilename";
			__main_showhelpfilename.Left = 215;
			__main_showhelpfilename.Top = 200;
			__main_showhelpfilename.Width = 20;
			__main_showhelpfilename.Height = 20;
			__main_showhelpfilename.Text = "?";
			__main_showhelpfilename.BackColor = System.Drawing.Color.FromArgb(-16776961);
			__main_showhelpfilename.ForeColor = System.Drawing.Color.FromArgb(-1);
			__main_showhelpfilename.Enabled = true;
			__main_showhelpfilename.Visible = true;
			__main_showhelpfilename.Font = new System.Drawing.Font(__main_showhelpfilename.Font.Name, 9.0f, __main_showhelpfilename.Font.Style);
			__main_showhelpfilename.AddEvents();
			__main_panel1.Controls.Add(__main_showhelpfilename);
			htControls.Add("__main_showhelpfilename", __main_showhelpfilename);
			#endregion
			#region __main_showhelptimed
			__main_showhelptimed = new Telnorel.EnhancedControls.CEnhancedButton(this);
			__main_showhelptimed.name = "__main_showhelptimed";
			__main_showhelptimed.Left = 215;
			__main_showhelptimed.Top = 120;
			__main_showhelptimed.Width = 20;
			__main_showhelptimed.Height = 20;
			__main_showhelptimed.Text = "?";
			__main_showhelptimed.BackColor = System.Drawing.Color.FromArgb(-16776961);
			__main_showhelptimed.ForeColor = System.Drawing.Color.FromArgb(-1);
			__main_showhelptimed.Enabled = true;
			__main_showhelptimed.Visible = true;
			__main_showhelptimed.Font = new System.Drawing.Font(__main_showhelptimed.Font.Name, 9.0f, __main_showhelptimed.Font.Style);
			__main_showhelptimed.AddEvents();
			__main_panel1.Controls.Add(__main_showhelptimed);
			htControls.Add("__main_showhelptimed", __main_showhelptimed);
			#endregion
			#region __main_showhelprepeat
			__main_showhelprepeat = new Telnorel.EnhancedControls.CEnhancedButton(this);
			__main_showhelprepeat.name = "__main_showhelprepeat";
			__main_showhelprepeat.Left = 215;
			__main_showhelprepeat.Top = 155;
			__main_showhelprepeat.Width = 20;
			__main_showhelprepeat.Height = 20;
			__main_showhelprepeat.Text = "?";
			__main_showhelprepeat.BackColor = System.Drawing.Color.FromArgb(-16776961);
			__main_showhelprepeat.ForeColor = System.Drawing.Color.FromArgb(-1);
			__main_showhelprepeat.Enabled = true;
			__main_showhelprepeat.Visible = true;
			__main_showhelprepeat.Font = new System.Drawing.Font(__main_showhelprepeat.Font.Name, 9.0f, __main_showhelprepeat.Font.Style);
			__main_showhelprepeat.AddEvents();
			__main_panel1.Controls.Add(__main_showhelprepeat);
			htControls.Add("__main_showhelprepeat", __main_showhelprepeat);
			#endregion
			#region __main_showhelpapp
			__main_showhelpapp = new Telnorel.EnhancedControls.CEnhancedButton(this);
			__main_showhelpapp.name = "__main_showhelpapp";
			__main_showhelpapp.Left = 215;
			__main_showhelpapp.Top = 30;
			__main_showhelpapp.Width = 20;
			__main_showhelpapp.Height = 20;
			__main_showhelpapp.Text = "?";
			__main_showhelpapp.BackColor = System.Drawing.Color.FromArgb(-16776961);
			__main_showhelpapp.ForeColor = System.Drawing.Color.FromArgb(-1);
			__main_showhelpapp.Enabled = true;
			__main_showhelpapp.Visible = true;
			__main_showhelpapp.Font = new System.Drawing.Font(__main_showhelpapp.Font.Name, 9.0f, __main_showhelpapp.Font.Style);
			__main_showhelpapp.AddEvents();
			__main_panel1.Controls.Add(__main_showhelpapp);
			htControls.Add("__main_showhelpapp", __main_showhelpapp);
			#endregion
			#region __main_typetimed
			// The three radio buttons (Screen at top 5, Application at 30, Timed at 115) all share
			// __main_panel1 as their container.
			__main_typetimed = new Telnorel.EnhancedControls.CEnhancedRadioBtn(this);
			__main_typetimed.name = "__main_typetimed";
			__main_typetimed.Left = 5;
			__main_typetimed.Top = 115;
			__main_typetimed.Width = 65;
			__main_typetimed.Height = 20;
			__main_typetimed.Text = "Timed";
			__main_typetimed.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_typetimed.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_typetimed.Enabled = true;
			__main_typetimed.Visible = true;
			__main_typetimed.Checked = false;
			__main_typetimed.Font = new System.Drawing.Font(__main_typetimed.Font.Name, 9.0f, __main_typetimed.Font.Style);
			__main_typetimed.AddEvents();
			__main_panel1.Controls.Add(__main_typetimed);
			htControls.Add("__main_typetimed", __main_typetimed);
			#endregion
			#region __main_typeapp
			__main_typeapp = new Telnorel.EnhancedControls.CEnhancedRadioBtn(this);
			__main_typeapp.name = "__main_typeapp";
			__main_typeapp.Left = 5;
			__main_typeapp.Top = 30;
			__main_typeapp.Width = 100;
			__main_typeapp.Height = 20;
			__main_typeapp.Text = "Application";
			__main_typeapp.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_typeapp.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_typeapp.Enabled = true;
			__main_typeapp.Visible = true;
			__main_typeapp.Checked = false;
			__main_typeapp.Font = new System.Drawing.Font(__main_typeapp.Font.Name, 9.0f, __main_typeapp.Font.Style);
			__main_typeapp.AddEvents();
			__main_panel1.Controls.Add(__main_typeapp);
			htControls.Add("__main_typeapp", __main_typeapp);
			#endregion
			#region __main_typescreen
			// Checked is true only here, so Screen is the selected capture choice when the form
			// first appears.
			__main_typescreen = new Telnorel.EnhancedControls.CEnhancedRadioBtn(this);
			__main_typescreen.name = "__main_typescreen";
			__main_typescreen.Left = 5;
			__main_typescreen.Top = 5;
			__main_typescreen.Width = 75;
			__main_typescreen.Height = 20;
			__main_typescreen.Text = "Screen";
			__main_typescreen.BackColor = System.Drawing.Color.FromArgb(-1);
			__main_typescreen.ForeColor = System.Drawing.Color.FromArgb(-16777216);
			__main_typescreen.Enabled = true;
			__main_typescreen.Visible = true;
			__main_typescreen.Checked = true;
			__main_typescreen.Font = new System.Drawing.Font(__main_typescreen.Font.Name, 9.0f, __main_typescreen.Font.Style);
			__main_typescreen.AddEvents();
			__main_panel1.Controls.Add(__main_typescreen);
			htControls.Add("__main_typescreen", __main_typescreen);
			#endregion
			#region __main_settingsok
			// "Save" and "Cancel" are the only menu items on __main_form3. They are the last
			// objects built, and __main_form3 was stored in htControls long before them.
			__main_settingsok = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_settingsok.name = "__main_settingsok";
			__main_settingsok.Text = "Save";
			__main_settingsok.Enabled = true;
			__main_settingsok.Checked = false;
			__main_settingsok.AddToObject("__main_form3");
			__main_settingsok.AddEvents();
			htControls.Add("__main_settingsok", __main_settingsok);
			#endregion
			#region __main_settingscancel
			__main_settingscancel = new Telnorel.EnhancedControls.CEnhancedMenu(this);
			__main_settingscancel.name = "__main_settingscancel";
			__main_settingscancel.Text = "Cancel";
			__main_settingscancel.Enabled = true;
			__main_settingscancel.Checked = false;
			__main_settingscancel.AddToObject("__main_form3");
			__main_settingscancel.AddEvents();
			htControls.Add("__main_settingscancel", __main_settingscancel);
			#endregion
		}
	}
}
