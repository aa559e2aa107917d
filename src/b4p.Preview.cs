/*
 * Runs, edits and stores ring scripts, which are strings of one-letter steps (a, r, f, p, v, w,
 * c), some followed by digits. __main_previewring lays out a full-screen preview panel, walks the
 * script one character at a time, highlights the current step and passes each step to the matching
 * __main_pre* helper until the script ends or var__main_stoppreview becomes "true". The edit grid
 * __main_table1 holds one step per column in row 0, with columns named by their position.
 * __main_addw_click inserts steps into it and __main_editmoveright_click reorders them.
 * __main_shortcut_click joins those cells into a command line in a .lnk file, and
 * __main_savesettings writes var__main_favoriterings to the configuration file. Some methods
 * recover from failure by setting their err__ field, saving locals in localVars and calling
 * themselves again; the second call then shows a message, returns or resumes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.WindowsCE.Forms;
using System.Threading;
using LEDs;
namespace Dbasic
{
public partial class b4p
{
/// <summary>
/// Plays script var__main_r as a preview; var__main_n is the caption and var__main_f is the sound
/// file handed to __main_preplay. The parameter var__main_n is later reused to hold the numeric
/// argument of f, v and w steps. Always returns "", and the soft-key texts are reset at the end.
/// </summary>
string __main_previewring(string var__main_r,string var__main_n,string var__main_f)
{
string a="";
string b="";
string c="";
string d="";
string e="";
try
{
// While the preview runs, the left soft key is blank and disabled and the right one reads Stop.
// Both are restored after the loop.
__main_leftmenu.Text=" ";
__main_leftmenu.Enabled=false;
__main_rightmenu.Text="Stop";
__main_form1.Refresh();
Application.DoEvents();
var__main_soundplaying="false";
var__main_stoppreview="false";
__main_previewpanel.Width=System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
__main_previewpanel.Left=0;
__main_previewpanel.Height=System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height-52;
__main_previewpanel.Top=0;
__main_previewicon.Top=4;
__main_previewicon.Left=4;
__main_previewicon.MyBitmap=Other.GetBitmapFromString(new System.Drawing.Bitmap(__main_p1.MyBitmap));
__main_previewname.Text=var__main_n;
__main_previewname.Left=__main_previewicon.Width+__main_previewicon.Left;
__main_previewname.Top=__main_previewicon.Top;
__main_previewname.Width=__main_previewpanel.Width-__main_previewname.Left;
__main_previewfile.Left=__main_previewname.Left;
__main_previewfile.Top=__main_previewname.Top+__main_previewname.Height;
__main_previewfile.Width=__main_previewname.Width;
__main_previewfile.Text=var__main_f;
__main_previewlabel.Text=var__main_r;
__main_previewlabel.Left=__main_previewicon.Left;
__main_previewlabel.Top=__main_previewfile.Top+__main_previewfile.Height+4;
__main_previewlabel.Width=__main_previewpanel.Width-__main_previewlabel.Left;
b=((__main_previewpanel.Width-7d*__main_labela.Width)/8d).ToString(cul);
__main_labela.Top=__main_previewlabel.Top+__main_previewlabel.Height+10;
__main_labela.Left=(int)(b=="" ? 0d : double.Parse(b,cul));
__main_labelr.Left=(int)(__main_labela.Left+__main_labela.Width+((b=="" ? 0d : double.Parse(b,cul))));
__main_labelr.Top=__main_labela.Top;
__main_labelf.Left=(int)(__main_labelr.Left+__main_labelr.Width+((b=="" ? 0d : double.Parse(b,cul))));
__main_labelf.Top=__main_labela.Top;
__main_labelp.Left=(int)(__main_labelf.Left+__main_labelf.Width+((b=="" ? 0d : double.Parse(b,cul))));
__main_labelp.Top=__main_labela.Top;
__main_labelv.Left=(int)(__main_labelp.Left+__main_labelp.Width+((b=="" ? 0d : double.Parse(b,cul))));
__main_labelv.Top=__main_labela.Top;
__main_labelw.Left=(int)(__main_labelv.Left+__main_labelv.Width+((b=="" ? 0d : double.Parse(b,cul))));
__main_labelw.Top=__main_labela.Top;
__main_labelc.Left=(int)(__main_labelw.Left+__main_labelw.Width+((b=="" ? 0d : double.Parse(b,cul))));
__main_labelc.Top=__main_labela.Top;
__main_previewpanel.Visible=true;
__main_previewpanel.BringToFront();
var__main_playvolume="";
// labelr is hidden only here, outside the restart loop, so once an r step shows it, it stays
// visible on later passes.
__main_labelr.Visible=false;
while(true)
{
bool blnRestart=false;
// Each pass, including each restart, hides the other indicators so that only steps run in this
// pass light them.
__main_labela.Visible=false;
__main_labelf.Visible=false;
__main_labelp.Visible=false;
__main_labelv.Visible=false;
__main_labelw.Visible=false;
__main_labelc.Visible=false;
Application.DoEvents();
a="0";
{
double max=(double)(var__main_r.Length-1);
double step=(double)(0+1);
// The index is kept as the string a, and each increment reparses a. A step that advances a to
// consume its digits therefore makes the loop skip those characters. An empty script gives max =
// -1, so the loop body never runs.
for(double var__main_i=(double)(a=="" ? 0d : double.Parse(a,cul));(step>0) ? var__main_i<=max : var__main_i>=max;var__main_i=(a=="" ? 0d : double.Parse(a,cul))+step,a=var__main_i.ToString(cul))
{
// The current character is uppercased and wrapped in underscores. Example: for "afp" at index 1
// the label reads "a_F_p"; index 0 gives "_A_fp" and the last index gives "af_P_".
if(LCompareEqual(a,"0"))
{
__main_previewlabel.Text=(("_"+(char.ToUpper(var__main_r[(int)(a=="" ? 0d : double.Parse(a,cul))],cul)))+"_")+Other.SubString(var__main_r,(int)((a=="" ? 0d : double.Parse(a,cul))+1),(int)(var__main_r.Length
-((a=="" ? 0d : double.Parse(a,cul))+1)));
}
else if(LCompareEqual(a,((var__main_r.Length-1)).ToString(cul)))
{
__main_previewlabel.Text=(((Other.SubString(var__main_r,0,(int)(var__main_r.Length-1)))+"_")+(char.ToUpper(var__main_r[(int)(a=="" ? 0d : double.Parse(a,cul))],cul)))+"_";
}
else
{
__main_previewlabel.Text=((((Other.SubString(var__main_r,0,(int)(a=="" ? 0d : double.Parse(a,cul))))+"_")+(char.ToUpper(var__main_r[(int)(a=="" ? 0d : double.Parse(a,cul))],cul)))+"_")+Other.SubString(var__main_r,(int)((a=="" ? 0d : double.Parse(a,cul))+1),(int)(var__main_r.Length
-((a=="" ? 0d : double.Parse(a,cul))+1)));
}
__main_previewlabel.Refresh();
d="";
bool blnMatched=false;
// Lowercasing lets uppercase script letters match the same steps.
string strStep=var__main_r[(int)(a=="" ? 0d : double.Parse(a,cul))].ToString(cul).ToLower(cul);
// strStep always holds one character, so the break condition below is met on the first pass. The
// body runs once per character, and a character that matches no step does nothing.
while(blnMatched==false)
{
if(strStep=="a")
{
__main_preactivate();
blnMatched=true;
}
else if(strStep=="r")
{
// An r step shows its indicator and restarts the script from index 0 on the next pass of the outer
// while loop.
__main_labelr.Visible=true;
__main_previewpanel.Refresh();
Application.DoEvents();
blnRestart=true;
break;
}
else if(strStep=="f")
{
// f, v and w take at most one following digit. Example: "w5" calls __main_prewait("5") and skips
// the '5'. With no digit, or at the end of the script, the argument is "0" and nothing is skipped.
if((a=="" ? 0d : double.Parse(a,cul))<(var__main_r.Length-1))
{
d=var__main_r[(int)((a=="" ? 0d : double.Parse(a,cul))+1)].ToString(cul);
}
var__main_n="0";
if(Other.IsNumber(d)=="true")
{
var__main_n=(System.Math.Floor(d=="" ? 0d : double.Parse(d,cul))).ToString(cul);
a=((a=="" ? 0d : double.Parse(a,cul))+1).ToString(cul);
}
__main_preflash(var__main_n);
blnMatched=true;
}
else if(strStep=="p")
{
__main_preplay(var__main_f);
blnMatched=true;
}
else if(strStep=="v")
{
if((a=="" ? 0d : double.Parse(a,cul))<(var__main_r.Length-1))
{
d=var__main_r[(int)((a=="" ? 0d : double.Parse(a,cul))+1)].ToString(cul);
}
var__main_n="0";
if(Other.IsNumber(d)=="true")
{
var__main_n=(System.Math.Floor(d=="" ? 0d : double.Parse(d,cul))).ToString(cul);
a=((a=="" ? 0d : double.Parse(a,cul))+1).ToString(cul);
}
__main_previbrate(var__main_n);
blnMatched=true;
}
else if(strStep=="w")
{
if((a=="" ? 0d : double.Parse(a,cul))<(var__main_r.Length-1))
{
d=var__main_r[(int)((a=="" ? 0d : double.Parse(a,cul))+1)].ToString(cul);
}
var__main_n="0";
if(Other.IsNumber(d)=="true")
{
var__main_n=(System.Math.Floor(d=="" ? 0d : double.Parse(d,cul))).ToString(cul);
a=((a=="" ? 0d : double.Parse(a,cul))+1).ToString(cul);
}
__main_prewait(var__main_n);
blnMatched=true;
}
else if(strStep=="c")
{
e="";
// c takes every consecutive digit after it. Example: in "c75p" e becomes "75" and c stops at 3,
// the index of 'p'.
c=((a=="" ? 0d : double.Parse(a,cul))+1).ToString(cul);
{
double max1=(double)(var__main_r.Length-1);
double step1=(double)(0+1);
for(double var__main_j=(double)(c=="" ? 0d : double.Parse(c,cul));(step1>0) ? var__main_j<=max1 : var__main_j>=max1;var__main_j+=step1,c=var__main_j.ToString(cul))
{
if(Other.IsNumber(var__main_r[(int)(c=="" ? 0d : double.Parse(c,cul))].ToString(cul)).ToLower(cul)==("true"))
{
e+=var__main_r[(int)(c=="" ? 0d : double.Parse(c,cul))].ToString(cul);
}
else
{
break;
}
}
}
// Setting a to one before the first non-digit makes the outer increment land on it. Example: a =
// 2, so index 3 ('p') runs next. If the digits run to the end, c equals the length and the loop
// finishes.
a=((c=="" ? 0d : double.Parse(c,cul))-1).ToString(cul);
if((Other.IsNumber(e)).ToLower(cul)==("true")&&(e.Length>0))
{
__main_prevolume(e);
}
blnMatched=true;
}
if(blnMatched==true||strStep!="")
{
break;
}
strStep="0";
}
if(blnRestart)
{
break;
}
Application.DoEvents();
// The stop flag is checked only after steps other than r.
if(LCompareEqual(var__main_stoppreview,"true"))
{
break;
}
}
}
if(blnRestart)
{
continue;
}
break;
}
// After the script ends or is stopped, the soft keys return to Save/Cancel when the edit panel is
// showing and to New/Close otherwise.
__main_previewpanel.Visible=false;
__main_leftmenu.Enabled=true;
if(((__main_editpanel.Visible.ToString(cul).ToLower(cul))==("true")))
{
__main_leftmenu.Text="Save";
__main_rightmenu.Text="Cancel";
}
else
{
__main_leftmenu.Text="New";
__main_rightmenu.Text="Close";
}
return "";
}catch(Exception __md__methodError) {
ShowError(__md__methodError,"__main_previewring");
return "";
}
}

/// <summary>
/// Lets the user pick an MP3 or WAV file and puts its path in __main_tone. Cancel leaves the field
/// unchanged.
/// </summary>
string __main_browse_click()
{
string a="";
try
{
__main_opendialog1.Filter="MP3|*.mp3|WAV|*.wav";
// The dialog result is compared as its integer value, and 2 is DialogResult.Cancel.
a=((int)__main_opendialog1.ShowDialog()).ToString(cul);
if(LCompareEqual(a,"2"))
{
return "";
}
__main_tone.Text=__main_opendialog1.FileName;
return "";
}catch(Exception __md__methodError) {
ShowError(__md__methodError,"__main_browse_click");
return "";
}
}

/// <summary>
/// Applies the first favourite entry, columns 1 and 2 with null turned into "", and then closes the
/// form or the program.
/// </summary>
string __main_qs1_click()
{
string a="";
string b="";
try
{
__main_applyring((a=((string[,])var__main_favoriterings)[0,1])==null ? "" : a,(b=((string[,])var__main_favoriterings)[0,2])==null ? "" : b);
if(mainForm!=null)
{
mainForm.Close();
}
else
{
CloseProgram();
}
return "";
}catch(Exception __md__methodError) {
ShowError(__md__methodError,"__main_qs1_click");
return "";
}
}
/// <summary>
/// Inserts a step "w" + __main_addvaluew.Text at the selected grid column, or makes it the first
/// column of an empty grid. Columns are named by their position, "0", "1" and so on, which
/// __main_editmoveright_click relies on.
/// </summary>
string __main_addw_click()
{
string a="";
string b="";
string c="";
string d="";
string e="";
try
{
if(__main_table1.dataTable.Columns.Count<=0)
{
// The new column's name is the current column count, so an empty grid gets column "0". Both
// branches of the "d" test format the same count.
__main_table1.AddCol(typeof(System.String),"D".ToLower(cul)[0]!='d' ? (__main_table1.dataTable.Columns.Count).ToString(a=("D".ToLower(cul)),cul) : ((int)(double)__main_table1.dataTable.Columns.Count).ToString(a=("D".ToLower(cul)),cul),24,false);
__main_table1.SetCell("D".ToLower(cul)[0]!='d' ? (__main_table1.dataTable.Columns.Count-1).ToString(b=("D".ToLower(cul)),cul) : ((int)(__main_table1.dataTable.Columns.Count-1)).ToString(b=("D".ToLower(cul)),cul),0,("w"+__main_addvaluew.Text));
}
else
{
// c is the selected column. A column is added at the end, and the loop below copies each cell from
// the old last position down to c one place right, leaving c free for the new step.
c=__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName;
__main_table1.AddCol(typeof(System.String),"D".ToLower(cul)[0]!='d' ? (__main_table1.dataTable.Columns.Count).ToString(e=("D".ToLower(cul)),cul) : ((int)(double)__main_table1.dataTable.Columns.Count).ToString(e=("D".ToLower(cul)),cul),24,false);
d=((__main_table1.dataTable.Columns.Count-2)).ToString(cul);
{
double max2=(double)(__main_table1.dataTable.Columns[c].Ordinal);
double step2=(double)(-1);
// Example: with columns 0 to 3 and column 1 selected, column 4 is added, then 3→4, 2→3 and 1→2 are
// copied, and column 1 receives the new value.
for(double var__main_j=(double)(d=="" ? 0d : double.Parse(d,cul));(step2>0) ? var__main_j<=max2 : var__main_j>=max2;var__main_j+=step2)
{
d=var__main_j.ToString(cul);
__main_table1.SetCell(__main_table1.TableStyles[0].GridColumnStyles[(int)((d=="" ? 0d : double.Parse(d,cul))+1)].MappingName,
0,(string)__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[(int)(d=="" ? 0d : double.Parse(d,cul))].MappingName,0,true));
}
}
__main_table1.SetCell(c,0,("w"+__main_addvaluew.Text));
__main_table1.Focus();
// Keeps the selection on the inserted step.
__main_table1.CurrentCell=new DataGridCell(0,__main_table1.dataTable.Columns[c].Ordinal);
__main_table1.Refresh();
}
__main_table1.Focus();
return "";
}catch(Exception __md__methodError) {
ShowError(__md__methodError,"__main_addw_click");
return "";
}
}

/// <summary>
/// Swaps the selected step with the one to its right and moves the selection with it. Does nothing
/// on an empty grid or when the last column is selected.
/// </summary>
string __main_editmoveright_click()
{
string a="";
string b="";
try
{
if(__main_table1.dataTable.Columns.Count<=0)
{
return "";
}
if((__main_table1.dataTable.Columns[__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName].Ordinal.ToString(cul))==((__main_table1.dataTable.Columns.Count-1)).ToString(cul))
{
return "";
}
a=__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName;
b=(string)__main_table1.GetCell(a,0,true);
// The neighbour is looked up by name as ordinal+1, which works because column names equal their
// positions.
__main_table1.SetCell(a,0,(string)__main_table1.GetCell((__main_table1.dataTable.Columns[a].Ordinal+1).ToString(cul),0,true));
__main_table1.SetCell((__main_table1.dataTable.Columns[a].Ordinal+1).ToString(cul),0,b);
__main_table1.Focus();
// The selection is set to column "0" first and then to the neighbour that now holds the moved
// value.
__main_table1.CurrentCell=new DataGridCell(0,__main_table1.dataTable.Columns["0"].Ordinal);
__main_table1.CurrentCell=new DataGridCell(0,__main_table1.dataTable.Columns[__main_table1.TableStyles[0].GridColumnStyles[(int)(__main_table1.dataTable.Columns[a].Ordinal+1)].MappingName].Ordinal);
__main_table1.Focus();
return "";
}catch(Exception __md__methodError) {
ShowError(__md__methodError,"__main_editmoveright_click");
return "";
}
}

/// <summary>
/// Dispatches the left soft key by its current text: New opens the editor with script "a", Save
/// saves, OK saves a new script, and any other text does nothing.
/// </summary>
string __main_leftmenu_click()
{
try
{
if(((__main_leftmenu.Text=="New")))
{
__main_edit("a","New Script",var__main_currentsoundfile);
return "";
}
if(((__main_leftmenu.Text=="Save")))
{
__main_save();
return "";
}
if(((__main_leftmenu.Text=="OK")))
{
__main_savenewscript();
return "";
}
return "";
}catch(Exception __md__methodError) {
ShowError(__md__methodError,"__main_leftmenu_click");
return "";
}
}

/// <summary>
/// Writes every row of var__main_favoriterings as three ASCII lines (columns 0, 1 and 2, with null
/// written as an empty line) to var__main_cfg under b4pdir, replacing the file.
/// </summary>
string __main_savesettings()
{
string a="";
string b="";
string c="";
string d="";
int __md__restartLocation=0;
try
{
// On re-entry after a failure, the saved locals are restored and an error message is shown instead
// of retrying.
if(err__main_savesettings>0)
{
d=localVars[3];
c=localVars[2];
b=localVars[1];
a=localVars[0];
if(err__main_savesettings==1)
{
err__main_savesettings=0;
MessageBox.Show("There was an error saving settings to the configuration file.",var__main_appname,MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
return "";
}
}
__md__restartLocation=1;
htStreams.Add("_main_f1",new CStreamWriter(System.IO.Path.Combine(b4pdir, var__main_cfg),false,System.Text.Encoding.ASCII));
a="0";
{
double max=(double)(((System.Array)var__main_favoriterings).GetLength(0)-1);
double step=(double)(0+1);
for(double var__main_i=(double)(a=="" ? 0d : double.Parse(a,cul));(step>0) ? var__main_i<=max : var__main_i>=max;var__main_i+=step)
{
a=var__main_i.ToString(cul);
((System.IO.StreamWriter)(htStreams["_main_f1"])).WriteLine((d=((string[,])var__main_favoriterings)[(int)(a=="" ? 0d : double.Parse(a,cul)),0])==null ? "" : d);
((System.IO.StreamWriter)(htStreams["_main_f1"])).WriteLine((b=((string[,])var__main_favoriterings)[(int)(a=="" ? 0d : double.Parse(a,cul)),1])==null ? "" : b);
((System.IO.StreamWriter)(htStreams["_main_f1"])).WriteLine((c=((string[,])var__main_favoriterings)[(int)(a=="" ? 0d : double.Parse(a,cul)),2])==null ? "" : c);
}
}
if(htStreams.Contains("_main_f1"))
{
((IStream)htStreams["_main_f1"]).Close();
htStreams.Remove("_main_f1");
System.GC.Collect();
}
return "";
}catch(Exception __md__methodError) {
// Any failure after the writer is opened stores the error and locals, sets the flag to 1 and calls
// this method again, which reports the error once.
if(__md__restartLocation>0)
{
lastError=__md__methodError;
err__main_savesettings=__md__restartLocation;
localVars=new string[]{              a,              b,              c,              d
};
return __main_savesettings();
}
ShowError(__md__methodError,"__main_savesettings");
return "";
}
}

/// <summary>
/// Shows the vibrate indicator and LED 1 for var__main_i seconds. Example: "3" sleeps 3000 ms on
/// the UI thread, so the label is painted with DoEvents first.
/// </summary>
string __main_previbrate(string var__main_i)
{
int __md__restartLocation=0;
bool blnResume=false;
try
{
// Flag 1 means a failure happened after the LED step began: the call resumes showing the label and
// skips the panel check and LED activation. Flag 2 means deactivation failed, and the call just
// returns.
if(err__main_previbrate>0)
{
if(err__main_previbrate==1)
{
err__main_previbrate=0;
blnResume=true;
}
if(err__main_previbrate==2)
{
err__main_previbrate=0;
return "";
}
}
if(!blnResume)
{
// Does nothing once the preview panel is hidden.
if(((((__main_previewpanel.Visible.ToString(cul)).ToLower(cul))==("false"))))
{
return "";
}
__md__restartLocation=1;
__main_led.ActivateLed(1);
}
__main_labelv.Visible=true;
__main_previewpanel.Refresh();
Application.DoEvents();
System.Threading.Thread.Sleep((int)((var__main_i=="" ? 0d : double.Parse(var__main_i,cul))*1000));
__main_labelv.Visible=false;
__main_previewpanel.Refresh();
Application.DoEvents();
__md__restartLocation=2;
__main_led.DeActivateLed(1);
return "";
}catch(Exception __md__methodError) {
if(__md__restartLocation>0)
{
lastError=__md__methodError;
err__main_previbrate=__md__restartLocation;
localVars=new string[0];
return __main_previbrate(var__main_i);
}
ShowError(__md__methodError,"__main_previbrate");
return "";
}
}

/// <summary>
/// Saves a shortcut file that runs SOB.exe with the script built from the grid and the tone path.
/// </summary>
string __main_shortcut_click()
{
string a="";
string b="";
string c="";
string d="";
string e="";
int __md__restartLocation=0;
try
{
if(err__main_shortcut_click>0)
{
e=localVars[4];
d=localVars[3];
c=localVars[2];
b=localVars[1];
a=localVars[0];
if(err__main_shortcut_click==1)
{
err__main_shortcut_click=0;
MessageBox.Show("There was an error saving the shortcut file.",var__main_appname,MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
return "";
}
}
// The restart point is set before the dialog, so any later failure ends in the single error
// message above.
__md__restartLocation=1;
__main_savedialog1.FileName="NewRing.lnk";
__main_savedialog1.Filter="Shortcut|*.lnk";
d=((int)__main_savedialog1.ShowDialog()).ToString(cul);
if(LCompareEqual(d,"2"))
{
return "";
}
b="";
e="0";
{
double max=(double)(__main_table1.dataTable.Columns.Count-1);
double step=(double)(0+1);
for(double var__main_i=(double)(e=="" ? 0d : double.Parse(e,cul));(step>0) ? var__main_i<=max : var__main_i>=max;var__main_i+=step)
{
e=var__main_i.ToString(cul);
// Cells are read in GridColumnStyles order and concatenated with no separator into one script
// string.
b+=(string)__main_table1.GetCell(__main_table1.TableStyles[0].GridColumnStyles[(int)(e=="" ? 0d : double.Parse(e,cul))].MappingName,0,true);
}
}
// The result is "<b4pdir>\SOB.exe" <script> "<tone>", with both paths quoted.
c=((('"'.ToString(cul)+b4pdir)+"\\SOB.exe")+'"'.ToString(cul))+" "+b+" "+'"'.ToString(cul)+__main_tone.Text+('"'.ToString(cul));
a=(c.Length).ToString(cul);
// Prefixes the command with its character count and '#'. Example: a 40-character command becomes
// "40#" followed by the command.
c=(a+"#")+c;
// Path.Combine returns the dialog's FileName unchanged when it is already an absolute path.
htStreams.Add("_main_f1",new CStreamWriter(System.IO.Path.Combine(b4pdir, __main_savedialog1.FileName),false,System.Text.Encoding.ASCII));
((System.IO.StreamWriter)(htStreams["_main_f1"])).WriteLine(c);
if(htStreams.Contains("_main_f1"))
{
((IStream)htStreams["_main_f1"]).Close();
htStreams.Remove("_main_f1");
System.GC.Collect();
}
return "";
}catch(Exception __md__methodError) {
if(__md__restartLocation>0)
{
lastError=__md__methodError;
err__main_shortcut_click=__md__restartLocation;
localVars=new string[]{              a,              b,              c,              d,
              e
};
return __main_shortcut_click();
}
ShowError(__md__methodError,"__main_shortcut_click");
return "";
}
}

}
}
