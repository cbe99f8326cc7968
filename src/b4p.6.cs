/*
 * Event handlers and helpers for a screen-capture program's main form: a help panel,
 * capture-and-save, shortcut creation, selection redraw, resize setup and a layout doubler.
 * Captures run from the shoot handler, which builds a path and calls the capture routine; that
 * routine saves the image, advances the image counter in the shared settings array and persists
 * it. Browsing for a folder stores a destination tag that the tree-view OK handler later reads.
 * Two routines recover from failure by storing their locals in localVars, setting an err__ flag
 * and calling themselves again, so the re-entry shows a message. Every method returns an empty
 * string, and other exceptions go to ShowError.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Telnorel;
using Telnorel.EnhancedControls;

namespace Telnorel
{
	public partial class b4p
	{
		/// <summary>
		/// Fills the help label with the file-name placeholder list, then sizes the help panel so
		/// it starts level with the settings folder field and stops above the bottom margin.
		/// </summary>
		private string __main_showhelpfilename_click()
		{
			// Holds the panel's bottom limit in pixels, as a culture-formatted string.
			string var__main_maxhelppanel;
			try
			{
				// 210 - btnHelpFileName.Click
				__main_helplabel.Text = "%m=month\r\n%d=day\r\n%y=year\r\n%h=hour\r\n%M=minutes\r\n%s=seconds\r\n%n=image counter\r\n%v=CapSure version";
				// 300 - lbSettingsTitle.Text = "Help: File Name"
				__main_label10.Text = @"Help: File Name";
				// 350 - maxhelppanel = screen height - 52
				var__main_maxhelppanel = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52).ToString(cul);
				// 360 - if screen width > 400 then maxhelppanel = maxhelppanel - 52
				if ((Convert.ToDouble(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width) > 400))
				{
					// Wider screens lose another 52 pixels. For example, on 640x480 the limit is
					// 480 - 52 = 428, and then 376 because 640 > 400. On 240x320 it stays at 268.
					var__main_maxhelppanel = (((var__main_maxhelppanel == "") ? 0 : double.Parse(var__main_maxhelppanel, cul)) - 52).ToString(cul);
				}
				// 405 - pnlHelp.Top = settingsfolder.Top
				__main_helppanel.Top = (int)(Convert.ToDouble(__main_settingsfolder.Top));	// settingsfolder is ENHANCED
				// 410 - pnlHelp.Height =  maxhelppanel - pnlHelp.Top - 8
				__main_helppanel.Height = (int)((var__main_maxhelppanel == "" ? 0 : double.Parse(var__main_maxhelppanel, cul)) - __main_helppanel.Top - 8);
				// 415 - lbHelp.Height = pnlHelp.Height - lbHelp.Top - lbHelp.Left
				__main_helplabel.Height = (int)(__main_helppanel.Height - __main_helplabel.Top - __main_helplabel.Left);
				// 420 - pnlHelp.Visible = "true"
				__main_helppanel.Visible = bool.Parse("true".ToLower(cul));
				// The panel is shown only after its height and the label height are set, so it
				// never appears at a stale size.
				return "";
			}
			catch (Exception e)
			{
				// 499 - End Sub
				ShowError(e, "__main_showhelpfilename_click");
				return "";

			}
		}
		/// <summary>
		/// Clears the edit image list, repaints the edit preview and then redraws the selection box
		/// on top of it. The selection must come after the preview, or the preview paint would hide
		/// it.
		/// </summary>
		private string __main_editundo_click()
		{
			try
			{
				// 230 - editlist.Clear()
				__main_imagelist3.Clear();
				// 245 - doeditpreview
				__main_doeditpreview();
				// 250 - restoreselection
				__main_restoreselection();
				return "";
			}
			catch (Exception e)
			{
				// 299 - End Sub
				ShowError(e, "__main_editundo_click");
				return "";

			}
		}
		/// <summary>
		/// Captures the screen and saves it to fname in format fmt. It then records the file name
		/// in settings[11], increments the counter in settings[12], saves settings and, if enabled,
		/// plays the sound in settings[15]. Any failure after the capture re-enters this method
		/// once to show a save-error message instead of the generic one.
		/// </summary>
		private string __main_docapture(string var__main_fname, string var__main_fmt)
		{
			// These start as empty strings because the catch block copies all six into localVars.
			// Each must be definitely assigned even when the exception comes early.
			string var__main_isenabledopensound = "";
			string var__main_opensoundpath = "";
			string var__main_soundfile = "";
			string var__main_counterval = "";
			string var__main_counterformat = "";
			string var__main_destfolder = "";
			// Set to 1 right after the capture. Exceptions before that point go to ShowError;
			// exceptions after it, from saving, the counter, savesettings or the sound, take the
			// retry path.
			int var__main_saved = 0;
			try
			{
				// Non-zero only on the self-call made from the catch block. The locals are
				// restored from localVars in the reverse order of the array built there.
				if (err__main_docapture > 0)
				{
					var__main_destfolder = localVars[5];
					var__main_counterformat = localVars[4];
					var__main_counterval = localVars[3];
					var__main_soundfile = localVars[2];
					var__main_opensoundpath = localVars[1];
					var__main_isenabledopensound = localVars[0];
					if (err__main_docapture == 1)
					{
						// The flag is cleared before the message box, so the next normal capture
						// does not take this branch again.
						err__main_docapture = 0;
						// 2540 - View.Message("There was an error saving your image. Please make sure that the destination folder exists: " + settings[10] + "  Also make sure your device supports saving " + fmt + " files.")
						var__main_destfolder = ((string[])var__main_settings)[10];
						((int)System.Windows.Forms.MessageBox.Show(string.Concat(new string[] { @"There was an error saving your image. Please make sure that the destination folder exists: ", var__main_destfolder == null ? "" : var__main_destfolder, @"  Also make sure your device supports saving ", var__main_fmt, @" files." }), "CapSure Error", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Asterisk, 
						MessageBoxDefaultButton.Button1)).ToString(cul);
						return "";
					}
				}

				// The condition parses "false", so this sets the default cursor.
				System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul)) ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
				// 2060 - _img.ScreenCapture
				dzImage.ImageClass.ScreenCapture();
				// 2255 - saved = 1
				var__main_saved = 1;
				// 2260 - Select Case fmt
				bool var__main_done = false;
				// A while(true) loop stands in for a select statement. It runs once for a
				// non-empty format, because it breaks when the value is non-empty. For an empty
				// format it swaps in "0" and breaks on the second pass with nothing matched.
				string var__main_supportedfmt = var__main_fmt;
				while (true)
				{
					// The comparisons are exact and case-sensitive. "jpg" or any unlisted format
					// saves nothing, yet the counter and settings[11] are still updated below.
					if (var__main_supportedfmt == "JPG")
					{
						__main_img.SaveImageJPEG(__main_img.Image, var__main_fname);
						var__main_done = true;
					}
					else if (var__main_supportedfmt == "GIF")
					{
						__main_img.SaveImageGIF(__main_img.Image, var__main_fname);
						var__main_done = true;
					}
					else if (var__main_supportedfmt == "BMP")
					{
						__main_img.SaveImageBMP(__main_img.Image, var__main_fname);
						var__main_done = true;
					}
					else if (var__main_supportedfmt == "PNG")
					{
						// PNG is the only format routed through the editor object: the captured
						// image is loaded into it and written from there.
						__main_imgedit.LoadImage(__main_img.Image);
						__main_imgedit.SaveImage(var__main_fname, "C", "P");
						var__main_done = true;
					}
					// The loop exits here on the first pass whenever a case matched or the format
					// was non-empty.
					if (var__main_done || var__main_supportedfmt != string.Empty) break;
					var__main_supportedfmt = "0";
				}
				// 2450 - settings[11] = var_fname
				((string[])var__main_settings)[11] = var__main_fname;
				// 2460 - settings[12] = Format(Fix(settings[12]) + 1, "N0")
				var__main_counterformat = "N0".ToLower(cul);
				// The counter is floored, incremented and rewritten with N0 in culture cul. For
				// example, "41" becomes "42", and null or "" becomes "1". Group separators that N0
				// adds, as in "1,234" for some cultures, are accepted by double.Parse's default
				// style on the next read.
				var__main_counterval = ((string[])var__main_settings)[12];
				((string[])var__main_settings)[12] = (Math.Floor(var__main_counterval == null ? 0 : double.Parse(var__main_counterval == "" ? "0" : var__main_counterval, cul)) + 1).ToString(var__main_counterformat, cul);
				// 2465 - savesettings()
				__main_savesettings();
				// 2470 - if settings[14] = "true" then
				var__main_isenabledopensound = ((string[])var__main_settings)[14];
				// The sound plays only when settings[14] compares equal to "true" and the file
				// combined from b4pdir and settings[15] exists.
				if (LCompareEqual(var__main_isenabledopensound == null ? "" : var__main_isenabledopensound, "true"))
				{
					// 2485 - if File.Exists(combine(b4pdir, settings[15])) then
					var__main_soundfile = ((string[])var__main_settings)[15];
					// The boolean from File.Exists is turned into text and compared with "true",
					// so this equals File.Exists itself.
					if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__main_soundfile == null ? "" : var__main_soundfile)).ToString(cul).ToLower(cul) == "true")
					{
						// 2495 - Sound(combine(b4pdir, settings[15]))
						var__main_opensoundpath = ((string[])var__main_settings)[15];
						this.Other.Sound(System.IO.Path.Combine(b4pdir, var__main_opensoundpath == null ? "" : var__main_opensoundpath));
						// 2520 - End If
					}
					// 2525 - End If
				}
				return "";
			}
			catch (Exception __err__)
			{
				// 2599 - End Function
				if (var__main_saved > 0)
				{
					// Before retrying, the exception is kept in lastError and the flag takes the
					// value of saved (1). The locals are snapshotted in the order the re-entry
					// branch reads them back.
					lastError = __err__;
					err__main_docapture = var__main_saved;
					localVars = new string[] { var__main_isenabledopensound, var__main_opensoundpath, var__main_soundfile, var__main_counterval, var__main_counterformat, var__main_destfolder };
					// The recursive call with the same arguments takes the err == 1 branch at
					// once, shows the destination-folder message and returns.
					return __main_docapture(var__main_fname, var__main_fmt);
				}
				ShowError(__err__, "__main_docapture");
				return "";
			}
		}
		/// <summary>
		/// Marks the folder chooser's result for the settings form, then opens the tree view at the
		/// viewer folder's current text. The OK handler reads pathdestination to decide where the
		/// chosen path goes.
		/// </summary>
		private string __main_settingsbrowse_click()
		{
			try
			{
				// 345 - pathdestination = "Form3"
				var__main_pathdestination = "Form3";
				// 350 - st_firstcall(viewfolder.Text)
				__main_st_firstcall(__main_viewfolder.Text);
				return "";
			}
			catch (Exception e)
			{
				// 399 - End Sub
				ShowError(e, "__main_settingsbrowse_click");
				return "";

			}
		}
		/// <summary>
		/// Runs one capture, or a timed series of captures, then shows the newest image and
		/// restores the previous window and form1.
		/// </summary>
		private string __main_shoot_click()
		{
			string var__main_fullshot;
			// href stays "" when settings[2] is "true". Otherwise it holds the handle of the
			// window hidden before the capture, which is shown again after the loop.
			string var__main_href = "";
			string var__main_preshootdelayenabled;
			string var__main_preshootdelay;
			// Starts empty so the first increment yields 1. It counts captures taken in this call
			// only.
			string var__main_counter = "";
			string var__main_intervalenabled;
			string var__main_intervalmax;
			string var__main_interval;
			string var__main_file;
			// Each pass either brings the window named by settings[3] to front (show command 5) or
			// hides the active window (command 0). It then pumps messages and waits one second so
			// the screen settles before capturing.
			try
			{
				// 2050 - Do While True
				while (true)
				{
					// 2055 - If settings[2] = "true" Then
					if (LCompareEqual(((string[])var__main_settings)[2] ?? "", "true") == true)
					{
						// 2056 - hardware.sw_bringtotop(hardware.FindWindowByName("null", settings[3]))
						__main_dz.ShowWindow((int)__main_dz.GetWindowHandle("null", ((string[])var__main_settings)[3] ?? ""), 5);
						// 2060 - hardware.BringWindowToFront(settings[3])
						__main_dz.BringWindowToFront(((string[])var__main_settings)[3] ?? "");
						// 2065 - Application.DoEvents
						Application.DoEvents();
						// 2070 - Thread.sleep(1000 )
						System.Threading.Thread.Sleep((int)1000);
						// 2075 - Else
					}
					else
					{
						// 2080 - var_href = Convert.ToString(hardware.GetActiveWindowHandle())
						var__main_href = __main_dz.GetActiveWindowHandle().ToString(cul);
						// 2085 - hardware.sw_sethide(var_href)
						__main_dz.ShowWindow((int)(var__main_href == "" ? 0 : double.Parse(var__main_href, cul)), 0);
						// 2090 - Application.DoEvents
						Application.DoEvents();
						// 2095 - Thread.sleep(1000 )
						System.Threading.Thread.Sleep((int)1000);
						// 2100 - End If
					}
					// 2110 - If settings[4] = "true" Then
					var__main_preshootdelayenabled = ((string[])var__main_settings)[4];
					// The optional pre-shoot delay comes from settings[4] and settings[5].
					if (LCompareEqual(var__main_preshootdelayenabled == null ? "" : var__main_preshootdelayenabled, "true") == true)
					{
						// 2115 - Thread.sleep(Fix(settings[5]) * 1000)
						var__main_preshootdelay = ((string[])var__main_settings)[5];
						// The delay is whole seconds, floored. For example, "2.7" waits 2000 ms,
						// and null or "" waits 0.
						System.Threading.Thread.Sleep((int)(Math.Floor(var__main_preshootdelay == null ? 0 : double.Parse(var__main_preshootdelay == "" ? "0" : var__main_preshootdelay, cul)) * 1000));
						// 2120 - End If
					}
					// 2130 - fullshot = settings[10] + "\" + returnfilename + "." + LCase(settings[9])
					var__main_fullshot = string.Concat(new string[] { ((string[])var__main_settings)[10] ?? "", "\\", __main_returnfilename(), ".", (((string[])var__main_settings)[9] ?? "").ToLower(cul) });
					// 2135 - docapture(fullshot, settings[9])
					__main_docapture(var__main_fullshot, ((string[])var__main_settings)[9] ?? "");
					// 2145 - Application.DoEvents
					Application.DoEvents();
					// 2150 - counter = counter + 1
					var__main_counter = (((var__main_counter == "") ? 0 : double.Parse(var__main_counter, cul)) + 1).ToString(cul);
					// 2155 - If settings[6] = "true" And counter < Fix(settings[8]) Then
					var__main_intervalenabled = ((string[])var__main_settings)[6];
					// settings[8] is the total number of captures in a series.
					var__main_intervalmax = ((string[])var__main_settings)[8];
					// The series continues only while the counter is below the floored maximum.
					// With settings[8] = "3", the counter reaches 1 and 2 and continues, then
					// reaches 3 and stops, so three captures are taken. If interval mode is off,
					// only one capture is taken.
					if (LCompareEqual(var__main_intervalenabled == null ? "" : var__main_intervalenabled, "true") && (var__main_counter == "" ? 0 : double.Parse(var__main_counter, cul)) < Math.Floor(var__main_intervalmax == null ? 0 : double.Parse(var__main_intervalmax == "" ? "0" : var__main_intervalmax, cul)))
					{
						// 2160 - Thread.sleep(Fix(settings[7]) * 1000)
						var__main_interval = ((string[])var__main_settings)[7];
						// The wait between captures is settings[7] seconds, floored like the
						// pre-shoot delay. Because docapture catches its own errors, a failed save
						// does not end the series.
						System.Threading.Thread.Sleep((int)(Math.Floor(var__main_interval == null ? 0 : double.Parse(var__main_interval == "" ? "0" : var__main_interval, cul)) * 1000));
						// 2165 - Else
					}
					else
					{
						// 2170 - Exit Do
						break;
						// 2175 - End If
					}
					// 2185 - Loop
				}
				// 2190 - If File.Exists(combine(b4pdir, settings[11])) = "true" Then
				var__main_file = ((string[])var__main_settings)[11];
				// settings[11] is the name the last docapture stored. The image is loaded into
				// imagelist1 only long enough to read its size and draw the preview, then the list
				// is cleared again.
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__main_file == null ? "" : var__main_file)).ToString(cul).ToLower(cul) == "true")
				{
					// 2210 - lastimage = settings[11]
					var__main_lastimage = ((string[])var__main_settings)[11] ?? "";
					// 2213 - imagelist1.Add(BitmapFromString(lastimage))
					__main_imagelist1.Add(this.Other.GetBitmapFromString(var__main_lastimage));
					// 2218 - folderparse = _img.ImageSize(CType(imagelist1.get(0), Bitmap))
					var__main_folderparse = __main_img.ImageSize((System.Drawing.Bitmap)__main_imagelist1[0]);
					// 2219 - imglastwidth = Fix(folderparse(0))
					var__main_imglastwidth = (Math.Floor((double)(double)((int[])var__main_folderparse)[0])).ToString(cul);
					// 2220 - imglastheight = Fix(folderparse(1))
					var__main_imglastheight = (Math.Floor((double)(double)((int[])var__main_folderparse)[1])).ToString(cul);
					// 2225 - dopreview
					__main_dopreview();
					// 2231 - imagelist1.Clear()
					__main_imagelist1.Clear();
					// 2235 - End If
				}
				// 2245 - If href <> "0" Then
				if (LCompareEqual(var__main_href, "0") != true)
				{
					// 2250 - hardware.sw_bringtotop(Convert.ToInt32(href))
					__main_dz.ShowWindow((int)(var__main_href == "" ? 0 : double.Parse(var__main_href, cul)), 5);
					// 2255 - Else
				}
				else
				{
					// 2260 - hardware.BringWindowToFront(appname)
					__main_dz.BringWindowToFront(var__main_appname);
					// 2265 - End If
				}
				// 2275 - form1.show()
				__main_form1.show();
				// The return comes after form1 is shown, so the main form ends up in front of any
				// window restored above.
				return "";
			}
			catch (Exception e)
			{
				// 2399 - End Sub
				ShowError(e, "__main_shoot_click");
				return "";

			}
		}
		/// <summary>
		/// Creates a start-menu shortcut named "ShootSilent" that passes "shoot silent" to the
		/// program.
		/// </summary>
		private string __main_lnkshootsilent_click()
		{
			try
			{
				// 505 - createshortcut "shoot silent", "ShootSilent"				
				__main_createshortcut("shoot silent", "ShootSilent");
				return "";
			}
			catch (Exception e)
			{
				// 599 - End Sub
				ShowError(e, "__main_lnkshootsilent_click");
				return "";

			}
		}
		/// <summary>
		/// Wipes the edit overlay and redraws the selection rectangle from (editx1, edity1) to
		/// (editx2, edity2), then marks the box as ready and not active.
		/// </summary>
		private string __main_restoreselection()
		{
			// opp1 and opp2 are the x and y of the far corner of the selection.
			string var__main_opp1;
			string var__main_opp2;
			// The first call fills the whole overlay above the bottom 52 pixels with transColor,
			// erasing the old box. Four lines then draw the rectangle in one colour. Four more
			// lines draw it again, shifted by one pixel right and down, in a second colour. Empty
			// coordinate strings count as 0.
			try
			{
				// 580 - opp1 = var_editx2
				var__main_opp1 = var__main_editx2;
				// 582 - opp2 = var_edity2
				var__main_opp2 = var__main_edity2;
				// 590 - edit.line(edit.foreGraphics, 0, 0, System.WindowsCE.Forms.Size.getWidth(), System.WindowsCE.Forms.Size.getHeight() - 52, transColor, "true", "true")
				__main_edit.line(__main_edit.foreGraphics, 0, 0, (int)(Convert.ToDouble(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)), (int)(Convert.ToDouble(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52)), transColor, bool.Parse("true".ToLower(cul)), bool.Parse("true".ToLower(cul)));
				// 595 - edit.line(edit.foreGraphics, var_editx1, var_edity1, opp1, var_edity1, Color.FromArgb(-16777216), "false", "false")
				__main_edit.line(__main_edit.foreGraphics, (int)(var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, cul)), (int)(var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, cul)), (int)(var__main_opp1 == "" ? 0 : double.Parse(var__main_opp1, cul)), (int)(var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, cul)), System.Drawing.Color.FromArgb(-16777216), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
				// 600 - edit.line(edit.foreGraphics, var_editx1, opp2, opp1, opp2, Color.FromArgb(-16777216), "false", "false")
				__main_edit.line(__main_edit.foreGraphics, (int)(var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, cul)), (int)(var__main_opp2 == "" ? 0 : double.Parse(var__main_opp2, cul)), (int)(var__main_opp1 == "" ? 0 : double.Parse(var__main_opp1, cul)), (int)(var__main_opp2 == "" ? 0 : double.Parse(var__main_opp2, cul)), System.Drawing.Color.FromArgb(-16777216), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
				// 605 - edit.line(edit.foreGraphics, var_editx1, var_edity1, var_editx1, opp2, Color.FromArgb(-16777216), "false", "false")
				__main_edit.line(__main_edit.foreGraphics, (int)(var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, cul)), (int)(var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, cul)), (int)(var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, cul)), (int)(var__main_opp2 == "" ? 0 : double.Parse(var__main_opp2, cul)), System.Drawing.Color.FromArgb(-16777216), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
				// 610 - edit.line(edit.foreGraphics, opp1, var_edity1, opp1, opp2, Color.FromArgb(-16777216), "false", "false")
				__main_edit.line(__main_edit.foreGraphics, (int)(var__main_opp1 == "" ? 0 : double.Parse(var__main_opp1, cul)), (int)(var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, cul)), (int)(var__main_opp1 == "" ? 0 : double.Parse(var__main_opp1, cul)), (int)(var__main_opp2 == "" ? 0 : double.Parse(var__main_opp2, cul)), System.Drawing.Color.FromArgb(-16777216), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
				// 615 - edit.line(edit.foreGraphics, var_editx1 + 1, var_edity1 + 1, opp1 + 1, var_edity1 + 1, Color.FromArgb(-1), "false", "false")
				__main_edit.line(__main_edit.foreGraphics, (int)((var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, cul)) + 1), (int)((var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, cul)) + 1), (int)((var__main_opp1 == "" ? 0 : double.Parse(var__main_opp1, cul)) + 1), (int)((var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, cul)) + 1), System.Drawing.Color.FromArgb(-1), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
				// 620 - edit.line(edit.foreGraphics, var_editx1 + 1, opp2 + 1, opp1 + 1, opp2 + 1, Color.FromArgb(-1), "false", "false")
				__main_edit.line(__main_edit.foreGraphics, (int)((var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, cul)) + 1), (int)((var__main_opp2 == "" ? 0 : double.Parse(var__main_opp2, cul)) + 1), (int)((var__main_opp1 == "" ? 0 : double.Parse(var__main_opp1, cul)) + 1), (int)((var__main_opp2 == "" ? 0 : double.Parse(var__main_opp2, cul)) + 1), System.Drawing.Color.FromArgb(-1), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
				// 625 - edit.line(edit.foreGraphics, var_editx1 + 1, var_edity1 + 1, var_editx1 + 1, opp2 + 1, Color.FromArgb(-1), "false", "false")
				__main_edit.line(__main_edit.foreGraphics, (int)((var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, cul)) + 1), (int)((var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, cul)) + 1), (int)((var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, cul)) + 1), (int)((var__main_opp2 == "" ? 0 : double.Parse(var__main_opp2, cul)) + 1), System.Drawing.Color.FromArgb(-1), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
				// 630 - edit.line(edit.foreGraphics, opp1 + 1, var_edity1 + 1, opp1 + 1, opp2 + 1, Color.FromArgb(-1), "false", "false")
				__main_edit.line(__main_edit.foreGraphics, (int)((var__main_opp1 == "" ? 0 : double.Parse(var__main_opp1, cul)) + 1), (int)((var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, cul)) + 1), (int)((var__main_opp1 == "" ? 0 : double.Parse(var__main_opp1, cul)) + 1), (int)((var__main_opp2 == "" ? 0 : double.Parse(var__main_opp2, cul)) + 1), System.Drawing.Color.FromArgb(-1), bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
				// 670 - var_editboxready = "true"
				var__main_editboxready = "true";
				// 675 - var_editboxactive = "false"
				var__main_editboxactive = "false";
				return "";
			}
			catch (Exception e)
			{
				// 699 - End Sub
				ShowError(e, "__main_restoreselection");
				return "";

			}
		}
		/// <summary>
		/// Closes the folder tree and sends the selected path where pathdestination says. "Form2"
		/// sets the viewer folder and refreshes the viewer. "Form3" stores the path as the capture
		/// folder in settings[10] and shows it. Any other value does nothing with the path.
		/// </summary>
		private string __main_treeviewok_click()
		{
			try
			{
				// 375 - treeholder.close()
				__main_treeholder.close();
				// 380 - Select Case pathdestination
				bool var__main_done = false;
				// The same select emulation as elsewhere: one pass for a non-empty tag, two passes
				// ending with no match for an empty one.
				string var__main_selectvstmp1 = var__main_pathdestination;
				while (true)
				{
					// 385 - Case "Form2"
					if (var__main_selectvstmp1 == "Form2")
					{
						// 386 - viewfolder.Text = st_getselectedpath
						__main_viewfolder.Text = __main_st_getselectedpath();
						// 390 - viewer_click
						__main_viewer_click();
						// 400 - Case "Form3"
						var__main_done = true;
					}
					else if (var__main_selectvstmp1 == "Form3")
					{
						// 405 - settings[10] = st_getselectedpath
						((string[])var__main_settings)[10] = __main_st_getselectedpath();
						// 410 - settingsfolder.Text = settings[10]
						__main_settingsfolder.Text = ((string[])var__main_settings)[10] ?? "";	// settingsfolder is ENHANCED
													// 420 - End Select
						var__main_done = true;
					}
					if (var__main_done || var__main_selectvstmp1 != string.Empty) break;
					var__main_selectvstmp1 = "0";
				}
				return "";
			}
			catch (Exception e)
			{
				// 499 - End Sub
				ShowError(e, "__main_treeviewok_click");
				return "";

			}
		}
		/// <summary>
		/// Hides the help panel opened by the file-name help button. Its size is left as set.
		/// </summary>
		private string __main_helpclose_click()
		{
			try
			{
				// 425 - pnlHelp.Visible = "false"
				__main_helppanel.Visible = bool.Parse("false".ToLower(cul));
				return "";
			}
			catch (Exception e)
			{
				// 499 - End Sub
				ShowError(e, "__main_helpclose_click");
				return "";

			}
		}
		/// <summary>
		/// Writes a shortcut file into the start-menu folder, named n plus ".lnk", whose text is
		/// the quoted program path followed by the arguments c. The length of that text is put in
		/// front, separated by '#'. If b4pdir were "\A" and c "shoot silent", the line would be
		/// 29#"\A\CapSure.exe" shoot silent.
		/// </summary>
		private string __main_createshortcut(string var__main_c, string var__main_n)
		{
			// Initialized so the catch block can copy them into localVars. Only filename and size
			// are saved.
			string var__main_size = "";
			string var__main_filename = "";
			// Set to 1 once the start-menu folder is known. Failures from then on, while writing
			// the file, take the retry path and show the shortcut error.
			int var__main_gto = 0;
			string var__main_s;
			try
			{
				// Non-zero only on the self-call from the catch block.
				if (err__main_createshortcut > 0)
				{
					var__main_filename = localVars[1];
					var__main_size = localVars[0];
					if (err__main_createshortcut == 1)
					{
						err__main_createshortcut = 0;
						// The writer of the failed shortcut is unregistered and closed, so the next
						// shortcut can be written.
						if (htStreams.Contains("_main_f1"))
						{
							// The stream may still be registered under "_main_f1" after a failed
							// write. Removing it matters because htStreams.Add would throw for
							// that key on the next shortcut.
							IStream f1 = (IStream)htStreams["_main_f1"];
							htStreams.Remove("_main_f1");
							f1.Close();
						}
						// 180 - MsgBox("There was an error saving the shortcut file.", 0)
						((int)System.Windows.Forms.MessageBox.Show(@"There was an error saving the shortcut file.", var__main_appname, 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Exclamation, 
						MessageBoxDefaultButton.Button1)).ToString(cul);
						return "";
					}
				}

				// 40 - hdwr.Initialize
				var__main_s = "__main_hdwr";
				// Removing first lets Add register a fresh hardware object on every call without a
				// duplicate-key exception.
				htControls.Remove(var__main_s);
				htControls.Add(var__main_s, new System.Hardware());
				if (!CEnhancedObject.htShemotAzamim.Contains(htControls[var__main_s]))
				{
					CEnhancedObject.htShemotAzamim.Add(htControls[var__main_s], var__main_s);
				}
				// The object is registered by name and given event wiring like other runtime
				// controls. It is then used for one lookup and disposed at once.
				CEnhancedObject.AddEventsForUnknownControls((System.Hardware)htControls[var__main_s], var__main_s);
				// 45 - filename = hdwr.GetSpecialFolder(hdwr.sfStartMenu)
				var__main_filename = ((System.Hardware)htControls["__main_hdwr"]).GetSpecialFolder((int)((System.Hardware)htControls["__main_hdwr"]).sfStartMenu);
				// 50 - hdwr.terminate
				if (htControls["__main_hdwr"] != null && (System.Hardware)htControls["__main_hdwr"] != null)
				{
					((System.IDisposable)(System.Hardware)htControls["__main_hdwr"]).Dispose();
				}
				// 55 - filename = filename + "\" + name + ".lnk"
				var__main_filename = var__main_filename + "\\" + var__main_n + ".lnk";
				// 65 - gto = 1
				var__main_gto = 1;
				// 70 - c = Chr(34) +  b4pdir +  "\CapSure.exe" +  Chr(34) + " " + c
				var__main_c = string.Concat(new string[] { '"'.ToString(cul), b4pdir, @"\CapSure.exe", '"'.ToString(cul), " ", var__main_c });
				// 75 - size = Len(c)
				var__main_size = var__main_c.Length.ToString(cul);
				// 80 - c = size + "#" + c
				var__main_c = var__main_size + "#" + var__main_c;
				// 85 - write c to the shortcut file
				htStreams.Add("_main_f1", new CStreamWriter(System.IO.Path.Combine(b4pdir, var__main_filename), false, System.Text.Encoding.ASCII));
				((System.IO.StreamWriter)htStreams["_main_f1"]).WriteLine(var__main_c);
				// 100 - close the shortcut file
				if (htStreams.Contains("_main_f1"))
				{
					((IStream)htStreams["_main_f1"]).Close();
					// The stream is unregistered after closing so the same key can be added on the
					// next call.
					htStreams.Remove("_main_f1");
					System.GC.Collect();
				}
				// 150 - MsgBox(name +  " created.", 0)
				((int)System.Windows.Forms.MessageBox.Show(var__main_n + @" created.", var__main_appname, 
				MessageBoxButtons.OK, 
				MessageBoxIcon.None, 
				MessageBoxDefaultButton.Button1)).ToString(cul);
				return "";
			}
			catch (Exception __err__)
			{
				// Failures before gto is set go to ShowError. Later ones store the error, set the
				// flag to 1 and re-enter. The re-entry closes the stream and shows the shortcut
				// error before it reads c.
				if (var__main_gto > 0)
				{
					lastError = __err__;
					err__main_createshortcut = var__main_gto;
					localVars = new string[] { var__main_size, var__main_filename };
					return __main_createshortcut(var__main_c, var__main_n);
				}
				ShowError(__err__, "__main_createshortcut");
				return "";
			}
		}
		/// <summary>
		/// Prepares the resize panel from the first image in imagelist3. It sets the width and
		/// height spinners' ranges to keep the aspect ratio within 32000 pixels, fills in the
		/// current size and an estimate, then shows the panel. An empty list throws on the index
		/// and ends in ShowError.
		/// </summary>
		private string __main_imageresize_click()
		{
			// mripic and mripich hold the image width and height as text. aspectratio is width
			// divided by height.
			string var__main_mripic;
			string var__main_aspectratio;
			string var__main_mripich;
			// preparingresize is "true" while the spinners are set programmatically. It is reset
			// only after DoEvents has run.
			try
			{
				// 280 - preparingresize = "true"
				var__main_preparingresize = "true";
				// 285 - mripic = Convert.ToString(CType(imagelist3.get(0), Bitmap).Width)
				var__main_mripic = ((System.Drawing.Bitmap)__main_imagelist3[0]).Width.ToString(cul);
				// 290 - mripich = Convert.ToString(CType(imagelist3.get(0), Bitmap).Height)
				var__main_mripich = ((System.Drawing.Bitmap)__main_imagelist3[0]).Height.ToString(cul);
				// 295 - aspectratio = Convert.ToString(Convert.ToDouble(mripic) / Convert.ToDouble(mripich))
				var__main_aspectratio = ((var__main_mripic == "" ? 0 : double.Parse(var__main_mripic, cul)) / (var__main_mripich == "" ? 0 : double.Parse(var__main_mripich, cul))).ToString(cul);
				// 300 - If Convert.ToDouble(mripic) <= Convert.ToDouble(mripich) Then
				if ((var__main_mripic == "" ? 0 : double.Parse(var__main_mripic, cul)) <= (var__main_mripich == "" ? 0 : double.Parse(var__main_mripich, cul)))
				{
					// 305 - num4.Minimum = 1
					__main_num4.Minimum = (decimal)1;
					// 310 - num5.Minimum = Fix((1 / Convert.ToDouble(aspectratio)))
					__main_num5.Minimum = (decimal)(int)(Math.Floor((1 / (var__main_aspectratio == "" ? 0 : double.Parse(var__main_aspectratio, cul)))));
					// 315 - num5.Maximum = 32000
					__main_num5.Maximum = (decimal)32000;
					// 320 - num4.Maximum = Fix(32000 * Convert.ToDouble(aspectratio))
					__main_num4.Maximum = (decimal)(int)(Math.Floor(32000 * (var__main_aspectratio == "" ? 0 : double.Parse(var__main_aspectratio, cul))));
					// 325 - Else
				}
				else
				{
					// 330 - num5.Minimum = 1
					__main_num5.Minimum = (decimal)1;
					// 335 - num4.Minimum = Fix(Convert.ToDouble(aspectratio))
					__main_num4.Minimum = (decimal)(int)(Math.Floor(var__main_aspectratio == "" ? 0 : double.Parse(var__main_aspectratio, cul)));
					// 340 - num4.Maximum = 32000
					__main_num4.Maximum = (decimal)32000;
					// 345 - num5.Maximum = Fix(32000 / Convert.ToDouble(aspectratio))
					__main_num5.Maximum = (decimal)(int)(Math.Floor(32000 / (var__main_aspectratio == "" ? 0 : double.Parse(var__main_aspectratio, cul))));
					// 350 - End If
				}
				// 355 - num4.Value = Convert.ToDouble(mripic)
				__main_num4.Value = (decimal)(int)(var__main_mripic == "" ? 0 : double.Parse(var__main_mripic, cul));
				// 360 - num5.Value = Convert.ToDouble(mripich)
				__main_num5.Value = (decimal)(int)(var__main_mripich == "" ? 0 : double.Parse(var__main_mripich, cul));
				// 400 - lbResizeCurrent.Text = "Current:  " + CStr(num4.Value) + " x " + CStr(num5.Value)
				__main_label19.Text = @"Current:  " + __main_num4.Value.ToString(cul) + @" x " + __main_num5.Value.ToString(cul);
				// 405 - lbResizeCurrentSize.Text = "Approx. " +  Fix((Convert.ToDouble(mripic) * Convert.ToDouble(mripich) * 3 / 1024)) + "Kb"
				__main_label20.Text = @"Approx. " + (Math.Floor((var__main_mripic == "" ? 0 : double.Parse(var__main_mripic, cul)) * (var__main_mripich == "" ? 0 : double.Parse(var__main_mripich, cul)) * 3 / 1024)).ToString(cul) + @"Kb";
				// 410 - lbResizeFinal.Text = lbResizeCurrentSize.Text
				__main_label23.Text = __main_label20.Text;
				// 420 - pnlResize.BringToFront
				__main_resizepanel.BringToFront();
				// 425 - pnlResize.Visible = "true"
				__main_resizepanel.Visible = bool.Parse("true".ToLower(cul));
				// 430 - Application.DoEvents
				Application.DoEvents();
				// 435 - preparingresize = "false"
				var__main_preparingresize = "false";
				// Worked example for 640x480: the ratio is 1.333, so the width takes 1 to 32000
				// and the height 1 to floor(32000 / 1.333) = 24000. The values are 640 and 480,
				// and the estimate is floor(640 * 480 * 3 / 1024) = 900 Kb. Ranges are set before
				// values, since a NumericUpDown value outside its range throws.
				return "";
			}
			catch (Exception e)
			{
				// 499 - End Sub
				ShowError(e, "__main_imageresize_click");
				return "";

			}
		}
		/// <summary>
		/// Does anything only while form3active is "true". It repaints the settings form, rebuilds
		/// it through the shoot-settings handler, replaces its bitmap with GetBitmapFromString on
		/// an empty name and repaints again. If the tree view was open, it is shown again on top.
		/// </summary>
		private string __main_flibform3_resize()
		{
			try
			{
				// 9010 - If form3active = "true" Then
				if (LCompareEqual(var__main_form3active, "true") == true)
				{
					// 9011 - Application.DoEvents
					Application.DoEvents();
					// 9012 - form3.Refresh
					__main_form3.Refresh();
					// 9013 - Application.DoEvents
					Application.DoEvents();
					// 9015 - shootsettings_click
					__main_shootsettings_click();
					// 9020 - form3.MyBitmap = BitmapFromString("")
					__main_form3.MyBitmap = this.Other.GetBitmapFromString("");
					// 9025 - form3.Refresh
					__main_form3.Refresh();
					// 9030 - If treeviewactive = "true" Then
					if (LCompareEqual(var__main_treeviewactive, "true") == true)
					{
						// 9035 - treeholder.show()
						__main_treeholder.show();
						// 9040 - End If
					}
					// 9045 - End If
				}
				// The DoEvents calls around the first refresh let the pending resize paint before
				// the form is rebuilt.
				return "";
			}
			catch (Exception e)
			{
				// 9090 - End Sub
				ShowError(e, "__main_flibform3_resize");
				return "";

			}
		}
		/// <summary>
		/// Doubles the position and size of every listed control type on the "main" form. Tree
		/// views have only their size doubled. Other types are left alone. Each call doubles again,
		/// so running it twice scales by four.
		/// </summary>
		private string __main_changetovga()
		{
			string var__main_i;
			// lend is the last index of the control-name array. An empty array gives -1, so the
			// loop body never runs.
			double var__main_lend;
			double var__main_forindex;
			try
			{
				// Control names for "main" are fetched fresh on each call into the shared
				// var__main_controls field.
				var__main_controls = this.Other.GetControls("main", "");
				// 10000 - i = 0
				var__main_i = "0";
				// 10005 - For Each Control In controls
				// 10010 - select Control.GetType().getName
				var__main_lend = ((System.Array)var__main_controls).GetLength(0) - 1;
				// Two counters stay in step: forindex drives the loop, and its string copy i
				// indexes the names.
				var__main_forindex = double.Parse(var__main_i, cul);
				while (var__main_forindex <= var__main_lend)
				{
					bool var__main_done = false;
					// Each name is mapped to its control with "_" plus the runtime name in
					// lowercase, which is the key form used in htControls.
					string var__main_selectvstmp1 = this.Other.ControlType("main", "" + ((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))]);
					while (true)
					{
						// 10015 - Case "ListBox", "NumUpDown", "Button", "TextBox", "Label", "ComboBox", "Panel", "RadioBtn", "Table", "ImageButton", "CheckBox", "Image"
						if (var__main_selectvstmp1 == "ListBox" || var__main_selectvstmp1 == "NumUpDown" || var__main_selectvstmp1 == "Button" || var__main_selectvstmp1 == "TextBox" || var__main_selectvstmp1 == "Label" || var__main_selectvstmp1 == "ComboBox" || var__main_selectvstmp1 == "Panel" || var__main_selectvstmp1 == "RadioBtn" || var__main_selectvstmp1 == "Table" || var__main_selectvstmp1 == "ImageButton" || var__main_selectvstmp1 == "CheckBox" || var__main_selectvstmp1 == "Image")
						{
							// 10020 - control.Left = 2 * htControls["_" + Other.FixRuntimeControlName(controls[Convert.ToInt32(i)], "main").ToLower()].Left
							((System.Windows.Forms.Control)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Left = (int)(2 * ((System.Windows.Forms.Control)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Left);
							// 10025 - control.Top = 2 * htControls["_" + Other.FixRuntimeControlName(controls[Convert.ToInt32(i)], "main").ToLower()].Top
							((System.Windows.Forms.Control)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Top = (int)(2 * ((System.Windows.Forms.Control)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Top);
							// 10030 - control.Height = 2 * htControls["_" + Other.FixRuntimeControlName(controls[Convert.ToInt32(i)], "main").ToLower()].Height
							((System.Windows.Forms.Control)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Height = (int)(2 * ((System.Windows.Forms.Control)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Height);
							// 10035 - control.Width = 2 * htControls["_" + Other.FixRuntimeControlName(controls[Convert.ToInt32(i)], "main").ToLower()].Width
							((System.Windows.Forms.Control)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Width = (int)(2 * ((System.Windows.Forms.Control)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Width);
							// 10040 - Case "TreeView.TreeView"
							var__main_done = true;
						}
						else if (var__main_selectvstmp1 == "TreeView.TreeView")
						{
							// 10041 - control.Height = 2 * htControls["_" + Other.FixRuntimeControlName(controls[Convert.ToInt32(i)], "main").ToLower()].Height
							((TreeView.TreeView)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Height = (int)(2 * ((TreeView.TreeView)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Height);
							// 10045 - control.Width = 2 * htControls["_" + Other.FixRuntimeControlName(controls[Convert.ToInt32(i)], "main").ToLower()].Width
							((TreeView.TreeView)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Width = (int)(2 * ((TreeView.TreeView)htControls["_" + Other.FixRuntimeControlName(((string[])var__main_controls)[(int)(var__main_i == "" ? 0 : double.Parse(var__main_i, cul))], "main").ToLower(cul)]).Width);
							// 10065 - End Select
							var__main_done = true;
						}
						// A type not in either list matches nothing and falls through here. For
						// example, a control at Left 10, Top 20, 100x30 becomes Left 20, Top 40,
						// 200x60.
						if (var__main_done || var__main_selectvstmp1 != string.Empty) break;
						var__main_selectvstmp1 = "0";
					}
					// 10070 - i = i + 1
					var__main_forindex = var__main_forindex + 1;
					// i is updated from forindex so the next pass reads the next name.
					var__main_i = var__main_forindex.ToString(cul);
					// 10075 - Next Control
				}
				// Returns after the last control. No layout pass is forced here.
				return "";
			}
			catch (Exception e)
			{
				// 10195 - End Sub
				ShowError(e, "__main_changetovga");
				return "";

			}
		}
	}
}
