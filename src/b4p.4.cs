/*
 * Holds event handlers and helpers that share state through fields of the partial class b4p, for a
 * program that captures screens and edits images with Windows Forms on Windows CE. Settings live
 * in one string array. The settings form fills its slots on close, and the command-line handler
 * reads them to capture through docapture on "shoot" or "quick", naming files with the pattern
 * expander. Crop and emboss take a rectangle dragged on the scaled preview, map it back to image
 * pixels, change the working bitmap held in imagelist3 at index 0 and redraw the edit preview.
 * Flags are lowercase "true"/"false" strings, and each handler catches any exception, passes it to
 * ShowError with its own name and returns an empty string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.IO;
using Telnorel.EnhancedControls;



namespace Telnorel
{
	public partial class b4p
	{

		//region Sub flibTreeholder_Resize

		private string __main_flibtreeholder_resize()
		{
			string _return;
			try
			{
				// Runs only while the tree view flag is "true", which treeholder_Show sets;
				// otherwise the handler does nothing and returns an empty string.
				if (LCompareEqual(var__main_treeviewactive,"true"))
				{
					// DoEvents lets pending window messages be processed before the holder
					// repaints and before the tree view is sized from the screen bounds.
					Application.DoEvents();
					__main_treeholder.Refresh();
					Application.DoEvents();
					// The tree view takes the full screen width and the screen height minus 52;
					// crop and emboss use the same height when they draw over the edit area.
					__main_st_tv.Width =  (int)(double)(Screen.PrimaryScreen.Bounds.Width);
					__main_st_tv.Height = (int)(double)(Screen.PrimaryScreen.Bounds.Height-52);
					// The holder's bitmap is reassigned from Other.GetBitmapFromString, and the
					// holder is refreshed and messages pumped again before show is called.
					__main_treeholder.MyBitmap = Other.GetBitmapFromString("");
					__main_treeholder.Refresh();
					Application.DoEvents();
					__main_treeholder.show();
				}
				_return = "";
				return _return;
			}
			catch (Exception e)
			{
				ShowError(e, "__main_flibtreeholder_resize");
				_return = "";
			}

			return _return;
		}

		//endregion
		//region Sub edit_Close

		private string __main_edit_close()
		{
			try
			{
				// Closing the editor disables the input panel, clears the edit flag and empties
				// imagelist3, which holds the working bitmap that crop and emboss read at index 0;
				// dopreview then redraws the main preview.
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				var__main_editactive = "false";
				__main_imagelist3.Clear();
				__main_dopreview();
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_edit_close");
				return "";
			}

		}

		//endregion
		//region Sub St_AddFolderPath

		private string __main_st_addfolderpath(string var__main_f)
		{
			string _var__main_stname = "";
			string _var__main_i = "";
			string _var__main_n = "";
			string _var__main_found = "";
			try
			{
				// Starts at the tree view's first node, and each folder name in the path goes one
				// level lower, reusing a child whose text matches or adding one when none does.
				__main_st_node1.Value = __main_st_tv.GetNode((int)(double)(0));
				// The loop starts at index 1, so element 0 of the split is never matched or added;
				// for "\A\B" the parts are "", "A" and "B", and only A and B become levels.
				var__main_st_split = var__main_f.Split("\\".ToCharArray());
				_var__main_i = "1";
				double forEnd3 = ((System.Array)var__main_st_split).GetLength(0)-1;
				double var__main_i_inc3 = double.Parse(_var__main_i,(System.IFormatProvider)cul);
				while (var__main_i_inc3 <= forEnd3)
				{
					_var__main_found = "false";
					_var__main_n = "0";
					// For a node with no children Count-1 is -1, so the inner loop does not run,
					// found stays "false" and the name is added as a new child.
					double forEnd5 = __main_st_node1.Count-1;
					double var__main_n_inc5 = double.Parse(_var__main_n,(System.IFormatProvider)cul);
					while (var__main_n_inc5 <= forEnd5)
					{
						__main_st_node2.Value = __main_st_node1.GetNode((int)((_var__main_n == "" ? 0d : double.Parse(_var__main_n,(System.IFormatProvider)cul))));
						string nodeText = (__main_st_node2.Text);
						string folderPart = ((string[])var__main_st_split)[(int)((_var__main_i == "" ? 0d : double.Parse(_var__main_i,(System.IFormatProvider)cul)))];
						_var__main_stname = folderPart;
						// On a match node2 already holds the matching child, and the break leaves
						// it there for the descent below.
						if (RCompareEqual(nodeText,(folderPart == null ? "" : _var__main_stname)))
						{
							_var__main_found = "true";
							break;
						}
						_var__main_n = (var__main_n_inc5 =  var__main_n_inc5+1).ToString((System.IFormatProvider)cul);
					}
					if (LCompareEqual(_var__main_found,"false"))
					{
						// When no child matched, node2 is overwritten with a newly added child of
						// node1. Until then it held only the last child scanned. A null part is
						// added as an empty name.
						TreeView.Node targetNode = __main_st_node2;
						TreeView.Node parentNode = __main_st_node1;
						string folderName = ((string[])var__main_st_split)[(int)((_var__main_i == "" ? 0d : double.Parse(_var__main_i,(System.IFormatProvider)cul)))];
						_var__main_stname = folderName;
						targetNode.Value = parentNode.AddNewNode(folderName == null ? "" : _var__main_stname);
					}
					// The matched or new node becomes the parent for the next part. A second call
					// with the same path therefore adds nothing whenever the compare finds each
					// text equal.
					__main_st_node1.Value = __main_st_node2.Value;
					_var__main_i = (var__main_i_inc3 =  var__main_i_inc3+1).ToString((System.IFormatProvider)cul);
				}
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_st_addfolderpath");
				return "";
			}

		}

		//endregion
		//region Sub form3_Close

		private string __main_form3_close()
		{
			string _return = "";
			try
			{
				// Form values are copied only when the form was not closed through cancel. Cancel
				// skips both the copy and savesettings, while the input panel and form flag below
				// are reset either way.
				if (LCompareEqual(var__main_closethroughcancel,"false"))
				{
					((string[])var__main_settings)[1] = __main_typescreen.Checked.ToString((System.IFormatProvider)cul).ToLower(cul);
					((string[])var__main_settings)[2] = __main_typeapp.Checked.ToString((System.IFormatProvider)cul).ToLower(cul);
					((string[])var__main_settings)[4] = __main_typetimed.Checked.ToString((System.IFormatProvider)cul).ToLower(cul);
					((string[])var__main_settings)[5] = __main_settingstime.Text;
					((string[])var__main_settings)[6] = __main_settingsrepeat.Checked.ToString((System.IFormatProvider)cul).ToLower(cul);
					((string[])var__main_settings)[7] = __main_settingsrepeattime.Text;
					((string[])var__main_settings)[8] = __main_settingsrepeattotal.Text;
					((string[])var__main_settings)[9] = __main_settingsformat.Items[(int)(double)(__main_settingsformat.SelectedIndex)].ToString();
					((string[])var__main_settings)[10] = __main_settingsfolder.Text;
					((string[])var__main_settings)[13] = __main_settingsfilename.Text;
					((string[])var__main_settings)[14] = __main_settingssound.Checked.ToString((System.IFormatProvider)cul).ToLower(cul);
					((string[])var__main_settings)[15] = __main_settingssoundname.Text;

					// savesettings runs after every slot is filled, so it sees the whole updated
					// array. Checkboxes are stored as lowercase "true"/"false", the form
					// handleCommandLine compares with. Slot 3 comes from applist_SelectionChanged,
					// and slots 11 and 12 are not written here.
					__main_savesettings();
				}

				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				var__main_form3active = "false";
				return _return;
			}
			catch (Exception e)
			{
				ShowError(e, "__main_form3_close");
				_return = "";
			}

			return _return;
		}

		//endregion
		//region Sub About_Show

		private string __main_about_show()
		{
			try
			{
				// Only records that About is shown by setting the flag.
				var__main_aboutactive = "true";
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_about_show");
				return "";
			}

		}

		//endregion
		//region Sub emboss_Click

		private string __main_emboss_click()
		{
			string _var__main_x1act = "";
			string _var__main_w = "";
			string _var__main_h1 = "";
			string _var__main_h = "";
			string _var__main_y1 = "";
			try
			{
				// A rectangle must already have been dragged. editboxready is cleared at the end
				// of this method, so each emboss needs a fresh selection; without one a message
				// explains what to do and nothing changes.
				if (!LCompareEqual(var__main_editboxready,"true"))
				{
					((int)MessageBox.Show("Drag your stylus across the image to select a rectangle to Emboss. Then select Emboss again.", "No Emboss area selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1)).ToString((System.IFormatProvider)cul);
					return "";
				}

				// bool.Parse("true") selects the wait cursor, and the matching "false" near the
				// end restores the default.
				Cursor.Current = bool.Parse("true".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
				// The corners may have been dragged in either direction, so the smaller x becomes
				// the origin and the width is their difference. editx1 130 and editx2 30 give
				// origin 30 and width 100, and an empty coordinate string counts as 0.
				if ((var__main_editx1 == "" ? 0d : double.Parse(var__main_editx1,(System.IFormatProvider)cul)) < (var__main_editx2 == "" ? 0d : double.Parse(var__main_editx2,(System.IFormatProvider)cul)))
				{
					_var__main_x1act = var__main_editx1;
					_var__main_w = ((var__main_editx2 == "" ? 0d : double.Parse(var__main_editx2,(System.IFormatProvider)cul)) - (var__main_editx1 == "" ? 0d : double.Parse(var__main_editx1,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				else
				{
					_var__main_x1act = var__main_editx2;
					_var__main_w = ((var__main_editx1 == "" ? 0d : double.Parse(var__main_editx1,(System.IFormatProvider)cul)) - (var__main_editx2 == "" ? 0d : double.Parse(var__main_editx2,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}

				// Same ordering for y, giving origin y1 and height h1; equal corners give a height
				// of 0.
				if ((var__main_edity1 == "" ? 0d : double.Parse(var__main_edity1,(System.IFormatProvider)cul)) < (var__main_edity2 == "" ? 0d : double.Parse(var__main_edity2,(System.IFormatProvider)cul)))
				{
					_var__main_y1 = var__main_edity1;
					_var__main_h1 = ((var__main_edity2 == "" ? 0d : double.Parse(var__main_edity2,(System.IFormatProvider)cul)) - (var__main_edity1 == "" ? 0d : double.Parse(var__main_edity1,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				else
				{
					_var__main_y1 = var__main_edity2;
					_var__main_h1 = ((var__main_edity1 == "" ? 0d : double.Parse(var__main_edity1,(System.IFormatProvider)cul)) - (var__main_edity2 == "" ? 0d : double.Parse(var__main_edity2,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}

				// Screen coordinates become image pixels by subtracting the preview offset and
				// dividing by editpreviewreduce. With origin 30, editpreviewx 10 and reduce 0.5
				// the image x is (30-10)/0.5 = 40, and width 100 becomes 200.
				_var__main_x1act = ((((_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul)) - (var__main_editpreviewx == "" ? 0d : double.Parse(var__main_editpreviewx,(System.IFormatProvider)cul))) / ((double)(var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce,(System.IFormatProvider)cul))))).ToString((System.IFormatProvider)cul);
				_var__main_y1 = ((((_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul)) - (var__main_editpreviewy == "" ? 0d : double.Parse(var__main_editpreviewy,(System.IFormatProvider)cul))) / ((double)(var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce,(System.IFormatProvider)cul))))).ToString((System.IFormatProvider)cul);
				_var__main_h1 = ((_var__main_h1 == "" ? 0 : double.Parse(_var__main_h1,(System.IFormatProvider)cul)) / ((double)(var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce,(System.IFormatProvider)cul)))).ToString((System.IFormatProvider)cul);
				_var__main_w = ((_var__main_w == "" ? 0 : double.Parse(_var__main_w,(System.IFormatProvider)cul)) / ((double)(var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce,(System.IFormatProvider)cul)))).ToString((System.IFormatProvider)cul);

				// Clamps the region to the image as crop does.
				if ((_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul)) < (double)(0d))
				{
					_var__main_x1act = "0";
				}
				if ((_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul)) < (double)(0d))
				{
					_var__main_y1 = "0";
				}
				// A region running past the right edge is trimmed to end on it: bitmap width 240,
				// x 40 and width 250 give width 240-40 = 200. The bottom edge is handled the same
				// way below.
				if ((_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul)) + (_var__main_w == "" ? 0d : double.Parse(_var__main_w,(System.IFormatProvider)cul)) > (double)(((Bitmap)(__main_imagelist3[0])).Width))
				{
					_var__main_w = (((Bitmap)(__main_imagelist3[0])).Width - (_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				if ((_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul)) + (_var__main_h1 == "" ? 0d : double.Parse(_var__main_h1,(System.IFormatProvider)cul)) > (double)(((Bitmap)(__main_imagelist3[0])).Height))
				{
					_var__main_h1 = (((Bitmap)(__main_imagelist3[0])).Height - (_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}

				// The whole edit area, screen width by screen height minus 52, is drawn over in
				// transColor before the image changes; crop makes the same call.
				__main_edit.line(__main_edit.foreGraphics,(int)(0d),(int)(0d),(int)((double)(Screen.PrimaryScreen.Bounds.Width)),(int)((double)(Screen.PrimaryScreen.Bounds.Height-52)),transColor,bool.Parse("True".ToLower(cul)),bool.Parse("True".ToLower(cul)));
				_var__main_h = _var__main_w;
				if ((_var__main_w == "" ? 0d : double.Parse(_var__main_w,(System.IFormatProvider)cul)) > (_var__main_h1 == "" ? 0d : double.Parse(_var__main_h1,(System.IFormatProvider)cul)))
				{
					_var__main_h = _var__main_h1;
				}
				_var__main_h = ((_var__main_h == "" ? 0 : double.Parse(_var__main_h,(System.IFormatProvider)cul)) / ((double)(2d))).ToString((System.IFormatProvider)cul);
				// Only the selected region is copied out of the working bitmap into imgedit, so
				// Filter works on that region alone.
				__main_imgedit.LoadImage(__main_img.CopyImage((Bitmap)(__main_imagelist3[0]),(int)(_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul)),(int)(_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul)),(int)(_var__main_w == "" ? 0d : double.Parse(_var__main_w,(System.IFormatProvider)cul)),(int)(_var__main_h1 == "" ? 0d : double.Parse(_var__main_h1,(System.IFormatProvider)cul))));
				((int[])var__main_filtermatrix)[0] = (int)(-2d);
				((int[])var__main_filtermatrix)[1] = (int)(-1d);
				((int[])var__main_filtermatrix)[2] = (int)(0d);
				((int[])var__main_filtermatrix)[3] = (int)(-1d);
				((int[])var__main_filtermatrix)[4] = (int)(1d);
				((int[])var__main_filtermatrix)[5] = (int)(1d);
				((int[])var__main_filtermatrix)[6] = (int)(0d);
				((int[])var__main_filtermatrix)[7] = (int)(1d);
				((int[])var__main_filtermatrix)[8] = (int)(2d);
				// The nine values set above are written in place into the shared filtermatrix
				// field and passed to Filter with a second argument of 1. Because the array is a
				// field, they stay in it after this method returns.
				__main_imgedit.Filter((int[])var__main_filtermatrix,(int)(1d));
				__main_imgedit.UndoClear();
				// The filtered region read from imgedit is drawn back onto the working bitmap at
				// the same origin and size. The result replaces imagelist3[0], so later crop or
				// emboss steps start from it.
				__main_img.Image = __main_img.DrawImage((Bitmap)(__main_imagelist3[0]),__main_imgedit.GetImage("C"),(int)(_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul)),(int)(_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul)),(int)(_var__main_w == "" ? 0d : double.Parse(_var__main_w,(System.IFormatProvider)cul)),(int)(_var__main_h1 == "" ? 0d : double.Parse(_var__main_h1,(System.IFormatProvider)cul)));
				__main_imagelist3[0] = (Object)(__main_img.Image);

				// The edit preview is redrawn from the updated bitmap before the selection flag is
				// cleared and restoreselection runs.
				__main_doeditpreview();

				var__main_editboxready = "false";
				Cursor.Current = bool.Parse("false".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
				__main_restoreselection();
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_emboss_click");
				return "";
			}

		}

		//endregion

		//region Sub treeholder_Show

		private string __main_treeholder_show()
		{
			try
			{
				var__main_treeviewactive = "true";
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_treeholder_show");
				return "";
			}

		}

		//endregion
		//region Sub crop_Click

		private string __main_crop_click()
		{
			string _var__main_x1act = "";
			string _var__main_w = "";
			string _var__main_h = "";
			string _var__main_y1 = "";
			try
			{
				// Like emboss, crop needs a dragged rectangle and otherwise only shows a message.
				// Unlike emboss, it leaves editboxready as it is.
				if (!LCompareEqual(var__main_editboxready,"true"))
				{
					((int)MessageBox.Show("Drag your stylus across the image to select a rectangle to Crop. Then select Crop again.", "No Crop area selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1)).ToString((System.IFormatProvider)cul);
					return "";
				}
				Cursor.Current = bool.Parse("true".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
				// Corner ordering and the mapping from preview to image pixels match emboss. The
				// smaller corner is the origin and the absolute difference the size, then the
				// origin becomes (value - preview offset) / editpreviewreduce and the size becomes
				// size / editpreviewreduce.
				if ((var__main_editx1 == "" ? 0d : double.Parse(var__main_editx1,(System.IFormatProvider)cul)) < (var__main_editx2 == "" ? 0d : double.Parse(var__main_editx2,(System.IFormatProvider)cul)))
				{
					_var__main_x1act = var__main_editx1;
					_var__main_w = ((var__main_editx2 == "" ? 0d : double.Parse(var__main_editx2,(System.IFormatProvider)cul)) - (var__main_editx1 == "" ? 0d : double.Parse(var__main_editx1,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				else
				{
					_var__main_x1act = var__main_editx2;
					_var__main_w = ((var__main_editx1 == "" ? 0d : double.Parse(var__main_editx1,(System.IFormatProvider)cul)) - (var__main_editx2 == "" ? 0d : double.Parse(var__main_editx2,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				if ((var__main_edity1 == "" ? 0d : double.Parse(var__main_edity1,(System.IFormatProvider)cul)) < (var__main_edity2 == "" ? 0d : double.Parse(var__main_edity2,(System.IFormatProvider)cul)))
				{
					_var__main_y1 = var__main_edity1;
					_var__main_h = ((var__main_edity2 == "" ? 0d : double.Parse(var__main_edity2,(System.IFormatProvider)cul)) - (var__main_edity1 == "" ? 0d : double.Parse(var__main_edity1,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				else
				{
					_var__main_y1 = var__main_edity2;
					_var__main_h = ((var__main_edity1 == "" ? 0d : double.Parse(var__main_edity1,(System.IFormatProvider)cul)) - (var__main_edity2 == "" ? 0d : double.Parse(var__main_edity2,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				_var__main_x1act = ((((_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul)) - (var__main_editpreviewx == "" ? 0d : double.Parse(var__main_editpreviewx,(System.IFormatProvider)cul))) / ((double)(var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce,(System.IFormatProvider)cul))))).ToString((System.IFormatProvider)cul);
				_var__main_y1 = ((((_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul)) - (var__main_editpreviewy == "" ? 0d : double.Parse(var__main_editpreviewy,(System.IFormatProvider)cul))) / ((double)(var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce,(System.IFormatProvider)cul))))).ToString((System.IFormatProvider)cul);
				_var__main_h = ((_var__main_h == "" ? 0 : double.Parse(_var__main_h,(System.IFormatProvider)cul)) / ((double)(var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce,(System.IFormatProvider)cul)))).ToString((System.IFormatProvider)cul);
				_var__main_w = ((_var__main_w == "" ? 0 : double.Parse(_var__main_w,(System.IFormatProvider)cul)) / ((double)(var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce,(System.IFormatProvider)cul)))).ToString((System.IFormatProvider)cul);

				// A negative origin becomes 0, and a size reaching past the bitmap's right or
				// bottom edge is cut to end on it, as in emboss.
				if ((_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul)) < (double)(0d))
				{
					_var__main_x1act = "0";
				}
				if ((_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul)) < (double)(0d))
				{
					_var__main_y1 = "0";
				}

				if ((_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul)) + (_var__main_w == "" ? 0d : double.Parse(_var__main_w,(System.IFormatProvider)cul)) > (double)(((Bitmap)(__main_imagelist3[0])).Width))
				{
					_var__main_w = (((Bitmap)(__main_imagelist3[0])).Width - (_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				if ((_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul)) + (_var__main_h == "" ? 0d : double.Parse(_var__main_h,(System.IFormatProvider)cul)) > (double)(((Bitmap)(__main_imagelist3[0])).Height))
				{
					_var__main_h = (((Bitmap)(__main_imagelist3[0])).Height - (_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}

				__main_edit.line(__main_edit.foreGraphics,(int)(0d),(int)(0d),(int)((double)(Screen.PrimaryScreen.Bounds.Width)),(int)((double)(Screen.PrimaryScreen.Bounds.Height-52)),transColor,bool.Parse("True".ToLower(cul)),bool.Parse("True".ToLower(cul)));
				// The cropped copy replaces imagelist3[0], so the working bitmap shrinks to the
				// region's size; an origin of 40,20 with size 200 by 100 leaves a 200 by 100
				// bitmap for later edits.
				__main_img.Image = __main_img.CopyImage((Bitmap)(__main_imagelist3[0]),(int)(_var__main_x1act == "" ? 0d : double.Parse(_var__main_x1act,(System.IFormatProvider)cul)),(int)(_var__main_y1 == "" ? 0d : double.Parse(_var__main_y1,(System.IFormatProvider)cul)),(int)(_var__main_w == "" ? 0d : double.Parse(_var__main_w,(System.IFormatProvider)cul)),(int)(_var__main_h == "" ? 0d : double.Parse(_var__main_h,(System.IFormatProvider)cul)));
				__main_imagelist3[0] = (Object)(__main_img.Image);

				__main_doeditpreview();

				Cursor.Current = bool.Parse("false".ToLower(cul)) ? Cursors.WaitCursor : Cursors.Default;
				__main_restoreselection();
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_crop_click");
				return "";
			}

		}

		//endregion

		//region Sub returnFilename

		private string __main_returnfilename()
		{
			string _var__main_f = "";
			string _var__main_d = "";
			string _return = "";
			try
			{
				// Slot 13 holds the filename pattern saved from the settings form; a null slot is
				// treated as an empty pattern.
				string pattern = ((string[])var__main_settings)[13];
				_var__main_f = pattern == null ? "" : pattern;
				// "D2" lowercased is "d2", whose first character is 'd', so each ternary takes the
				// int branch and pads to two digits: day 5 becomes "05".
				_var__main_d = "D2".ToLower(cul);
				_var__main_f = _var__main_f.Replace("%d",_var__main_d[0]!='d' ? ((double)(DateTime.Now.Day)).ToString(_var__main_d,(System.IFormatProvider)cul) : ((int)(double)(DateTime.Now.Day)).ToString(_var__main_d,(System.IFormatProvider)cul));
				_var__main_d = "D2".ToLower(cul);
				// Replace is case-sensitive, so %m is the month and %M below is the minute; %y is
				// the full year with no padding.
				_var__main_f = _var__main_f.Replace("%m",_var__main_d[0]!='d' ? ((double)(DateTime.Now.Month)).ToString(_var__main_d,(System.IFormatProvider)cul) : ((int)(double)(DateTime.Now.Month)).ToString(_var__main_d,(System.IFormatProvider)cul));
				_var__main_f = _var__main_f.Replace("%y",DateTime.Now.Year.ToString((System.IFormatProvider)cul));
				_var__main_d = "D2".ToLower(cul);
				_var__main_f = _var__main_f.Replace("%h",_var__main_d[0]!='d' ? ((double)(DateTime.Now.Hour)).ToString(_var__main_d,(System.IFormatProvider)cul) : ((int)(double)(DateTime.Now.Hour)).ToString(_var__main_d,(System.IFormatProvider)cul));
				_var__main_d = "D2".ToLower(cul);
				_var__main_f = _var__main_f.Replace("%M",_var__main_d[0]!='d' ? ((double)(DateTime.Now.Minute)).ToString(_var__main_d,(System.IFormatProvider)cul) : ((int)(double)(DateTime.Now.Minute)).ToString(_var__main_d,(System.IFormatProvider)cul));
				_var__main_d = "D2".ToLower(cul);
				_var__main_f = _var__main_f.Replace("%s",_var__main_d[0]!='d' ? ((double)(DateTime.Now.Second)).ToString(_var__main_d,(System.IFormatProvider)cul) : ((int)(double)(DateTime.Now.Second)).ToString(_var__main_d,(System.IFormatProvider)cul));
				// %n takes slot 12, floors it and pads it to four digits, so 7 becomes "0007"; an
				// empty or null slot gives "0000".
				_var__main_d = "D4".ToLower(cul);
				string numberText = ((int)Math.Floor((double)(((string[])var__main_settings)[12] == null ? 0 : double.Parse(((string[])var__main_settings)[12] == "" ? "0" : ((string[])var__main_settings)[12],(System.IFormatProvider)cul)))).ToString(_var__main_d,(System.IFormatProvider)cul);
				_var__main_f = _var__main_f.Replace("%n",numberText);
				// %v is appversion with its dots removed, so "1.2" gives "12". On day 5 of month 3
				// with slot 12 at 7, the pattern "shot%y%m%d_%n" gives "shot", the year, then
				// "0305_0007".
				_var__main_f = _var__main_f.Replace("%v",var__main_appversion.Replace(".",""));
				_return = _var__main_f;
				return _return;
			}
			catch (Exception e)
			{
				ShowError(e, "__main_returnfilename");
				_return = "";
			}

			return _return;
		}

		//endregion

		//region Sub applist_SelectionChanged (index, value)

		private string __main_applist_selectionchanged(string var__main_index,string var__main_value)
		{
			// Stores the selected entry's text in slot 3, read from the list rather than from the
			// index and value arguments. handleCommandLine uses it as the window name to bring
			// forward before a shot.
			try
			{
				((string[])var__main_settings)[3] = __main_applist.Items[(int)(double)(__main_applist.SelectedIndex)].ToString();
				return "";
			}
			catch (Exception e)
			{
				ShowError(e, "__main_applist_selectionchanged");
				return "";
			}

		}

		//endregion

		//region Sub handleCommandLine

		private string __main_handlecommandline()
		{
			string _var__main_i = "";
			string _var__main_arg = "";
			string _var__main_setting = "";
			string _var__main_appname = "";
			string _var__main_format = "";
			string _var__main_target = "";
			string _var__main_reshootnumber = "";
			string _return = "";
			try
			{
				// Arguments are scanned in order, and only the first "shoot" or "quick" acts,
				// since either one ends this loop with break.
				_var__main_i = "0";
				double forEnd8 = var__main_args.GetLength(0)-1;
				double var__main_i_inc8 = double.Parse(_var__main_i,(System.IFormatProvider)cul);
				while (var__main_i_inc8 <= forEnd8)
				{
					_var__main_arg = var__main_args[(int)((_var__main_i == "" ? 0d : double.Parse(_var__main_i,(System.IFormatProvider)cul)))];
					// Each argument is lowercased and stripped of carriage returns and line feeds
					// before comparing, so "Shoot\r\n" matches "shoot"; a null argument becomes
					// empty.
					_var__main_arg = (_var__main_arg == null ? "" : _var__main_arg).ToLower(cul).Replace('\r'.ToString((System.IFormatProvider)cul),"").Replace('\n'.ToString((System.IFormatProvider)cul),"");
					if (_var__main_arg == "shoot")
					{
						// Each pass takes one shot, and bringing the app forward and the timed
						// delay are repeated before every shot, not only the first.
						while (true)
						{
							_var__main_setting = ((string[])var__main_settings)[2];
							if (LCompareEqual(_var__main_setting == null ? "" : _var__main_setting,"true"))
							{
								_var__main_appname = ((string[])var__main_settings)[3];
								_var__main_appname = _var__main_appname == null ? "" : _var__main_appname;
								// When slot 2 is "true", the window named by slot 3 is shown and
								// brought to the front, then a one-second sleep follows before the
								// capture.
								__main_dz.ShowWindow((int)((double)(__main_dz.GetWindowHandle("null",_var__main_appname))),(int)(5));
								__main_dz.BringWindowToFront(_var__main_appname);
								Application.DoEvents();
								System.Threading.Thread.Sleep((int)(1000));
							}
							_var__main_setting = ((string[])var__main_settings)[4];
							if (LCompareEqual(_var__main_setting == null ? "" : _var__main_setting,"true"))
							{
								// With slot 4 "true" the thread sleeps for slot 5 seconds,
								// floored, so "2.5" sleeps 2000 ms.
								System.Threading.Thread.Sleep((int)(Math.Floor((double)(((string[])var__main_settings)[5] == null ? 0 : double.Parse(((string[])var__main_settings)[5] == "" ? "0" : ((string[])var__main_settings)[5],(System.IFormatProvider)cul)))*((double)(1000L))));
							}

							_var__main_target = ((string[])var__main_settings)[10];
							_var__main_target = _var__main_target == null ? "" : _var__main_target;
							string fileName = __main_returnfilename();
							_var__main_format = ((string[])var__main_settings)[9];
							_var__main_format = _var__main_format == null ? "" : _var__main_format;
							// The path joins the folder from slot 10, a backslash, the expanded
							// name and the lowercased format from slot 9 as extension, while the
							// format itself is passed unchanged. Folder "\Pics" and format "PNG"
							// give "\Pics\name.png".
							__main_docapture(string.Concat(new string[] { _var__main_target, "\\", fileName, ".", _var__main_format.ToLower(cul) }),_var__main_format);
							Application.DoEvents();

							// reshootnumber starts empty, which reads as 0, so it counts the shots
							// taken: 1 after the first.
							_var__main_reshootnumber = ((_var__main_reshootnumber == "" ? 0d : double.Parse(_var__main_reshootnumber,(System.IFormatProvider)cul)) + (double)(1)).ToString((System.IFormatProvider)cul);
							_var__main_setting = ((string[])var__main_settings)[6];
							// Repeating stops when slot 6 is not "true" or the count reaches slot
							// 8, floored. Slot 8 at 3 gives three shots, while 0 or 1 still gives
							// one because the check comes after the first shot.
							if (!LCompareEqual(_var__main_setting == null ? "" : _var__main_setting,"true"))
							{
								break;
							}
							if ((_var__main_reshootnumber == "" ? 0d : double.Parse(_var__main_reshootnumber,(System.IFormatProvider)cul)) >= (double)(Math.Floor((double)(((string[])var__main_settings)[8] == null ? 0 : double.Parse(((string[])var__main_settings)[8] == "" ? "0" : ((string[])var__main_settings)[8],(System.IFormatProvider)cul)))))
							{
								break;
							}
							// Between shots the thread sleeps for slot 7 seconds, floored.
							System.Threading.Thread.Sleep((int)(Math.Floor((double)(((string[])var__main_settings)[7] == null ? 0 : double.Parse(((string[])var__main_settings)[7] == "" ? "0" : ((string[])var__main_settings)[7],(System.IFormatProvider)cul)))*((double)(1000L))));
						}
						break;
					}
					// "quick" takes one capture with the same path rule but skips bringing the app
					// forward, the timed delay and any repeat.
					if (_var__main_arg == "quick")
					{
						_var__main_target = ((string[])var__main_settings)[10];
						_var__main_target = _var__main_target == null ? "" : _var__main_target;
						string fileName = __main_returnfilename();
						_var__main_format = ((string[])var__main_settings)[9];
						_var__main_format = _var__main_format == null ? "" : _var__main_format;
						__main_docapture(string.Concat(new string[] { _var__main_target, "\\", fileName, ".", _var__main_format.ToLower(cul) }),_var__main_format);
						break;
					}
					_var__main_i = (var__main_i_inc8 =  var__main_i_inc8+1).ToString((System.IFormatProvider)cul);
				}

				// A second full scan looks for "silent" after any capture, so "shoot silent"
				// captures and then closes. Closing returns at once and skips the last-image
				// preview below.
				_var__main_i = "0";
				double forEnd12 = var__main_args.GetLength(0)-1;
				double var__main_i_inc12 = double.Parse(_var__main_i,(System.IFormatProvider)cul);
				while (var__main_i_inc12 <= forEnd12)
				{
					_var__main_arg = var__main_args[(int)((_var__main_i == "" ? 0d : double.Parse(_var__main_i,(System.IFormatProvider)cul)))];
					_var__main_arg = (_var__main_arg == null ? "" : _var__main_arg).ToLower(cul).Replace('\r'.ToString((System.IFormatProvider)cul),"").Replace('\n'.ToString((System.IFormatProvider)cul),"");
					if (_var__main_arg == "silent")
					{
						if (mainForm != null)
						{
							mainForm.Close();
						}
						else
						{
							CloseProgram();
						}
						return "";
					}
					_var__main_i = (var__main_i_inc12 =  var__main_i_inc12+1).ToString((System.IFormatProvider)cul);
				}

				_var__main_setting = ((string[])var__main_settings)[11];
				_var__main_setting = _var__main_setting == null ? "" : _var__main_setting;
				// The last-image preview runs only if slot 11 names an existing file under b4pdir.
				// The result of File.Exists is compared as the lowercase text "true".
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir,_var__main_setting)).ToString((System.IFormatProvider)cul).ToLower(cul) == "true")
				{
					string lastImage = ((string[])var__main_settings)[11];
					var__main_lastimage = lastImage == null ? "" : lastImage;
					// The bitmap stays in imagelist1 just long enough to read its size into
					// imglastwidth and imglastheight, from the width and height pair, and while
					// dopreview runs; the list is then cleared.
					__main_imagelist1.Add(Other.GetBitmapFromString(var__main_lastimage));
					var__main_folderparse = __main_img.ImageSize((Bitmap)(__main_imagelist1[0]));
					var__main_imglastwidth = Math.Floor((double)(((int[])var__main_folderparse)[0])).ToString((System.IFormatProvider)cul);
					var__main_imglastheight = Math.Floor((double)(((int[])var__main_folderparse)[1])).ToString((System.IFormatProvider)cul);
					__main_dopreview();
					__main_imagelist1.Clear();
				}
				_return = "";
				return _return;
			}
			catch (Exception e)
			{
				ShowError(e, "__main_handlecommandline");
				_return = "";
			}

			return _return;
		}

		//endregion
	}
}
