/*
 * Handles settings persistence, setup of the settings form and several small event handlers for
 * the main form, working on fields shared across the partial class. Settings live in the string
 * array var__main_settings: the settings form reads fixed indices of it into its controls, and the
 * save routine writes every entry back as one line of the configuration file. Flags hold the
 * strings "true" or "false"; the edit-box mouse-up handler sets var__main_editboxready and the
 * obscure handler checks it before acting. Handlers report exceptions through ShowError with their
 * own name, and every method returns an empty string.
 */
using System;
using System.Windows.Forms;
using System.Text;



namespace Telnorel
{
	public partial class b4p
	{

		/// <summary>
		/// Writes var__main_settings to the configuration file, one line per entry, overwriting the
		/// file. Failures are handled by calling itself again with err__main_savesettings set, so
		/// the warning and the cleanup run in one place.
		/// </summary>
		private String __main_savesettings()
				{
				String rr = "";
				String var__main_i = "";
				Int32 sn = 0;
				try
		{
			// A non-zero error code means this is the re-entry from the catch block below. The
			// locals are restored from localVars in the order the catch stored them: rr first,
			// then the index.
			if(err__main_savesettings > 0)
			{
				var__main_i = localVars[1];
				rr = localVars[0];
				if(err__main_savesettings == 1)
				{
					// The code is cleared first so a later save starts normally instead of taking
					// this path again.
					err__main_savesettings = 0;
					// The writer of the failed save is unregistered and closed, so the next save
					// can open the file again.
					if(htStreams.Contains("_main_f1"))
					{
						IStream f1 = (IStream) htStreams["_main_f1"];
						htStreams.Remove("_main_f1");
						f1.Close();
					}
					MessageBox.Show("There was an error saving settings to the configuration file.", @var__main_appname, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					return "";
				}
			}
			// From here on, any exception is sent back through the re-entry path rather than
			// straight to ShowError.
			sn = 1;
			// The second argument false makes the writer replace any existing file, not append to
			// it. The text is written as ASCII.
			htStreams.Add("_main_f1", new CStreamWriter(System.IO.Path.Combine(b4pdir, this.var__main_cfg), false, System.Text.Encoding.ASCII));
			var__main_i = "0";
			{
				// The index runs from 0 to the last array position. For a 16-entry array the upper
				// bound is 15, so 16 lines are written.
				double ub4N = (((System.Array)var__main_settings).GetLength(0) - 1);
				// The loop variable is re-read from the string index each pass. A null entry is
				// written as an empty line, so line positions stay in step with array indices.
				for (double nnFor20 = (double.Parse(var__main_i, cul)); nnFor20 <= ub4N; nnFor20 = (double.Parse(var__main_i, cul)))
				{
					((System.IO.StreamWriter)htStreams["_main_f1"]).WriteLine((rr=((String[])var__main_settings)[(Int32)(var__main_i == ""? 0 : double.Parse(var__main_i, cul))]) == null ? "" : rr);
					// The index is kept as a string, so it is parsed, incremented and formatted
					// back with the culture cul.
					var__main_i = ((double.Parse(var__main_i, cul)) + 1).ToString(cul);
				}
			}
			// The stream is closed and unregistered here on success, and by the retry path
			// above after a failure.
			if(htStreams.Contains("_main_f1"))
			{
				((IStream) htStreams["_main_f1"]).Close();
				htStreams.Remove("_main_f1");
				// This runs only after the writer has been closed and removed from htStreams.
				GC.Collect();
			}
			return "";

		}
		catch (Exception e)
		{
			// Only errors after the writer step are retried with the code stored in sn. Earlier
			// errors go to ShowError directly.
			if(sn > 0)
			{
				lastError = e;
				err__main_savesettings = sn;
				// The locals are saved here so the re-entry can restore them before it cleans up.
				localVars = new String[] {rr, var__main_i};
				return __main_savesettings();
			}
			ShowError(e, "__main_savesettings");
			return "";
		}
}
/// <summary>
/// Closing the main form ends the program through it. CloseProgram is called only when there is no
/// main form.
/// </summary>
private String __main_close_click()
				{
				try
		{
			if(mainForm != null)
			{
				mainForm.Close();
			}
			else
			{
				CloseProgram();
			}
			return "";

		}
		catch (Exception e)						
		{
			ShowError(e, "__main_close_click");
			return "";
		}
}
/// <summary>
/// Lays out the settings form to fit the primary screen, loads the stored settings into its
/// controls and shows it. The layout uses a 4-pixel margin held in var__main_p.
/// </summary>
private String __main_shootsettings_click()
				{
				String var__main_p = "";
				String var__main_i = "";
				try
		{
			this.__main_form3.Text = var__main_appname + " Settings";
			// The flag is reset each time the form is opened.
			var__main_closethroughcancel = "false";
			// The three numeric controls accept 1 to 5000. The limits are set before their Text is
			// loaded below.
			this.__main_settingstime.Minimum = 1;
			this.__main_settingstime.Maximum = 5000;
			this.__main_settingsrepeattime.Minimum = 1;
			this.__main_settingsrepeattime.Maximum = 5000;
			this.__main_settingsrepeattotal.Minimum = 1;
			this.__main_settingsrepeattotal.Maximum = 5000;
			var__main_p = "4";
			__main_panel1.Top = 0;
			__main_panel1.Left = 0;
			__main_panel1.Width = (Int32)((Double)Screen.PrimaryScreen.Bounds.Width);
			// 52 pixels are kept free below the panel. On a 240x320 screen the panel is 240x268.
			__main_panel1.Height = (Int32)(((Double)Screen.PrimaryScreen.Bounds.Height) - 52);
			__main_label3.Top = (Int32)(var__main_p == "" ? 0 : double.Parse(var__main_p, cul));
			__main_label3.Left = (Int32)(var__main_p == ""? 0 : double.Parse(var__main_p, cul));
			__main_showhelpfilename.Top = (Int32) __main_label3.Top;
			// The help button is right-aligned with the 4-pixel margin. The format selector sits
			// just to its left, and the file-name box fills the gap between label3 and the
			// selector.
			__main_showhelpfilename.Left = (Int32)(((Double)Screen.PrimaryScreen.Bounds.Width) - (Double)__main_showhelpfilename.Width - (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)));
			__main_settingsformat.Top = (Int32) __main_label3.Top;
			__main_settingsformat.Left = (Int32)(((Double)__main_showhelpfilename.Left) - (Double)__main_settingsformat.Width);
			__main_settingsfilename.Top = (Int32) __main_label3.Top;
			__main_settingsfilename.Left = (Int32)((Double)__main_label3.Left + (Double)__main_label3.Width);
			__main_settingsfilename.Width = (Int32)(((Double)__main_settingsformat.Left) - (Double)__main_settingsfilename.Left);
			__main_label11.Left = (Int32)(var__main_p == "" ? 0 : double.Parse(var__main_p, cul));
			__main_label11.Top = (Int32)(((Double)__main_label3.Top) + ((Double)__main_label3.Height) + (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)));
			__main_settingsfolder.Top = (Int32) __main_label11.Top;
			__main_settingsfolder.Left = (Int32)((Double)__main_label11.Left + (Double)__main_label11.Width);
			__main_settingsfolder.Width = (Int32)(((Double)Screen.PrimaryScreen.Bounds.Width) - (Double)__main_settingsfolder.Left - (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)) - __main_settingsbrowse.Width);
			__main_settingsbrowse.Left = (Int32)((Double)__main_settingsfolder.Left + (Double)__main_settingsfolder.Width);
			__main_settingsbrowse.Top = (Int32) __main_settingsfolder.Top;
			__main_typescreen.Left = (Int32)(var__main_p == "" ? 0 : double.Parse(var__main_p, cul));
			__main_typescreen.Top = (Int32)((Double)__main_label11.Top + (Double)__main_label11.Height);
			__main_typeapp.Top = (Int32)((Double)__main_typescreen.Top + (Double)__main_typescreen.Height);
			__main_typeapp.Left = (Int32) __main_typescreen.Left;
			__main_showhelpapp.Top = (Int32)((Double)__main_typeapp.Top + (Double)__main_typeapp.Height - __main_showhelpapp.Height);
			__main_showhelpapp.Left = (Int32)((Double)Screen.PrimaryScreen.Bounds.Width - (Double)__main_showhelpapp.Width - (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)));
			__main_applist.Top = (Int32) __main_typeapp.Top;
			__main_applist.Left = (Int32)((Double)__main_typeapp.Left + (Double)__main_typeapp.Width);
			__main_applist.Width = (Int32)(((Double)__main_showhelpapp.Left) - (Double)__main_applist.Left);
			__main_typetimed.Left = (Int32) __main_typescreen.Left;
			__main_typetimed.Top = (Int32)((Double)__main_applist.Top + (Double)__main_applist.Height);
			// The labels sit 2 pixels lower than the timed option so they line up with it
			// visually.
			__main_label4.Top = (Int32)(__main_typetimed.Top + 2);
			__main_label5.Top = (Int32)(__main_typetimed.Top + 2);
			__main_settingstime.Top = (Int32) __main_typetimed.Top;
			__main_showhelptimed.Top = (Int32) __main_typetimed.Top;
			__main_showhelptimed.Left = (Int32) __main_showhelpapp.Left;
			__main_settingsrepeat.Left = (Int32) __main_typescreen.Left;
			__main_settingsrepeat.Top = (Int32)((Double)__main_typetimed.Top + (Double)__main_typetimed.Height + (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)));
			__main_settingsrepeattime.Top = (Int32) __main_settingsrepeat.Top;
			__main_label6.Top = (Int32)(__main_settingsrepeat.Top + 3);
			__main_label7.Top = (Int32)((Double)__main_settingsrepeat.Top + (Double)__main_settingsrepeat.Height);
			__main_settingsrepeattotal.Top = (Int32)((Double)__main_settingsrepeat.Top + (Double)__main_settingsrepeat.Height);
			__main_label8.Top = (Int32) __main_label7.Top;
			__main_settingssound.Left = (Int32)(var__main_p == "" ? 0 : double.Parse(var__main_p, cul));
			__main_settingssound.Top = (Int32)((Double)__main_settingsrepeattotal.Top + (Double)__main_settingsrepeattotal.Height + (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)));
			__main_settingssoundname.Left = (Int32)((Double)__main_settingssound.Left + (Double)__main_settingssound.Width);
			__main_settingssoundname.Width = (Int32)(((Double)Screen.PrimaryScreen.Bounds.Width) - (Double)__main_settingssoundname.Left - (var__main_p == "" ? 0 : double.Parse(var__main_p, cul)) - __main_settingssoundbrowse.Width);
			__main_settingssoundname.Top = (Int32) __main_settingssound.Top;
			__main_settingssoundbrowse.Left = (Int32) __main_settingsbrowse.Left;
			__main_settingssoundbrowse.Top = (Int32) __main_settingssoundname.Top;
			__main_showhelprepeat.Top = (Int32) __main_settingsrepeat.Top;
			__main_showhelprepeat.Left = (Int32) __main_showhelpapp.Left;
			// The help panel takes half the panel height and four fifths of the screen width. On a
			// 240x320 screen that is floor(268/2)=134 by floor(960/5)=192. It is placed to the
			// left of the help buttons.
			__main_helppanel.Height = (Int32)(System.Math.Floor((((Double)Screen.PrimaryScreen.Bounds.Height) - 52) / 2));
			__main_helppanel.Width = (Int32)(System.Math.Floor((4 * ((Double)Screen.PrimaryScreen.Bounds.Width)) / 5));
			__main_helpclose.Top = 3;
			__main_helpclose.Left = (Int32)(((Double)__main_helppanel.Width) - (Double)__main_helpclose.Width - 3);
			__main_helppanel.Left = (Int32)(((Double)__main_showhelpapp.Left) - (Double)__main_helppanel.Width);
			__main_helplabel.Top = (Int32)((Double)__main_label10.Top + (Double)__main_label10.Height);
			__main_helplabel.Left = (Int32) __main_label10.Left;
			__main_helplabel.Height = (Int32)(((Double)__main_helppanel.Height) - (Double)__main_helplabel.Left - (Double)__main_helplabel.Top);
			__main_helplabel.Width = (Int32)(((Double)__main_helppanel.Width) - (Double)__main_helplabel.Left - (Double)__main_helplabel.Left);
			// Each control reads a fixed index of the settings array. A missing entry, or one that
			// is not "true" or "false", makes bool.Parse throw, so the catch reports the error and
			// the form is not shown.
			__main_typescreen.Checked = 	bool.Parse((((String[])var__main_settings)[1] ?? "").ToLower(cul));
			__main_typeapp.Checked = 	bool.Parse((((String[])var__main_settings)[2] ?? "").ToLower(cul));
			__main_typetimed.Checked = 	bool.Parse((((String[])var__main_settings)[4] ?? "").ToLower(cul));
			__main_settingstime.Text = 	((String[])var__main_settings)[5] ?? "";
			__main_settingsrepeat.Checked = 	bool.Parse((((String[])var__main_settings)[6] ?? "").ToLower(cul));
			__main_settingsrepeattime.Text = 	((String[])var__main_settings)[7] ?? "";
			__main_settingsrepeattotal.Text = 	((String[])var__main_settings)[8] ?? "";
			__main_settingsfolder.Text = 	((String[])var__main_settings)[10] ?? "";
			__main_settingsfilename.Text = 	((String[])var__main_settings)[13] ?? "";
			// Index 0 is the default when no item matches the stored format.
			__main_settingsformat.SelectedIndex = 0;
			__main_settingssound.Checked = bool.Parse((((String[])var__main_settings)[14] ?? "").ToLower(cul));
			__main_settingssoundname.Text = ((String[])var__main_settings)[15] ?? "";
			var__main_i = "0";
			{
				double ub4O = (__main_settingsformat.Items.Count - 1);
				// Scans the format items in order and selects the first one whose text matches
				// settings entry 9 under RCompareEqual.
				for (double nnFor12 = (double.Parse(var__main_i, cul)); nnFor12 <= ub4O; nnFor12 = (double.Parse(var__main_i, cul)))
				{
					if (RCompareEqual(__main_settingsformat.Items[(Int32)(var__main_i == ""? 0 : double.Parse(var__main_i, cul))].ToString(), ((String[])var__main_settings)[9] ?? "")) {
						__main_settingsformat.SelectedIndex = (Int32)(var__main_i == ""? 0 : double.Parse(var__main_i, cul));
						break;
					}
					var__main_i = ((double.Parse(var__main_i, cul)) + 1).ToString(cul);
				}
			}
			// The application list is filled only when application capture is selected, before the
			// form appears.
			if (__main_typeapp.Checked.ToString(cul).ToLower(cul) == "true") {
				__main_listapps();
			}
			this.__main_form3.show();
			return "";

		}
		catch (Exception e)
		{
			ShowError(e, "__main_shootsettings_click");
			return "";
		}
}
private String __main_treeholder_close()
				{
				try
		{
			// Marks the tree view as inactive when its holder closes.
			var__main_treeviewactive = "false";
			return "";

		}
		catch (Exception e)
		{
			ShowError(e, "__main_treeholder_close");
			return "";
		}
}
private String __main_form2_show()
				{
				try
		{
			// Records that form2 is open.
			var__main_form2active = "true";
			return "";

		}
		catch (Exception e)
		{
			ShowError(e, "__main_form2_show");
			return "";
		}
}
private String __main_lnkquicksilent_click()
				{
				try
		{
			__main_createshortcut("quick silent", "QuickSilent");
			return "";

		}
		catch (Exception e)
		{
			ShowError(e, "__main_lnkquicksilent_click");
			return "";
		}
}
/// <summary>
/// Stores the point where the drag ended and sets the ready flag. The obscure handler checks that
/// flag before obscuring the selected area.
/// </summary>
private String __main_edit_mouseup(String var__main_x, String var__main_y)
				{
				try
		{
			var__main_editboxactive = "false";
			var__main_editx2 = var__main_x;
			var__main_edity2 = var__main_y;
			var__main_editboxready = "true";
			return "";

		}
		catch (Exception e)
		{
			ShowError(e, "__main_edit_mouseup");
			return "";
		}
}
/// <summary>
/// Fills the about form with command-line help and sizes the text box to the screen before showing
/// the form.
/// </summary>
private String __main_showcommandhelp_click()
				{
				String var__main_sj = "";
				try
		{
			__main_about.Text = "Command Line Help";
			__main_textbox8.Text = "Quick Screen Capture" +
					Environment.NewLine+"----------------------------------------"+Environment.NewLine+"quick"+Environment.NewLine+"" +
					Environment.NewLine+"Add quick to the CapSure command line to just get one capture the current screen."+Environment.NewLine+"Example: capsure.exe quick" +
					Environment.NewLine+"" +
					Environment.NewLine+"Capture with Settings" +
					Environment.NewLine+"----------------------------------------"+Environment.NewLine+"shoot"+Environment.NewLine+"" +
					Environment.NewLine+"Add shoot to the CapSure command line to do screen captures using your preconfigured settings. If you have selected a specific application to capture, or chose a series of timed captures, etc, using the shoot command will run these settings immediately upon starting CapSure."+Environment.NewLine+"Example: capsure.exe shoot" +
					Environment.NewLine+"" +
					Environment.NewLine+"Silent Captures" +
					Environment.NewLine+"----------------------------------------"+Environment.NewLine+"silent"+Environment.NewLine+"" +
					Environment.NewLine+"The silent command cannot be used alone. The silent command is used in conjunction with either quick or shoot. When using shoot or quick, the app takes the screen capture(s) and then shows the preview wondow of the last capture. If silent is used then after the screen captures the application will close."+Environment.NewLine+"Example: capsure.exe shoot silent" +
					Environment.NewLine+"or"+Environment.NewLine+"Example: capsure.exe shoot silent" +
					Environment.NewLine+"" +
					Environment.NewLine+"Included Short Cuts" +
					Environment.NewLine+"----------------------------------------"+Environment.NewLine+"CapSure Version 1.11e and later can create these shortcut links for you. Choose Help from the Options Menu then choose ShortCuts. Once created, you can run these links manually, or assign a hardware button to the links.";
			__main_label14.Text = var__main_appname;
			// Zero start and length leave no text selected and the caret at the top.
			__main_textbox8.SelectionStart = 0;
			__main_textbox8.SelectionLength = 0;
			// The box width leaves a margin equal to its Left offset on both sides.
			__main_textbox8.Width = (Int32)(((Double)Screen.PrimaryScreen.Bounds.Width) - (Double)__main_textbox8.Left - __main_textbox8.Left);
			// The height starts at screen height minus 52, and 52 more is removed on screens wider
			// than 400. For 480x640 this gives 640-52-52=536, and the box height is then 536 minus
			// its Top and Left.
			var__main_sj = ((Screen.PrimaryScreen.Bounds.Height) - 52).ToString(cul);
			if (((Double)Screen.PrimaryScreen.Bounds.Width) > 400) {
				var__main_sj = ((var__main_sj == "" ? 0 : double.Parse(var__main_sj, cul)) - 52).ToString(cul);
			}
			__main_textbox8.Height = (Int32)((var__main_sj == "" ? 0 : double.Parse(var__main_sj, cul)) - __main_textbox8.Top - __main_textbox8.Left);
			__main_about.show();
			return "";

		}
		catch (Exception e)
		{
			ShowError(e, "__main_showcommandhelp_click");
			return "";
		}
}
private String __main_obscureblur_click()
				{
				try
		{
			// Obscuring runs only after a drag selection has completed. Otherwise the user is told
			// how to make a selection.
			if(LCompareEqual(var__main_editboxready, "true"))
			{
				__main_obscure();
				return "";
			}
			else
			{
				MessageBox.Show("Drag your stylus across the image to select a rectangle to obscure. Then select Obscure again.", "No Obscure area selected", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return "";
			}

		}
		catch (Exception e)
		{
			ShowError(e, "__main_obscureblur_click");
			return "";
		}
}
}
}
