/*
 * Event handlers for the main form of an image-capture app. __main_obscurefilter and
 * __main_obscure change the selected region of the working image, which is held in
 * __main_imagelist3[0]. Other handlers lay out the edit, resize and help panels, keep the resize
 * width and height in proportion, join a capture of the caption control to the image, and build a
 * folder tree once. The two region routines share a retry scheme: when a numbered step fails they
 * save their locals in the shared localVars field, record the step in their own err field and call
 * themselves, and the new call skips the step that failed. Other errors go to ShowError, and each
 * handler returns an empty string.
 */
using System;
using Telnorel;
using TreeView;
using ImageEdit;
using FilesEx;
using dzImage;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Collections;
using System.Runtime.InteropServices;
using dzHW;
namespace Telnorel
{
	public partial class b4p : CEnhancedObject
	{
		// filters
		private string __main_obscurefilter(string var__main_f) {
			// Applies a 3x3 matrix chosen by var__main_f to the part of the working image under
			// the on-screen selection, inverts that part and writes it back into
			// __main_imagelist3[0]. The six strings hold the working numbers as culture-formatted
			// text. Their order matters because the catch block saves them into localVars by
			// index, and the restore block below reads them back by the same index.
			string var__main_x1 = "";
			string var__main_width1 = "";
			string var__main_height1 = "";
			string var__main_y1 = "";
			string var__main_height2 = "";
			string var__main_width2 = "";
			int var__main_v = 0;
			// resumeStep sets where a call starts. At 0 everything runs, at 1 the filter step is
			// skipped, and at 2 both the filter step and the preview refresh are skipped, leaving
			// only the closing lines.
			int resumeStep = 0;
			try {
				// A positive err__main_obscurefilter means this call is the retry made from the
				// catch block, so the saved locals are reloaded first. The flag is cleared so that
				// the next unrelated call starts from the beginning.
				if (err__main_obscurefilter>0) 
                {
					var__main_width2 = localVars[5];
					var__main_y1 = localVars[4];
					var__main_height2 = localVars[3];
					var__main_height1 = localVars[2];
					var__main_width1 = localVars[1];
					var__main_x1 = localVars[0];
					if (err__main_obscurefilter == 1 || err__main_obscurefilter == 2) {
						resumeStep = err__main_obscurefilter;
						err__main_obscurefilter = 0;
					}
				}
				if (resumeStep == 0) {
				// "true" parses to true, so the wait cursor is shown until the default cursor is
				// set near the end.
				System.Windows.Forms.Cursor.Current = bool.Parse("true".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
				// From here a failure stores step 1, so the retry skips this whole first block.
				var__main_v = 1;
				// Any other name leaves var__main_filtermatrix as it was from its last use, which
				// may be the pattern set by __main_obscure.
				switch (var__main_f) {
					case "Random":
						var__main_width2 = "0";
						// var__main_width2 is the array index: it starts at "0" and after each
						// pass is set to the counter plus one. The nine passes fill entries 0 to 8
						// with values from -10 to 9, because Random.Next excludes its upper bound.
						for (double torStepVar1 = 8, var__main_width2_for_limit = double.Parse(var__main_width2, (System.IFormatProvider)cul); var__main_width2_for_limit <= torStepVar1; var__main_width2_for_limit += 1) {
							((int[])var__main_filtermatrix)[(int)(var__main_width2 == ""?0:double.Parse(var__main_width2, (System.IFormatProvider)cul))] = (int)(rnd.Next(-10,10));
							var__main_width2=(var__main_width2_for_limit + 1).ToString((System.IFormatProvider)cul);
						}
						break;
					// Fixed pattern: each of the three rows is -10, 0, 10.
					case "Rainbow":
						((int[])var__main_filtermatrix)[0] = -10;
						((int[])var__main_filtermatrix)[1] = 0;
						((int[])var__main_filtermatrix)[2] = 10;
						((int[])var__main_filtermatrix)[3] = -10;
						((int[])var__main_filtermatrix)[4] = 0;
						((int[])var__main_filtermatrix)[5] = 10;
						((int[])var__main_filtermatrix)[6] = -10;
						((int[])var__main_filtermatrix)[7] = 0;
						((int[])var__main_filtermatrix)[8] = 10;
						break;
				}
				// Orders the two selection edges so that x1 is the left one and width1 is a
				// positive distance. For example, editx1 120 and editx2 40 give x1 40 and width1
				// 80. An empty field counts as 0.
				if ((var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, (System.IFormatProvider)cul)) < (var__main_editx2 == "" ? 0 : double.Parse(var__main_editx2, (System.IFormatProvider)cul))) {
					var__main_x1 = var__main_editx1;
					var__main_width1 = ((var__main_editx2 == "" ? 0 : double.Parse(var__main_editx2, (System.IFormatProvider)cul)) - (var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				} else {
					var__main_x1 = var__main_editx2;
					var__main_width1 = ((var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, (System.IFormatProvider)cul)) - (var__main_editx2 == "" ? 0 : double.Parse(var__main_editx2, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				// Same ordering for the vertical edges, giving y1 and height2.
				if ((var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, (System.IFormatProvider)cul)) < (var__main_edity2 == "" ? 0 : double.Parse(var__main_edity2, (System.IFormatProvider)cul))) {
					var__main_y1 = var__main_edity1;
					var__main_height2 = ((var__main_edity2 == "" ? 0 : double.Parse(var__main_edity2, (System.IFormatProvider)cul)) - (var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				} else {
					var__main_y1 = var__main_edity2;
					var__main_height2 = ((var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, (System.IFormatProvider)cul)) - (var__main_edity2 == "" ? 0 : double.Parse(var__main_edity2, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				// Converts screen coordinates to image pixels by subtracting the preview's offset
				// and dividing by the preview reduction. With x1 40, editpreviewx 20 and
				// editpreviewreduce 2, x1 becomes 10, and width1 80 becomes 40 two lines down.
				var__main_x1 = (((var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul)) - (var__main_editpreviewx == "" ? 0 : double.Parse(var__main_editpreviewx, (System.IFormatProvider)cul))) / (var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				var__main_y1 = (((var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul)) - (var__main_editpreviewy == "" ? 0 : double.Parse(var__main_editpreviewy, (System.IFormatProvider)cul))) / (var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				var__main_height2 = ((var__main_height2 == "" ? 0 : double.Parse(var__main_height2, (System.IFormatProvider)cul)) / (var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				var__main_width1 = ((var__main_width1 == "" ? 0 : double.Parse(var__main_width1, (System.IFormatProvider)cul)) / (var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				// This clamps the region to the image as crop does.
				if ((var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul)) < 0) {
					var__main_x1 = "0";
				}
				if ((var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul)) < 0) {
					var__main_y1 = "0";
				}
				// A region that runs past the right edge is cut to fit. With an image 45 wide, x1
				// 10 and width1 40, width1 becomes 35. The bottom edge is trimmed the same way.
				if ((var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul)) + (var__main_width1 == "" ? 0 : double.Parse(var__main_width1, (System.IFormatProvider)cul)) > ((Bitmap)__main_imagelist3[0]).Width) {
					var__main_width1 = (((Bitmap)__main_imagelist3[0]).Width - (var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				if ((var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul)) + (var__main_height2 == "" ? 0 : double.Parse(var__main_height2, (System.IFormatProvider)cul)) > ((Bitmap)__main_imagelist3[0]).Height) {
					var__main_height2 = (((Bitmap)__main_imagelist3[0]).Height - (var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				// Draws over the edit window's fore layer in transColor, across the screen width
				// and the screen height less 52, before the image is changed.
				__main_edit.line(__main_edit.foreGraphics, 0, 0, (int)(double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, (int)(double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52), transColor, true, true);
					// 'get a working image
					var__main_height1 = var__main_width1;
					// height1 becomes half the smaller side of the region, so a 40 by 30 region
					// gives 15.
					if ((var__main_width1 == "" ? 0 : double.Parse(var__main_width1, (System.IFormatProvider)cul)) > (var__main_height2 == "" ? 0 : double.Parse(var__main_height2, (System.IFormatProvider)cul))) {
						var__main_height1 = var__main_height2;
					}
					var__main_height1 = ((var__main_height1 == "" ? 0 : double.Parse(var__main_height1, (System.IFormatProvider)cul)) / 2).ToString((System.IFormatProvider)cul);
					// Copies only the clamped region into the editor, so the filter and the
					// inversion touch nothing outside it.
					__main_imgedit.LoadImage(__main_img.CopyImage((Bitmap)__main_imagelist3[0], (int)(var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul)), (int)(var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul)), (int)(var__main_width1 == "" ? 0 : double.Parse(var__main_width1, (System.IFormatProvider)cul)), (int)(var__main_height2 == "" ? 0 : double.Parse(var__main_height2, (System.IFormatProvider)cul))));
					__main_imgedit.Filter((int[])var__main_filtermatrix, 1);
					// Each editing call is followed by UndoClear, the same pairing __main_obscure
					// uses inside its loop.
					__main_imgedit.UndoClear();
					__main_imgedit.InvertImage();
					__main_imgedit.UndoClear();
					// Draws the editor's result back at the same position and size, and the
					// combined bitmap becomes the new working image.
					__main_img.Image = __main_img.DrawImage((Bitmap)__main_imagelist3[0], __main_imgedit.GetImage("C"), (int)(var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul)), (int)(var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul)), (int)(var__main_width1 == "" ? 0 : double.Parse(var__main_width1, (System.IFormatProvider)cul)), (int)(var__main_height2 == "" ? 0 : double.Parse(var__main_height2, (System.IFormatProvider)cul)));
					__main_imagelist3[0] = (object)__main_img.Image;
				}
				if (resumeStep < 2) {
				// From here a failure stores step 2, so the retry also skips the preview refresh.
				var__main_v = 2;
				// On a retry that skipped step 1, this stores whatever __main_img holds at this
				// point.
				__main_imagelist3[0] = (object)__main_img.Image;
				__main_doeditpreview();
				}
				// On a first run, an error in these closing lines is retried once from step 2,
				// which repeats only these lines. On that retry var__main_v stays 0, so a second
				// error goes to ShowError.
				var__main_editboxready = "false";
				System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
				__main_restoreselection();
			} 
            catch (System.Exception err2) {
				// var__main_v is still 0 when the failure came before step 1 began, or on a retry
				// that started at step 2. Those errors are shown rather than retried.
				if (var__main_v>0) 
                {
					lastError = err2;
					// Each retry starts at a later step than the call that made it, so one call
					// leads to at most two retries.
					err__main_obscurefilter = var__main_v;
					string[] __vouts = new string[6];
					__vouts[0] = var__main_x1;
					__vouts[1] = var__main_width1;
					__vouts[2] = var__main_height1;
					__vouts[3] = var__main_height2;
					__vouts[4] = var__main_y1;
					__vouts[5] = var__main_width2;
					localVars = __vouts;

					// Returns the retry's result, so the caller sees a single call.
					return __main_obscurefilter(var__main_f);
				} 
                else {
					ShowError(err2, "__main_obscurefilter");
				}
			}
			return "";
		}
		
		// Click event handler for control "main.treeviewcancel"
		private string __main_treeviewcancel_click() {
			// Closing the holder leaves var__main_treeloaded set, so the next __main_st_firstcall
			// only shows the tree that was already built.
			try {__main_treeholder.close();

				} catch (System.Exception err2) {
					ShowError(err2, "__main_treeviewcancel_click");}

			return "";
		}
		

		// sketchbook
		private string __main_obscure() {
			// Softens the selected region: copies it into the editor, runs a plus-shaped matrix
			// over it ten times and writes it back into the working image. It uses the same
			// coordinate mapping, clamping and step-based retry as __main_obscurefilter, with its
			// own err__main_obscure flag but the same shared localVars slots.
			string var__main_x1 = "";
			string var__main_width1 = "";
			string var__main_height1 = "";
			string var__main_y1 = "";
			string var__main_height2 = "";
			string var__main_width2 = "";
			int var__main_v = 0;
			int resumeStep = 0;
			try {
				// A positive flag means this is the retry, so the locals saved by the catch block
				// are reloaded and the failed step is skipped.
				if (err__main_obscure>0) 
                {
					var__main_width2 = localVars[5];
					var__main_y1 = localVars[4];
					var__main_height2 = localVars[3];
					var__main_height1 = localVars[2];
					var__main_width1 = localVars[1];
					var__main_x1 = localVars[0];
					if (err__main_obscure == 1 || err__main_obscure == 2) {
						resumeStep = err__main_obscure;
						err__main_obscure = 0;
					}
				}
				if (resumeStep == 0) {
				System.Windows.Forms.Cursor.Current = bool.Parse("true".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
				// get screen coords
				var__main_v = 1;
				// get cords
				if ((var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, (System.IFormatProvider)cul)) < (var__main_editx2 == "" ? 0 : double.Parse(var__main_editx2, (System.IFormatProvider)cul))) {
					// As in __main_obscurefilter, the smaller edge becomes x1 and the difference
					// becomes width1. For example, 120 and 40 give 40 and 80.
					var__main_x1 = var__main_editx1;
					var__main_width1 = ((var__main_editx2 == "" ? 0 : double.Parse(var__main_editx2, (System.IFormatProvider)cul)) - (var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				} else {
					var__main_x1 = var__main_editx2;
					var__main_width1 = ((var__main_editx1 == "" ? 0 : double.Parse(var__main_editx1, (System.IFormatProvider)cul)) - (var__main_editx2 == "" ? 0 : double.Parse(var__main_editx2, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				if ((var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, (System.IFormatProvider)cul)) < (var__main_edity2 == "" ? 0 : double.Parse(var__main_edity2, (System.IFormatProvider)cul))) {
					var__main_y1 = var__main_edity1;
					var__main_height2 = ((var__main_edity2 == "" ? 0 : double.Parse(var__main_edity2, (System.IFormatProvider)cul)) - (var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				} else {
					var__main_y1 = var__main_edity2;
					var__main_height2 = ((var__main_edity1 == "" ? 0 : double.Parse(var__main_edity1, (System.IFormatProvider)cul)) - (var__main_edity2 == "" ? 0 : double.Parse(var__main_edity2, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				// Maps the region from screen to image pixels using the preview offset and
				// reduction.
				var__main_x1 = (((var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul)) - (var__main_editpreviewx == "" ? 0 : double.Parse(var__main_editpreviewx, (System.IFormatProvider)cul))) / (var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				var__main_y1 = (((var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul)) - (var__main_editpreviewy == "" ? 0 : double.Parse(var__main_editpreviewy, (System.IFormatProvider)cul))) / (var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				var__main_height2 = ((var__main_height2 == "" ? 0 : double.Parse(var__main_height2, (System.IFormatProvider)cul)) / (var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				var__main_width1 = ((var__main_width1 == "" ? 0 : double.Parse(var__main_width1, (System.IFormatProvider)cul)) / (var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				// This clamps the region to the image as crop does.
				if ((var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul)) < 0) {
					var__main_x1 = "0";
				}
				if ((var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul)) < 0) {
					var__main_y1 = "0";
				}
				// Trims the region to the image's right and bottom edges.
				if ((var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul)) + (var__main_width1 == "" ? 0 : double.Parse(var__main_width1, (System.IFormatProvider)cul)) > ((Bitmap)__main_imagelist3[0]).Width) {
					var__main_width1 = (((Bitmap)__main_imagelist3[0]).Width - (var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				if ((var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul)) + (var__main_height2 == "" ? 0 : double.Parse(var__main_height2, (System.IFormatProvider)cul)) > ((Bitmap)__main_imagelist3[0]).Height) {
					var__main_height2 = (((Bitmap)__main_imagelist3[0]).Height - (var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
				}
				// Draws over the fore layer in transColor across the usable screen area before the
				// region is changed.
				__main_edit.line(__main_edit.foreGraphics, 0, 0, (int)(double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, (int)(double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52), transColor, true, true);
					// 'get a working image
					var__main_height1 = var__main_width1;
					// Half of the smaller side, so a 40 by 30 region gives 15.
					if ((var__main_width1 == "" ? 0 : double.Parse(var__main_width1, (System.IFormatProvider)cul)) > (var__main_height2 == "" ? 0 : double.Parse(var__main_height2, (System.IFormatProvider)cul))) {
						var__main_height1 = var__main_height2;
					}
					var__main_height1 = ((var__main_height1 == "" ? 0 : double.Parse(var__main_height1, (System.IFormatProvider)cul)) / 2).ToString((System.IFormatProvider)cul);
					((int[])var__main_filtermatrix)[0] = 0;
					((int[])var__main_filtermatrix)[1] = 1;
					((int[])var__main_filtermatrix)[2] = 0;
					((int[])var__main_filtermatrix)[3] = 1;
					((int[])var__main_filtermatrix)[4] = 1;
					((int[])var__main_filtermatrix)[5] = 1;
					((int[])var__main_filtermatrix)[6] = 0;
					((int[])var__main_filtermatrix)[7] = 1;
					((int[])var__main_filtermatrix)[8] = 0;
					// The matrix set just above has 1 at the centre and its four direct neighbours
					// and 0 in the corners. It lives in the shared var__main_filtermatrix, so a
					// later __main_obscurefilter call with an unmatched name applies this same
					// pattern.
					__main_imgedit.LoadImage(__main_img.CopyImage((Bitmap)__main_imagelist3[0], (int)(var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul)), (int)(var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul)), (int)(var__main_width1 == "" ? 0 : double.Parse(var__main_width1, (System.IFormatProvider)cul)), (int)(var__main_height2 == "" ? 0 : double.Parse(var__main_height2, (System.IFormatProvider)cul))));
					// Here var__main_width2 only counts passes: the counter runs from 1 to 10, so
					// the matrix is applied ten times, each time with 5 as the second argument.
					var__main_width2 = "1";
					for (double torStepVar1 = 10, var__main_width2_for_limit = double.Parse(var__main_width2, (System.IFormatProvider)cul); var__main_width2_for_limit <= torStepVar1; var__main_width2_for_limit += 1) {
						__main_imgedit.Filter((int[])var__main_filtermatrix, 5);
						__main_imgedit.UndoClear();
						var__main_width2=(var__main_width2_for_limit + 1).ToString((System.IFormatProvider)cul);
					}
					// Writes the filtered region back at its place, and the result replaces the
					// working image.
					__main_img.Image = __main_img.DrawImage((Bitmap)__main_imagelist3[0], __main_imgedit.GetImage("C"), (int)(var__main_x1 == "" ? 0 : double.Parse(var__main_x1, (System.IFormatProvider)cul)), (int)(var__main_y1 == "" ? 0 : double.Parse(var__main_y1, (System.IFormatProvider)cul)), (int)(var__main_width1 == "" ? 0 : double.Parse(var__main_width1, (System.IFormatProvider)cul)), (int)(var__main_height2 == "" ? 0 : double.Parse(var__main_height2, (System.IFormatProvider)cul)));
					__main_imagelist3[0] = (object)__main_img.Image;
				}
				// Step 2 stores the image and refreshes the preview. A failure here makes the
				// retry skip straight to the closing lines.
				if (resumeStep < 2) {
				var__main_v = 2;
				__main_imagelist3[0] = (object)__main_img.Image;
				__main_doeditpreview();
				}
				var__main_editboxready = "false";
				System.Windows.Forms.Cursor.Current = bool.Parse("false".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
				__main_restoreselection();
			} 
            catch (System.Exception err2) {
				// Failures before step 1 began, or on a retry that started at step 2, are shown
				// with this routine's name and not retried.
				if (var__main_v>0) 
                {
					lastError = err2;
					err__main_obscure = var__main_v;
					string[] __vouts = new string[6];
					__vouts[0] = var__main_x1;
					__vouts[1] = var__main_width1;
					__vouts[2] = var__main_height1;
					__vouts[3] = var__main_height2;
					__vouts[4] = var__main_y1;
					__vouts[5] = var__main_width2;
					localVars = __vouts;

					return __main_obscure();
				} 
                else {
					ShowError(err2, "__main_obscure");
				}
			}
			return "";
		}
		

		// Click event handler for control "main.showhelpapp"
		private string __main_showhelpapp_click() {
			// Shows the help panel with the app-capture text and stretches it from just below the
			// app list to the bottom of the usable screen area.
			string var__main_workingheight = "";
			try {
					// help
					__main_helplabel.Text = ("CapSure will attempt to activate the selected app before each shot.\r\n\r\nCAUTION: This may interfere with your use of the device while shots are being taken since the selected app will be brought to the front (activated).");
					__main_label10.Text = ("Help: Application Capture");
					// The usable height is the screen height less 52, and another 52 less on
					// screens wider than 400. A 480 by 640 screen gives 640 - 52 - 52 = 536.
					var__main_workingheight = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52).ToString((System.IFormatProvider)cul);
					if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > 400) {
						var__main_workingheight = ((var__main_workingheight == "" ? 0 : double.Parse(var__main_workingheight, (System.IFormatProvider)cul)) - 52).ToString((System.IFormatProvider)cul);
					}
					
					// With the app list ending at 200, the panel starts at 200 and gets 536 - 200
					// = 336 pixels of height.
					__main_helppanel.Top = (System.Int32)(__main_applist.Top + __main_applist.Height);
					__main_helppanel.Height = (System.Int32)((var__main_workingheight == "" ? 0 : double.Parse(var__main_workingheight, (System.IFormatProvider)cul)) - __main_helppanel.Top);
					// The label's gap at the bottom equals its left offset. A 336-high panel with
					// the label at top 20 and left 5 gives a label height of 311.
					__main_helplabel.Height = (System.Int32)(__main_helppanel.Height - __main_helplabel.Top - __main_helplabel.Left);
					__main_helppanel.Visible = bool.Parse("true".ToLower(cul));

				} catch (System.Exception err2) {
					ShowError(err2, "__main_showhelpapp_click");}

			return "";
		}
		

		// Click event handler for control "main.showedit"
		private string __main_showedit_click() {
			// Opens the edit window for the last captured image and lays out the resize panel
			// along the bottom of the usable area. The method returns at once when there is no
			// last image. margin is the pixel gap used between the panel's controls.
			string var__main_workingheight = "";
			string var__main_margin = "";
			try {
					// open the editing panel
					if (LCompareEqual(var__main_lastimage , "")) {
						// nothing to edit
						return "";
					}
					// Uses the same usable-height rule as the help panel: the screen height less
					// 52, and 52 more on screens wider than 400.
					var__main_workingheight = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52).ToString((System.IFormatProvider)cul);
					if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > 400) {
						var__main_workingheight = ((var__main_workingheight == "" ? 0 : double.Parse(var__main_workingheight, (System.IFormatProvider)cul)) - 52).ToString((System.IFormatProvider)cul);
					}
					var__main_margin = "4";
					// Shows the edit window with its foreground layer on, refreshes the preview,
					// then draws over that layer in transColor across the usable area.
					__main_edit.show();
					__main_edit.ForeLayer = bool.Parse("true".ToLower(cul));
					__main_caption.Top = 0;
					__main_caption.Left = 0;
					__main_caption.Width = (System.Int32)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width);
					__main_caption.SelectionStart = 0;
					__main_caption.SelectionLength = 0;
					__main_doeditpreview();
					__main_edit.line(__main_edit.foreGraphics, 0, 0, (int)(double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, (int)(var__main_workingheight == "" ? 0 : double.Parse(var__main_workingheight, (System.IFormatProvider)cul)), transColor, true, true);
					var__main_editboxactive = "false";
					__main_edit.Text = (var__main_appname + " Edit");
					// Centres the caption and Label22 and right-aligns Label20 and Label23.
					__main_flibedit.TextAlignment(CEnhancedObject.GetControlStringOrRef("main", "Caption"), (int)(double)__main_flib.alCenter);
					__main_flibedit.TextAlignment(CEnhancedObject.GetControlStringOrRef("main", "Label20"), (int)(double)__main_flib.alRight);
					__main_flibedit.TextAlignment(CEnhancedObject.GetControlStringOrRef("main", "Label23"), (int)(double)__main_flib.alRight);
					__main_flibedit.TextAlignment(CEnhancedObject.GetControlStringOrRef("main", "Label22"), (int)(double)__main_flib.alCenter);
					// size
					__main_resizepanel.Left = 0;
					// Bottom-aligns the resize panel. A usable height of 536 and a panel 150 high
					// put its top at 386.
					__main_resizepanel.Top = (int)((var__main_workingheight == "" ? 0 : double.Parse(var__main_workingheight, (System.IFormatProvider)cul)) - __main_resizepanel.Height);
					__main_resizepanel.Width = (int)(double)System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
					__main_label17.Top = 0;
					__main_label17.Left = 0;
					__main_label17.Width = (System.Int32)(__main_resizepanel.Width);
					// Controls stack downward with 4-pixel gaps: label17 at the top, then label19
					// and label20. Next comes a row of label21, num4, label22 and num5 placed side
					// by side, with label23 under that row.
					__main_label19.Left = (System.Int32)(var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul));
					__main_label19.Top = (System.Int32)(__main_label17.Top + __main_label17.Height + (var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul)));
					__main_label19.Width = (System.Int32)(__main_resizepanel.Width - (var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul)));
					__main_label20.Top = (System.Int32)(__main_label19.Top + __main_label19.Height);
					// label20 is inset by the margin on both sides, so a 480-wide panel gives it a
					// width of 472.
					__main_label20.Width = (System.Int32)(__main_resizepanel.Width - 2 * (var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul)));
					__main_label20.Left = (System.Int32)(var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul));
					__main_label21.Top = (System.Int32)(__main_label20.Top + __main_label20.Height + (var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul)));
					__main_label21.Left = (System.Int32)(var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul));
					__main_num4.Top = (System.Int32)(__main_label21.Top);
					
					__main_num4.Left = (System.Int32)(__main_label21.Left + __main_label21.Width);
					__main_label22.Top = (System.Int32)(__main_label21.Top);
					__main_label22.Left = (System.Int32)(__main_num4.Left + __main_num4.Width);
					__main_num5.Top = (System.Int32)(__main_num4.Top);
					__main_num5.Left = (System.Int32)(__main_label22.Left + __main_label22.Width);
					__main_label23.Width = (System.Int32)(__main_label20.Width);
					__main_label23.Left = (System.Int32)(__main_label20.Left);
					__main_label23.Top = (System.Int32)(__main_label21.Top + __main_label21.Height + (var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul)));
					// OK sits at the bottom left and Cancel at the bottom right, each one margin
					// in from the panel's edges.
					__main_resizeok.Left = (System.Int32)(var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul));
					__main_resizeok.Top = (System.Int32)(__main_resizepanel.Height - (var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul)) - __main_resizeok.Height);
					__main_resizecancel.Top = (System.Int32)(__main_resizeok.Top);
					__main_resizecancel.Left = (System.Int32)(__main_resizepanel.Width - (var__main_margin == "" ? 0 : double.Parse(var__main_margin, (System.IFormatProvider)cul)) - __main_resizecancel.Width);

				} catch (System.Exception err2) {
					ShowError(err2, "__main_showedit_click");}

			return "";
		}
		

		// resize methods
		// ValueChanged event handler for control "main.num4"
		private string __main_num4_valuechanged() {
			// Keeps the resize height in step with the width, using the current working image's
			// aspect ratio, and shows the estimated size.
			string var__main_tw = "";
			string var__main_th = "";
			string var__main_ar = "";
			try {
					// fix the size of the image to maintain proportions
					if (LCompareEqual(var__main_preparingresize , "true")) {
						return "";
					}
					// The guard is set before num5 is changed, so the num5 handler, if that change
					// raises it, returns at once instead of writing num4 back.
					var__main_preparingresize = "true";
					var__main_tw = ((Bitmap)__main_imagelist3[0]).Width.ToString((System.IFormatProvider)cul);
					var__main_th = ((Bitmap)__main_imagelist3[0]).Height.ToString((System.IFormatProvider)cul);
					// ar is width over height. An 800 by 400 image gives 2, so a width of 300 sets
					// num5 to floor(300 / 2) = 150.
					var__main_ar = ((var__main_tw == "" ? 0 : double.Parse(var__main_tw, (System.IFormatProvider)cul)) / (var__main_th == "" ? 0 : double.Parse(var__main_th, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
					__main_num5.Value = (int)(System.Math.Floor((double)((double)__main_num4.Value / (var__main_ar == "" ? 0 : double.Parse(var__main_ar, (System.IFormatProvider)cul)))));
					// image in Kb = 24 bitsperpixel/8 = 3 * w * h/1024
					__main_label23.Text = ("Approx. " + System.Math.Floor((double)((double)__main_num4.Value * (double)__main_num5.Value * 3 / 1024)).ToString((System.IFormatProvider)cul) + "Kb");
					// Queued events run while the guard is still set, so value changes they raise
					// are ignored. Only then is the guard cleared.
					System.Windows.Forms.Application.DoEvents();
					var__main_preparingresize = "false";

				} catch (System.Exception err2) {
					ShowError(err2, "__main_num4_valuechanged");}

			return "";
		}
		

		// Click event handler for control "main.lnkquick"
		private string __main_lnkquick_click() {
			// Passes the lower-case and capitalised forms of the same name to
			// __main_createshortcut.
			try {__main_createshortcut("quick", "Quick");

				} catch (System.Exception err2) {
					ShowError(err2, "__main_lnkquick_click");}

			return "";
		}
		

		// GLOBAL CAPTURE CONTROL
		// Close event handler for control "main.form1"
		private string __main_form1_close() {
			// Closing the main form runs nothing in this handler.
			try {// closing

				} catch (System.Exception err2) {
					ShowError(err2, "__main_form1_close");}

			return "";
		}
		

		// Click event handler for control "main.editcaption"
		private string __main_editcaption_click() {
			// Joins a capture of the caption control to the working image: the capture and the
			// working image are combined vertically, and the result replaces __main_imagelist3[0].
			string var__main_cwidth = "";
			try {
					// add a caption to the working image
					__main_textbox11.Visible = bool.Parse("true".ToLower(cul));
					__main_textbox11.Focus();
					System.Windows.Forms.Application.DoEvents();
					__main_edit.Refresh();
					System.Windows.Forms.Application.DoEvents();
					// Keeps the caption's current width so it can be restored after the capture.
					var__main_cwidth = __main_caption.Width.ToString((System.IFormatProvider)cul);
					// When the preview is reduced, the caption is widened to the full image width
					// plus 6. A 1200-pixel image makes it 1206 wide, and the capture, taken 2
					// pixels in at width minus 5, comes out 1201 wide.
					if ((var__main_editpreviewreduce == "" ? 0 : double.Parse(var__main_editpreviewreduce, (System.IFormatProvider)cul)) > 1) {
						__main_caption.Width = (System.Int32)((((Bitmap)__main_imagelist3[0]).Width + 6));
					}
					__main_caption.Refresh();
					System.Windows.Forms.Application.DoEvents();
					__main_img.ControlCapture(CEnhancedObject.GetControlStringOrRef("main", "Caption"), 2, 2, (int)((__main_caption.Width - 5)), (int)((__main_caption.Height - 5)));
					// The working image is passed first and the new capture second.
					__main_img.Image = __main_img.CombineImagesVertical((Bitmap)__main_imagelist3[0], __main_img.Image);
					__main_imagelist3[0] = (object)__main_img.Image;
					__main_caption.Width = (System.Int32)(var__main_cwidth == "" ? 0 : double.Parse(var__main_cwidth, (System.IFormatProvider)cul));
					
					// Hides the text box again and refreshes the preview so that the taller image
					// is shown.
					__main_textbox11.Visible = bool.Parse("false".ToLower(cul));
					__main_caption.Focus();
					__main_doeditpreview();

				} catch (System.Exception err2) {
					ShowError(err2, "__main_editcaption_click");}

			return "";
		}
		

		// Resize event handler for control "main.flibabout"
		private string __main_flibabout_resize() {
			// While var__main_aboutactive is "true", a resize repaints the about screen by running
			// __main_showabout_click again. __main_about_close clears that flag.
			try {
					if (LCompareEqual(var__main_aboutactive , "true")) {
						System.Windows.Forms.Application.DoEvents();
						__main_about.Refresh();
						System.Windows.Forms.Application.DoEvents();
						__main_showabout_click();
						__main_about.MyBitmap = this.Other.GetBitmapFromString("");
						__main_about.Refresh();
					}

				} catch (System.Exception err2) {
					ShowError(err2, "__main_flibabout_resize");}

			return "";
		}
		

		// Click event handler for control "main.viewok"
		private string __main_viewok_click() {
			// Closes form2 and nothing else.
			try {__main_form2.close();

				} catch (System.Exception err2) {
					ShowError(err2, "__main_viewok_click");}
                    
			return "";
		}
		

		// ValueChanged event handler for control "main.num5"
		private string __main_num5_valuechanged() {
			// Works the other way from the num4 handler: the width follows the height as
			// floor(height * ar), under the same guard.
			string var__main_tw = "";
			string var__main_th = "";
			string var__main_ar = "";
			try {
					if (LCompareEqual(var__main_preparingresize , "true")) {
						return "";
					}
					var__main_preparingresize = "true";
					var__main_tw = ((Bitmap)__main_imagelist3[0]).Width.ToString((System.IFormatProvider)cul);
					var__main_th = ((Bitmap)__main_imagelist3[0]).Height.ToString((System.IFormatProvider)cul);
					var__main_ar = ((var__main_tw == "" ? 0 : double.Parse(var__main_tw, (System.IFormatProvider)cul)) / (var__main_th == "" ? 0 : double.Parse(var__main_th, (System.IFormatProvider)cul))).ToString((System.IFormatProvider)cul);
					// With ar 2, a height of 150 gives a width of 300.
					__main_num4.Value = (int)(System.Math.Floor((double)((double)__main_num5.Value * (var__main_ar == "" ? 0 : double.Parse(var__main_ar, (System.IFormatProvider)cul)))));
					
					// The estimate counts 3 bytes per pixel: floor(300 * 150 * 3 / 1024) = 131Kb.
					__main_label23.Text = ("Approx. " + System.Math.Floor((double)((double)__main_num4.Value * (double)__main_num5.Value * 3 / 1024)).ToString((System.IFormatProvider)cul) + "Kb");
					
					System.Windows.Forms.Application.DoEvents();
					var__main_preparingresize = "false";

				} catch (System.Exception err2) {
					ShowError(err2, "__main_num5_valuechanged");}

			return "";
		}
		

		// treeview stuff
		private string __main_st_firstcall(string var__main_p) {
			// Builds the folder tree on the first call. After var__main_treeloaded is set, later
			// calls take the early return and only show the holder.
			string var__main_i = "";
			try {
					// The flag is set only after the whole build succeeds, so a call that failed
					// part way rebuilds everything next time.
					if (LCompareEqual(var__main_treeloaded , "true")) {
						// we only have to load the tree once
						__main_treeholder.show();
						return "";
					}
					// *** global vars ***
					System.Collections.ArrayList __main_st_folderList = new System.Collections.ArrayList();
					// The list is registered in htControls under "_" plus the fixed-up name in
					// lower case. The loop below reads the folder list back as
					// "__main_st_allfolders", so this key has to come out in that form.
					string __main_st_folderList_name_ = "_" + Telnorel.Other.FixRuntimeControlName("ST_FolderList", "main").ToLower(cul);
					// Each entry is removed before it is added because Hashtable.Add throws on a
					// key that is already present, which a rebuild after a failed call would hit.
					htControls.Remove(__main_st_folderList_name_);
					htControls.Add(__main_st_folderList_name_, __main_st_folderList);
					System.Collections.ArrayList __main_st_allfolders = new System.Collections.ArrayList();
					string __main_st_allfolders_name_ = "_" + Telnorel.Other.FixRuntimeControlName("ST_AllFolders", "main").ToLower(cul);
					htControls.Remove(__main_st_allfolders_name_);
					htControls.Add(__main_st_allfolders_name_, __main_st_allfolders);
					// the tree control
					htControls.Remove("__main_st_tv");
					// The tree fills the holder from its top-left corner, screen width by screen
					// height less 52. The height is cut again further down.
					__main_st_tv = new TreeView.TreeView(CEnhancedObject.GetControlStringOrRef("main", "treeholder"), (int)(0), (int)(0), (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width), (int)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52));
					 htControls.Add("__main_st_tv", __main_st_tv);
					// htShemotAzamim maps each object back to its name. The Contains check comes
					// first because Add throws on a duplicate key.
					if ( !htShemotAzamim.Contains(__main_st_tv)) {
						htShemotAzamim.Add(__main_st_tv, "__main_st_tv");
					}
					// Selection changes in the tree go to the shared MetapelEruim handler.
					__main_st_tv.AfterSelect += new System.EventHandler(MetapelEruim);
					__main_st_tv.ShowPlusMinus = bool.Parse("false".ToLower(cul));
					__main_st_tv.Indent = (int)(16);
					__main_st_tv.ShowLines = bool.Parse("true".ToLower(cul));
					__main_st_tv.ShowRootLines = bool.Parse("true".ToLower(cul));
					// nodes
					htControls.Remove("__main_st_node1");
					__main_st_node1 = new TreeView.Node();
					 htControls.Add("__main_st_node1", __main_st_node1);
					if ( !htShemotAzamim.Contains(__main_st_node1)) {
						htShemotAzamim.Add(__main_st_node1, "__main_st_node1");
					}
					htControls.Remove("__main_st_node2");
					__main_st_node2 = new TreeView.Node();
					 htControls.Add("__main_st_node2", __main_st_node2);
					if ( !htShemotAzamim.Contains(__main_st_node2)) {
						htShemotAzamim.Add(__main_st_node2, "__main_st_node2");
					}
					// Both calls start from the root folder "\\". The loop then adds one tree path
					// for each entry collected in the all-folders list.
					__main_st_loadfoldertree("\\");
					
					__main_st_addfolders("\\");
					var__main_i = "0";
					// The loop runs from 0 to Count - 1 and keeps the index in i as a string. An
					// empty list gives a limit of -1, so the loop does not run.
					for (double torStepVar1 = ((System.Collections.ArrayList)htControls["__main_st_allfolders"]).Count - 1, var__main_i_for_limit = double.Parse(var__main_i, (System.IFormatProvider)cul); var__main_i_for_limit <= torStepVar1; var__main_i_for_limit += 1) {
						__main_st_addfolderpath(((System.Collections.ArrayList)htControls[("__main_st_allfolders")])[(int)((var__main_i == "" ? 0 : double.Parse(var__main_i, (System.IFormatProvider)cul)))].ToString());
						var__main_i=(var__main_i_for_limit + 1).ToString((System.IFormatProvider)cul);
					}
					// node1 takes the tree's first node and expands it before the holder is shown.
					__main_st_node1.Value = __main_st_tv.GetNode(0);
					__main_st_node1.Expand();
					__main_st_tv.Height = (System.Int32)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 52);
					__main_st_tv.Width = (System.Int32)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width);
					// Applies the usable-height rule: a 480 by 640 screen gets 588 first and then
					// 536.
					if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > 400) {
						__main_st_tv.Height = (System.Int32)(__main_st_tv.Height - 52);
					}
					// The flag is set only once the whole build has succeeded.
					var__main_treeloaded = "true";
					
					__main_treeholder.show();

				} catch (System.Exception err2) {
					ShowError(err2, "__main_st_firstcall");}

			return "";
		}
		

		// ***ABOUT, IS CLOSED
		// Close event handler for control "main.About"
		private string __main_about_close() {
			try {
				// Clearing the flag stops __main_flibabout_resize from redrawing the about screen
				// after it closes.
				var__main_aboutactive = "false";

				} catch (System.Exception err2) {
					ShowError(err2, "__main_about_close");}

			return "";
		}
		
	}
}
