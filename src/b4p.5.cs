/*
 * Main-module handlers of the b4p partial class. They cover startup wiring, loading settings from
 * a config file, drawing a scaled preview of the last image, saving an edited copy under a fresh
 * numbered name, and small form and button events. __main_app_start creates the helper objects and
 * form wrappers and positions the preview caption, then calls __main_getsettings, which fills
 * var__main_settings and may call __main_dopreview for the stored last image. State is shared
 * through class fields such as var__main_lastimage, var__main_imglastwidth/height and the image
 * lists, so __main_dopreview and __main_editsave_click depend on var__main_lastimage being set
 * first. Every method returns an empty string and catches exceptions, reporting them through
 * ShowError, except that two methods first re-enter themselves once via an err__ counter and
 * localVars.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;
using System.Windows.Forms;
namespace Telnorel{
public partial class b4p{
    /// <summary>
    /// Builds the 16-entry var__main_settings array from defaults, then overwrites entries with the
    /// config file's lines in order, one line per index. A caught error re-enters this method with
    /// err__main_getsettings set to 1; that pass restores the locals from localVars, resets the
    /// counter, shows a warning and returns without loading anything.
    /// </summary>
    string __main_getsettings(){
        string var__main_mysoundpath="";
        string var__main_dosound="";
        string var__main_timecheck="";
        string var__main_lastfile="";
        string var__main_lastcheck="";
        string var__main_ccheck="";
        string var__main_i="";
        double var__main_i1=0,var__main_t2=0;
        int lpainargcount=0;
        try{
            // Nonzero only on the recursive call made from the catch block below; localVars holds
            // the seven locals in reverse declaration order, with index 0 being the sound path.
            if(err__main_getsettings>0){
                var__main_i=localVars[6];
                var__main_ccheck=localVars[5];
                var__main_lastcheck=localVars[4];
                var__main_lastfile=localVars[3];
                var__main_timecheck=localVars[2];
                var__main_dosound=localVars[1];
                var__main_mysoundpath=localVars[0];
                if(err__main_getsettings==1){
                    err__main_getsettings=0;
                    ((int)(MessageBox.Show("There was an error reading settings from the configuration file. Reset your settings and save them.",var__main_appname,MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1))).ToString(cul);
                    return "";
                }
            }
            // Each default's index is its meaning for the rest of this code: 11 is the last image
            // path, 14 the sound flag and 15 the sound file. The file overrides them by position,
            // so line N of the file lands in slot N-1.
            var__main_settings=new string[16];
            // From here on lpainargcount is 1, so any exception takes the retry path in the catch
            // block instead of going straight to ShowError.
            lpainargcount=1;System.Windows.Forms.Cursor.Current=(bool.Parse("true".ToLower(cul)))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
            ((string[])var__main_settings)[0]=var__main_appname+" Settings";
            ((string[])var__main_settings)[1]="true";
            ((string[])var__main_settings)[2]="false";
            ((string[])var__main_settings)[3]="";
            ((string[])var__main_settings)[4]="false";
            ((string[])var__main_settings)[5]="15";
            ((string[])var__main_settings)[6]="false";
            ((string[])var__main_settings)[7]="30";
            ((string[])var__main_settings)[8]="10";
            ((string[])var__main_settings)[9]="JPG";
            ((string[])var__main_settings)[10]=b4pdir;
            ((string[])var__main_settings)[11]="";
            ((string[])var__main_settings)[12]="0";
            ((string[])var__main_settings)[13]="%y %m %d_%h %M %s_%n_%v";
            ((string[])var__main_settings)[14]="true";
            ((string[])var__main_settings)[15]=b4pdir+"\\camera.wav";
            // Without a config file the defaults stand untouched. Path.Combine returns the second
            // part alone when it is rooted, so an absolute var__main_cfg is used as it is.
            if(System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_cfg)).ToString(cul).ToLower(cul)=="true"){
                // The reader is parked in htStreams under a fixed key. Hashtable.Add throws if
                // that key is already present, which is why the entry is closed and removed after
                // the loop.
                htStreams.Add("_main_f1",new CStreamReader(System.IO.Path.Combine(b4pdir,var__main_cfg),System.Text.Encoding.ASCII));
                var__main_i="0";
                // The loop runs i from 0 to 15, with one ReadLine per slot, however many lines the
                // file has.
                var__main_i1=((System.Array)var__main_settings).GetLength(0)-1;
                var__main_t2=double.Parse(var__main_i,cul);
                while(var__main_t2<=var__main_i1){
                    string var__main_result1=((System.IO.StreamReader)htStreams["_main_f1"]).ReadLine();
                    var__main_timecheck=var__main_result1;
                    // ReadLine returns null past the end, and the @eof@ marker then leaves the
                    // slot at its default. A file with 5 lines sets slots 0-4 and keeps defaults
                    // for 5-15; lines past the sixteenth are not read.
                    var__main_ccheck=(var__main_result1==null)?"@eof@":var__main_timecheck;
                    if(! (LCompareEqual(var__main_ccheck,"@eof@"))){
                        ((string[])var__main_settings)[(int)((var__main_i==""?0:double.Parse(var__main_i,cul)))]=var__main_ccheck;
                    }
                    double var__main_t42;
                    // The counter is kept both as a double and as its string form in var__main_i,
                    // which the indexing above parses back.
                    var__main_t2=var__main_t42=var__main_t2+1;
                    var__main_i=((var__main_t42)).ToString(cul);
                }
                if(htStreams.Contains("_main_f1")){
                    ((IStream)htStreams["_main_f1"]).Close();
                    htStreams.Remove("_main_f1");
                    System.GC.Collect();
                }
            }
            // A sound flag of true is kept only if the sound file named in slot 15 exists;
            // otherwise slot 14 is set to false, so it reads false whenever the configured file is
            // absent.
            var__main_dosound=((string[])var__main_settings)[14];
            if(LCompareEqual(var__main_dosound==null?"":var__main_dosound,"true")){
                var__main_mysoundpath=((string[])var__main_settings)[15];
                if(System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_mysoundpath==null?"":var__main_mysoundpath)).ToString(cul).ToLower(cul)=="false"){
                    ((string[])var__main_settings)[14]="false";
                }
            }
            // The cursor is restored here, before the last-image preview, which sets and restores
            // the wait cursor on its own.
            System.Windows.Forms.Cursor.Current=(bool.Parse("false".ToLower(cul)))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
            var__main_lastcheck=((string[])var__main_settings)[11];
            // Slot 11 holds the last image path and defaults to empty. With no saved image this
            // test combines to b4pdir itself, and File.Exists reports false for a directory, so
            // nothing is previewed.
            if(System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_lastcheck==null?"":var__main_lastcheck)).ToString(cul).ToLower(cul)=="true"){
                var__main_lastfile=((string[])var__main_settings)[11];
                var__main_lastimage=var__main_lastfile==null?"":var__main_lastfile;
                // The bitmap goes into __main_imagelist1 only long enough to read its size.
                // __main_dopreview reloads the file and rewrites the width and height fields, and
                // the list is cleared afterwards.
                __main_imagelist1.Add(this.Other.GetBitmapFromString(var__main_lastimage));
                var__main_folderparse=__main_img.ImageSize((System.Drawing.Bitmap)(__main_imagelist1[(int)(0)]));
                // ImageSize gives an int array of width then height; Floor on a whole number
                // leaves it unchanged.
                var__main_imglastwidth=System.Math.Floor((double)((double)(((int[])var__main_folderparse)[(int)(0)]))).ToString(cul);
                var__main_imglastheight=System.Math.Floor((double)((double)(((int[])var__main_folderparse)[(int)(1)]))).ToString(cul);
                __main_dopreview();
                __main_imagelist1.Clear();
            }
            return "";
            }
            catch (System.Exception myErrLpaIn){
                // lpainargcount is 0 only if the failure came before the defaults were set up;
                // then there is nothing to resume, and ShowError reports it.
                if(lpainargcount>0){
                    lastError=myErrLpaIn;
                    // Saves the locals, sets err__main_getsettings to 1 and calls itself. That
                    // pass shows the settings warning and returns, so the retry happens once.
                    err__main_getsettings=lpainargcount;localVars=new string[7];
                    localVars[0]=var__main_mysoundpath;
                    localVars[1]=var__main_dosound;
                    localVars[2]=var__main_timecheck;
                    localVars[3]=var__main_lastfile;
                    localVars[4]=var__main_lastcheck;
                    localVars[5]=var__main_ccheck;
                    localVars[6]=var__main_i;
                    return __main_getsettings();
                }
                ShowError(myErrLpaIn,"__main_getsettings");return ""; 
            }
    }
    /// <summary>
    /// Runs when Form2 closes. It refreshes the main preview unless the close came through cancel,
    /// puts the view image back to 120x160, disables the input panel and clears the
    /// var__main_form2active flag.
    /// </summary>
    string __main_form2_close(){
        try {
            // var__main_closethroughcancel is compared as the text false; any other value skips
            // the redraw.
            if(LCompareEqual(var__main_closethroughcancel,"false")){
                __main_dopreview();
            }
            __main_viewimage.Width=120;
            __main_viewimage.Height=160;
            inputPanel.Enabled=bool.Parse("false".ToLower(cul));
            var__main_form2active="false";
            return "";
            }
            catch (System.Exception myErrLpaIn){
                ShowError(myErrLpaIn,"__main_form2_close");return ""; 
            }
    }
    /// <summary>
    /// Applies the sizes from __main_num4 and __main_num5 to the image being edited. Slot 0 of
    /// __main_imagelist3 goes through __main_imgedit and the result replaces it; then the resize
    /// panel hides and the edit preview is redrawn.
    /// </summary>
    string __main_resizeok_click(){
        try {
            __main_imgedit.LoadImage((System.Drawing.Bitmap)(__main_imagelist3[(int)(0)]));
            // The control values go through double to int, so fractional parts are truncated; for
            // example, 150.7 becomes 150.
            __main_imgedit.resize((int)((double)(__main_num4.Value)),(int)((double)(__main_num5.Value)));
            __main_imagelist3[(int)(0)]=__main_imgedit.GetImage("C");
            __main_resizepanel.Visible=bool.Parse("false".ToLower(cul));
            __main_doeditpreview();
            return "";
            }
            catch (System.Exception myErrLpaIn){
                ShowError(myErrLpaIn,"__main_resizeok_click");return ""; 
            }
    }
    /// <summary>
    /// Saves the edited image in slot 0 of __main_imagelist3 next to var__main_lastimage, under the
    /// first free name of the form folder\name_N.ext, then makes that file the new last image.
    /// </summary>
    string __main_editsave_click(){
        string var__main_format="";
        string var__main_fileNameIn="";
        string var__main_newfilename="";
        string var__main_tfolder="";
        string var__main_n="";
        string var__main_i="";
        double var__main_f=0,var__main_i1=0,var__main_t5=0;
        bool var__main_success=false;
        string var__main_tname="";
        try {
            var__main_fileNameIn=var__main_lastimage;
            // Scans backwards from the last character down to index 1 for a backslash, so index 0
            // is never tested. At the first hit it splits the path into folder and bare name,
            // dropping the last four characters (dot and three-letter extension).
            double var__main_t4=var__main_fileNameIn.Length-1;
            var__main_i=((var__main_t4)).ToString(cul);
            var__main_f=-1;
            var__main_i1=1;
            var__main_t5=double.Parse(var__main_i,cul);
            while(var__main_f>0 ? var__main_t5<=var__main_i1 : var__main_t5>=var__main_i1){
                if(var__main_fileNameIn[(int)((var__main_i==""?0:double.Parse(var__main_i,cul)))].ToString(cul)=="\\"){
                    var__main_tfolder=this.Other.SubString(var__main_fileNameIn,0,(int)((var__main_i==""?0:double.Parse(var__main_i,cul))));
                    // Worked example: for \a\pic.jpg (length 10) the backslash is at index 2, the
                    // folder is \a and the name length is 10-2-5 = 3, giving pic.
                    var__main_fileNameIn=this.Other.SubString(var__main_fileNameIn,(int)(((var__main_i==""?0:double.Parse(var__main_i,cul)))+1),(int)((var__main_fileNameIn.Length)-((var__main_i==""?0:double.Parse(var__main_i,cul)))-5));
                    break;
                }
                double var__main_t113;
                var__main_t5=var__main_t113=var__main_t5+var__main_f;
                var__main_i=((var__main_t113)).ToString(cul);
            }
            // The format is the last three characters lowercased, jpg in the example; a
            // four-letter extension such as jpeg yields peg.
            var__main_format=this.Other.SubString(var__main_lastimage,(int)(var__main_lastimage.Length-3),3).ToLower(cul);
            // Starts at _1 and counts up while the candidate exists, so with pic_1.jpg and
            // pic_2.jpg present the copy goes to pic_3.jpg.
            var__main_n="1";
            var__main_newfilename=var__main_tfolder+"\\"+var__main_fileNameIn+"_"+var__main_n+"."+var__main_format;
            while(!(System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_newfilename)).ToString(cul).ToLower(cul)=="false")){
                double var__main_t6=(var__main_n==""?0:double.Parse(var__main_n,cul))+1;
                var__main_n=((var__main_t6)).ToString(cul);
                var__main_newfilename=var__main_tfolder+"\\"+var__main_fileNameIn+"_"+var__main_n+"."+var__main_format;
            }
            var__main_success=false;
            var__main_tname=var__main_format.ToUpper(cul);
            // Picks the saver by the uppercased extension. PNG goes through __main_imgedit with
            // its own arguments; the other three go through __main_img. The loop leaves after one
            // pass whenever the name is not empty, with or without a matching case.
            while(true){
                switch(var__main_tname){
                    case "JPG":
                        __main_img.SaveImageJPEG((System.Drawing.Bitmap)(__main_imagelist3[(int)(0)]),var__main_newfilename);
                        var__main_success=true;
                        break;
                    case "BMP":
                        __main_img.SaveImageBMP((System.Drawing.Bitmap)(__main_imagelist3[(int)(0)]),var__main_newfilename);
                        var__main_success=true;
                        break;
                    case "GIF":
                        __main_img.SaveImageGIF((System.Drawing.Bitmap)(__main_imagelist3[(int)(0)]),var__main_newfilename);
                        var__main_success=true;
                        break;
                    case "PNG":
                        __main_imgedit.LoadImage((System.Drawing.Bitmap)(__main_imagelist3[(int)(0)]));
                        __main_imgedit.SaveImage(var__main_newfilename,"C","P");
                        var__main_success=true;
                        break;
                } 
                if(var__main_success==true || !(var__main_tname=="")){
                    break;
                }
                else{
                    var__main_tname="0";
                }
            }
            ((int)(MessageBox.Show("File saved to "+var__main_newfilename,"Changes Saved",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1))).ToString(cul);
            // The saved copy becomes var__main_lastimage, so a further save numbers from the new
            // name, for example pic_1_1.jpg.
            var__main_lastimage=var__main_newfilename;
            __main_doeditpreview();
            return "";
            }
            catch (System.Exception myErrLpaIn){
                ShowError(myErrLpaIn,"__main_editsave_click");return ""; 
            }
    }
    string __main_closeabout_click(){
        try {
            __main_about.close();
            return "";
            }
            catch (System.Exception myErrLpaIn){
                ShowError(myErrLpaIn,"__main_closeabout_click");return ""; 
            }
    }
    string __main_edit_show(){
        try {
            var__main_editactive="true";
            return "";
            }
            catch (System.Exception myErrLpaIn){
                ShowError(myErrLpaIn,"__main_edit_show");return ""; 
            }
    }
    string __main_typeapp_click(){
        try {
            __main_listapps();
            return "";
            }
            catch (System.Exception myErrLpaIn){
                ShowError(myErrLpaIn,"__main_typeapp_click");return ""; 
            }
    }
    /// <summary>
    /// Draws var__main_lastimage scaled to fit the screen area above the caption bar, centred and
    /// framed by bands of two colors. It writes the file name, pixel size and scale percent into
    /// __main_previewinfo, and returns at once when no last image is set.
    /// </summary>
    string __main_dopreview(){
        string var__main_scalesize="";
        string var__main_fileName="";
        string var__main_maxheight="";
        string var__main_fmt="";
        string var__main_tstr="";
        string var__main_x="";
        string var__main_maxwidth="";
        string var__main_x2="";
        string var__main_margin="";
        string var__main_y2="";
        string var__main_height="";
        string var__main_y="";
        string var__main_width="";
        string var__main_i="";
        double var__main_f=0,var__main_i1=0,var__main_t2=0;
        try{
            if(LCompareEqual(var__main_lastimage,"")){
                return "";
            }
            System.Windows.Forms.Cursor.Current=(bool.Parse("true".ToLower(cul)))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
            __main_previewinfo.Visible=bool.Parse("true".ToLower(cul));
            // Usable height is the screen height minus 52, minus another 52 on screens wider than
            // 400 pixels; the caption sits at the bottom of that height.
            var__main_tstr=(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height-52).ToString(cul);
            if(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width>400){
                var__main_tstr=((var__main_tstr==""?0:double.Parse(var__main_tstr,cul))-52).ToString(cul);
            }
            __main_previewinfo.Top=(int)((var__main_tstr==""?0:double.Parse(var__main_tstr,cul))-__main_previewinfo.Height);
            __main_imagelist1.Clear();
            __main_imagelist1.Add(this.Other.GetBitmapFromString(var__main_lastimage));
            var__main_imglastwidth=((System.Drawing.Bitmap)(__main_imagelist1[(int)(0)])).Width.ToString(cul);
            var__main_imglastheight=((System.Drawing.Bitmap)(__main_imagelist1[(int)(0)])).Height.ToString(cul);
            var__main_margin="8";
            // Scale fits the height first and falls back to the width if the scaled width would
            // overflow. Worked example on a 240x320 screen with a 14-pixel caption: tstr is 268,
            // maxheight 268-8-14 = 246 and maxwidth 232. A 640x480 image gives 246/480 = 0.5125
            // and a width of 328, which exceeds 232, so the scale becomes 232/640 = 0.3625 and the
            // image is drawn 232x174.
            var__main_maxwidth=(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width-(var__main_margin==""?0:double.Parse(var__main_margin,cul))).ToString(cul);
            var__main_maxheight=((var__main_tstr==""?0:double.Parse(var__main_tstr,cul))-(var__main_margin==""?0:double.Parse(var__main_margin,cul))-__main_previewinfo.Height).ToString(cul);
            var__main_scalesize=((var__main_maxheight==""?0:double.Parse(var__main_maxheight,cul))/(var__main_imglastheight==""?0:double.Parse(var__main_imglastheight,cul))).ToString(cul);
            if((var__main_imglastwidth==""?0:double.Parse(var__main_imglastwidth,cul))*(var__main_scalesize==""?0:double.Parse(var__main_scalesize,cul))>(var__main_maxwidth==""?0:double.Parse(var__main_maxwidth,cul))){
                var__main_scalesize=((var__main_maxwidth==""?0:double.Parse(var__main_maxwidth,cul))/(var__main_imglastwidth==""?0:double.Parse(var__main_imglastwidth,cul))).ToString(cul);
            }
            var__main_width=((var__main_imglastwidth==""?0:double.Parse(var__main_imglastwidth,cul))*(var__main_scalesize==""?0:double.Parse(var__main_scalesize,cul))).ToString(cul);
            var__main_height=((var__main_imglastheight==""?0:double.Parse(var__main_imglastheight,cul))*(var__main_scalesize==""?0:double.Parse(var__main_scalesize,cul))).ToString(cul);
            // Centring adds half the margin back. Continuing the example, x = floor((232-232)/2)+4
            // = 4 and y = floor((246-174)/2)+4 = 40, so the image spans 4,40 to 236,214.
            double var__main_t59=System.Math.Floor(((var__main_maxwidth==""?0:double.Parse(var__main_maxwidth,cul))-(var__main_width==""?0:double.Parse(var__main_width,cul)))/2)+(var__main_margin==""?0:double.Parse(var__main_margin,cul))/2;
            var__main_x=((var__main_t59)).ToString(cul);
            double var__main_t61=System.Math.Floor(((var__main_maxheight==""?0:double.Parse(var__main_maxheight,cul))-(var__main_height==""?0:double.Parse(var__main_height,cul)))/2)+(var__main_margin==""?0:double.Parse(var__main_margin,cul))/2;
            var__main_y=((var__main_t61)).ToString(cul);
            double var__main_t63=(var__main_x==""?0:double.Parse(var__main_x,cul))+(var__main_width==""?0:double.Parse(var__main_width,cul));
            var__main_x2=((var__main_t63)).ToString(cul);
            double var__main_t64=(var__main_y==""?0:double.Parse(var__main_y,cul))+(var__main_height==""?0:double.Parse(var__main_height,cul));
            var__main_y2=((var__main_t64)).ToString(cul);
            __main_form1.MyBitmap=this.Other.GetBitmapFromString("");
            // The image is loaded again here rather than taken from __main_imagelist1, and
            // drawImage gets the two corner points, not a width and height.
            __main_form1.drawImage(__main_form1.graphics,this.Other.GetBitmapFromString(var__main_lastimage),(int)(var__main_x==""?0:double.Parse(var__main_x,cul)),(int)(var__main_y==""?0:double.Parse(var__main_y,cul)),(int)(var__main_x2==""?0:double.Parse(var__main_x2,cul)),(int)(var__main_y2==""?0:double.Parse(var__main_y2,cul)));
            var__main_fileName=var__main_lastimage;
            // Same backward backslash scan as in __main_editsave_click; here it keeps only the
            // part after the last backslash, for the caption.
            double var__main_t69=var__main_fileName.Length-1;
            var__main_i=((var__main_t69)).ToString(cul);
            var__main_f=-1;
            var__main_i1=1;
            var__main_t2=double.Parse(var__main_i,cul);
            while(var__main_f>0 ? var__main_t2<=var__main_i1 : var__main_t2>=var__main_i1){
                if(var__main_fileName[(int)((var__main_i==""?0:double.Parse(var__main_i,cul)))].ToString(cul)=="\\"){
                    var__main_fileName=this.Other.SubString(var__main_fileName,(int)(((var__main_i==""?0:double.Parse(var__main_i,cul)))+1),(int)((var__main_fileName.Length)-((var__main_i==""?0:double.Parse(var__main_i,cul)))));
                    break;
                }
                double var__main_t84;
                var__main_t2=var__main_t84=var__main_t2+var__main_f;
                var__main_i=((var__main_t84)).ToString(cul);
            }
            // P0 lowercased is the percent format with no decimals, so the fmt[0] test takes the
            // double branch. In the example 0.3625 shows as 36 percent, and any spaces the culture
            // inserts are removed.
            var__main_fmt="P0".ToLower(cul);
            __main_previewinfo.Text=var__main_fileName+" | "+var__main_imglastwidth+"x"+var__main_imglastheight+" | "+(var__main_fmt[0]!='d' ? (var__main_scalesize==""?0:double.Parse(var__main_scalesize,cul)).ToString(var__main_fmt,cul) : ((int)(var__main_scalesize==""?0:double.Parse(var__main_scalesize,cul))).ToString(var__main_fmt,cul)).Replace(" ","");
            __main_form1.ForeLayer=bool.Parse("true".ToLower(cul));
            // The first call spans the whole drawing area in transColor. The next four put a
            // 2-pixel band of one color along each side of the image, and the last two put a band
            // of a second color offset 2 pixels right and below, reaching 4 pixels out.
            __main_form1.line(__main_form1.foreGraphics,0,0,(int)((double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)),(int)((double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height-52)),transColor,true,true);
            __main_form1.line(__main_form1.foreGraphics,(int)((var__main_x==""?0:double.Parse(var__main_x,cul))-2),(int)((var__main_y==""?0:double.Parse(var__main_y,cul))-2),(int)((var__main_x2==""?0:double.Parse(var__main_x2,cul))+2),(int)(var__main_y==""?0:double.Parse(var__main_y,cul)),System.Drawing.Color.FromArgb(-16777216),true,true);
            __main_form1.line(__main_form1.foreGraphics,(int)((var__main_x==""?0:double.Parse(var__main_x,cul))-2),(int)(var__main_y2==""?0:double.Parse(var__main_y2,cul)),(int)((var__main_x2==""?0:double.Parse(var__main_x2,cul))+2),(int)((var__main_y2==""?0:double.Parse(var__main_y2,cul))+2),System.Drawing.Color.FromArgb(-16777216),true,true);
            __main_form1.line(__main_form1.foreGraphics,(int)((var__main_x==""?0:double.Parse(var__main_x,cul))-2),(int)(var__main_y==""?0:double.Parse(var__main_y,cul)),(int)(var__main_x==""?0:double.Parse(var__main_x,cul)),(int)(var__main_y2==""?0:double.Parse(var__main_y2,cul)),System.Drawing.Color.FromArgb(-16777216),true,true);
            __main_form1.line(__main_form1.foreGraphics,(int)(var__main_x2==""?0:double.Parse(var__main_x2,cul)),(int)(var__main_y==""?0:double.Parse(var__main_y,cul)),(int)((var__main_x2==""?0:double.Parse(var__main_x2,cul))+2),(int)(var__main_y2==""?0:double.Parse(var__main_y2,cul)),System.Drawing.Color.FromArgb(-16777216),true,true);
            __main_form1.line(__main_form1.foreGraphics,(int)((var__main_x2==""?0:double.Parse(var__main_x2,cul))+2),(int)((var__main_y==""?0:double.Parse(var__main_y,cul))+2),(int)((var__main_x2==""?0:double.Parse(var__main_x2,cul))+4),(int)((var__main_y2==""?0:double.Parse(var__main_y2,cul))+4),System.Drawing.Color.FromArgb(-8093052),true,true);
            __main_form1.line(__main_form1.foreGraphics,(int)((var__main_x==""?0:double.Parse(var__main_x,cul))+2),(int)((var__main_y2==""?0:double.Parse(var__main_y2,cul))+2),(int)((var__main_x2==""?0:double.Parse(var__main_x2,cul))+4),(int)((var__main_y2==""?0:double.Parse(var__main_y2,cul))+4),System.Drawing.Color.FromArgb(-8093052),true,true);
            // A preview exists now, so the edit button is enabled.
            __main_showedit.Enabled=bool.Parse("true".ToLower(cul));
            System.Windows.Forms.Cursor.Current=(bool.Parse("false".ToLower(cul)))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
            return "";}catch (System.Exception myErrLpaIn){
                ShowError(myErrLpaIn,"__main_dopreview");return ""; 
            }
    }
    /// <summary>
    /// Runs the startup sequence. It registers the forms, helper objects and ViewList and adapts
    /// the layout to the screen, then loads settings and the command line before showing Form1 and
    /// enabling the shoot and settings buttons. The objects must exist before __main_getsettings
    /// runs, because it may call __main_img and __main_dopreview.
    /// </summary>
    string __main_app_start(){
        ArrayList var__main_b4pv_viewlist;
        string var__main_b4pi_result;
        try{
            // With no command-line arguments Form1 is shown immediately, before the remaining
            // setup; it is shown again at the end either way.
            if(var__main_args.GetLength(0).ToString(cul)=="0"){
                __main_form1.show();
            }
            __main_settingsformat.Items.Add((object)"JPG");
            __main_settingsformat.Items.Add((object)"BMP");
            __main_settingsformat.Items.Add((object)"GIF");
            __main_settingsformat.Items.Add((object)"PNG");
            __main_previewinfo.Font=new System.Drawing.Font(__main_previewinfo.Font.Name,7f,__main_previewinfo.Font.Style);
            __main_viewlabel.Font=new System.Drawing.Font(__main_viewlabel.Font.Name,7f,__main_viewlabel.Font.Style);
            // Each wrapper follows the same pattern. It removes the old htControls entry so
            // Hashtable.Add cannot throw on a duplicate key, creates the object, registers it by
            // name in htControls and, if absent, in CEnhancedObject.htShemotAzamim, and routes its
            // Resize to CEnhancedObject.MetapelEruim.
            htControls.Remove("__main_flib");
            __main_flib=new FormLib.FormLib(((System.Windows.Forms.Form)(object)(CEnhancedObject.GetControlStringOrRef("main","Form1"))),this);
            htControls.Add("__main_flib",__main_flib);
            if(! (CEnhancedObject.htShemotAzamim.Contains(__main_flib))){
                CEnhancedObject.htShemotAzamim.Add(__main_flib,"__main_flib");
            }
            __main_flib.Resize+= new System.EventHandler(CEnhancedObject.MetapelEruim);
            htControls.Remove("__main_flibtreeholder");
            __main_flibtreeholder=new FormLib.FormLib(((System.Windows.Forms.Form)(object)(CEnhancedObject.GetControlStringOrRef("main","TreeHolder"))),this);
            htControls.Add("__main_flibtreeholder",__main_flibtreeholder);
            if(! (CEnhancedObject.htShemotAzamim.Contains(__main_flibtreeholder))){
                CEnhancedObject.htShemotAzamim.Add(__main_flibtreeholder,"__main_flibtreeholder");
            }
            __main_flibtreeholder.Resize+= new System.EventHandler(CEnhancedObject.MetapelEruim);
            htControls.Remove("__main_flibabout");
            __main_flibabout=new FormLib.FormLib(((System.Windows.Forms.Form)(object)(CEnhancedObject.GetControlStringOrRef("main","About"))),this);
            htControls.Add("__main_flibabout",__main_flibabout);
            if(! (CEnhancedObject.htShemotAzamim.Contains(__main_flibabout))){
                CEnhancedObject.htShemotAzamim.Add(__main_flibabout,"__main_flibabout");
            }
            __main_flibabout.Resize+= new System.EventHandler(CEnhancedObject.MetapelEruim);
            htControls.Remove("__main_flibform3");
            __main_flibform3=new FormLib.FormLib(((System.Windows.Forms.Form)(object)(CEnhancedObject.GetControlStringOrRef("main","Form3"))),this);
            htControls.Add("__main_flibform3",__main_flibform3);
            if(! (CEnhancedObject.htShemotAzamim.Contains(__main_flibform3))){
                CEnhancedObject.htShemotAzamim.Add(__main_flibform3,"__main_flibform3");
            }
            __main_flibform3.Resize+= new System.EventHandler(CEnhancedObject.MetapelEruim);
            htControls.Remove("__main_flibform2");
            __main_flibform2=new FormLib.FormLib(((System.Windows.Forms.Form)(object)(CEnhancedObject.GetControlStringOrRef("main","Form2"))),this);
            htControls.Add("__main_flibform2",__main_flibform2);
            if(! (CEnhancedObject.htShemotAzamim.Contains(__main_flibform2))){
                CEnhancedObject.htShemotAzamim.Add(__main_flibform2,"__main_flibform2");
            }
            __main_flibform2.Resize+= new System.EventHandler(CEnhancedObject.MetapelEruim);
            htControls.Remove("__main_flibedit");
            __main_flibedit=new FormLib.FormLib(((System.Windows.Forms.Form)(object)(CEnhancedObject.GetControlStringOrRef("main","Edit"))),this);
            htControls.Add("__main_flibedit",__main_flibedit);
            if(! (CEnhancedObject.htShemotAzamim.Contains(__main_flibedit))){
                CEnhancedObject.htShemotAzamim.Add(__main_flibedit,"__main_flibedit");
            }
            __main_flibedit.Resize+= new System.EventHandler(CEnhancedObject.MetapelEruim);
            __main_flib.TextAlignment(CEnhancedObject.GetControlStringOrRef("main","PreviewInfo"),(int)((double)(__main_flib.alCenter)));
            htControls.Remove("__main_dz");
            // __main_dz is registered the same way but gets no Resize handler.
            __main_dz=new dzHW.dzHW();
            htControls.Add("__main_dz",__main_dz);
            if(! (CEnhancedObject.htShemotAzamim.Contains(__main_dz))){
                CEnhancedObject.htShemotAzamim.Add(__main_dz,"__main_dz");
            }
            // ViewList is a plain ArrayList stored under the name from FixRuntimeControlName, with
            // an underscore prefix and lowercased.
            var__main_b4pv_viewlist=new ArrayList();
            var__main_b4pi_result="_"+Telnorel.Other.FixRuntimeControlName("ViewList","main").ToLower(cul);
            htControls.Remove(var__main_b4pi_result);
            htControls.Add(var__main_b4pi_result,var__main_b4pv_viewlist);
            // Lowercasing and then replacing m yields dd/MM/yyyy, with the month in capitals; the
            // time format contains none of M, S or T and stays hh:mm:ss.
            dateFormat="dd/mm/yyyy".ToLower(cul).Replace("m","M");
            timeFormat="hh:mm:ss".Replace("M","m").Replace("S","s").Replace("T","t");
            htControls.Remove("__main_img");
            __main_img=new dzImage.ImageClass();
            htControls.Add("__main_img",__main_img);
            if(! (CEnhancedObject.htShemotAzamim.Contains(__main_img))){
                CEnhancedObject.htShemotAzamim.Add(__main_img,"__main_img");
            }
            htControls.Remove("__main_imgedit");
            __main_imgedit=new ImageEdit.ImageEdit();
            htControls.Add("__main_imgedit",__main_imgedit);
            if(! (CEnhancedObject.htShemotAzamim.Contains(__main_imgedit))){
                CEnhancedObject.htShemotAzamim.Add(__main_imgedit,"__main_imgedit");
            }
            htControls.Remove("__main_fileinfo");
            __main_fileinfo=new FilesEx.FilesEx();
            htControls.Add("__main_fileinfo",__main_fileinfo);
            if(! (CEnhancedObject.htShemotAzamim.Contains(__main_fileinfo))){
                CEnhancedObject.htShemotAzamim.Add(__main_fileinfo,"__main_fileinfo");
            }
            // Screens wider than 400 pixels switch the layout via __main_changetovga;
            // __main_dopreview uses the same threshold for its extra 52-pixel offset.
            if(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width>400){
                __main_changetovga();
            }
            // The caption spans the full screen width at the bottom of the screen height minus 52;
            // __main_dopreview repositions it on each draw.
            __main_previewinfo.Top=(int)((double)((double)((double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height-52))-(double)(__main_previewinfo.Height)));
            __main_previewinfo.Left=(int)(0);
            __main_previewinfo.Width=(int)((double)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width));
            // Settings load before the command line is handled, so they are already in place when
            // __main_handlecommandline runs.
            __main_getsettings();
            __main_handlecommandline();
            __main_form1.Text=var__main_appname;
            inputPanel.Enabled=bool.Parse("false".ToLower(cul));
            __main_form1.show();
            __main_shoot.Enabled=bool.Parse("true".ToLower(cul));
            __main_settings.Enabled=bool.Parse("true".ToLower(cul));
            return "";}catch (System.Exception myErrLpaIn){
                ShowError(myErrLpaIn,"__main_app_start");return ""; 
            }
    }
    string __main_closeedit_click(){
        try {
            __main_edit.close();
            return "";
            }
            catch (System.Exception myErrLpaIn){
                ShowError(myErrLpaIn,"__main_closeedit_click");return ""; 
            }
    }
    /// <summary>
    /// Obscuring needs a selected rectangle first. Unless var__main_editboxready is the text true,
    /// a message explains how to select one and nothing changes; otherwise __main_obscurefilter
    /// runs with Rainbow.
    /// </summary>
    string __main_obscurerainbow_click(){
        try {
            if(!(LCompareEqual(var__main_editboxready,"true"))){
                ((int)(MessageBox.Show("Drag your stylus across the image to select a rectangle to obscure. Then select Obscure again.","No Obscure area selected",MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1))).ToString(cul);
                return "";
            }
            __main_obscurefilter("Rainbow");
            return "";}catch (System.Exception myErrLpaIn){
                ShowError(myErrLpaIn,"__main_obscurerainbow_click");return ""; 
            }
    }
    /// <summary>
    /// Collects the entries DirSearch finds under var__main_p into the __main_st_folderlist
    /// ArrayList and sorts them. It then appends each entry as a string to __main_st_allfolders,
    /// which is not cleared here, so repeated calls accumulate entries from several roots.
    /// </summary>
    string __main_st_addfolders(string var__main_p){
        string var__main_i="";
        double var__main_f=0,var__main_t2=0;
        bool var__main_resumed=false;
        int lpainargcount=0;try{
            // On the recursive call from the catch block err__main_st_addfolders is 1. That pass
            // skips the clear, search and sort, but i is reset to 0 below, so the copy starts
            // again from the first entry of the list as it stood. If that pass fails too,
            // lpainargcount is still 0 and ShowError reports it.
            if(err__main_st_addfolders>0){
                var__main_i=localVars[0];
                if(err__main_st_addfolders==1){
                    err__main_st_addfolders=0;
                    var__main_resumed=true;
                }
            }
            if(!var__main_resumed){
                // Clearing first keeps entries from an earlier root out of this call's list;
                // DirSearch fills the list through its htControls name.
                lpainargcount=1;((ArrayList)(htControls["__main_st_folderlist"])).Clear();
                this.Other.DirSearch("__main_st_folderlist",var__main_p,"*").ToString(cul);
                ((ArrayList)(htControls["__main_st_folderlist"])).Sort(this.Other.GetComparar(1));
            }
            var__main_i="0";
            var__main_f=((ArrayList)(htControls["__main_st_folderlist"])).Count-1;
            var__main_t2=double.Parse(var__main_i,cul);
            while(var__main_t2<=var__main_f){
                ((ArrayList)(htControls["__main_st_allfolders"])).Add((((ArrayList)htControls["__main_st_folderlist"])[(int)((var__main_i==""?0:double.Parse(var__main_i,cul)))]).ToString());
                double var__main_t3;
                var__main_t2=var__main_t3=var__main_t2+1;
                var__main_i=((var__main_t3)).ToString(cul);
            }
            return "";
            }
            catch (System.Exception myErrLpaIn){
                if(lpainargcount>0){
                    lastError=myErrLpaIn;
                    // Only failures after the clear have lpainargcount set to 1; they save i and
                    // retry once with the same path.
                    err__main_st_addfolders=lpainargcount;localVars=new string[1];
                    localVars[0]=var__main_i;
                    return __main_st_addfolders(var__main_p);
                }
                ShowError(myErrLpaIn,"__main_st_addfolders");return ""; 
            }
    }
}
}
