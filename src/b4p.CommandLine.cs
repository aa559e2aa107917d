/*
 * Reads the start-up arguments, flashes a label as a preview, and builds a script in row 0 of a
 * table grid. A command line either picks a stored favourite by its 1-based number or gives a
 * script and tone directly. In both cases the values go to __main_applyring and the program then
 * closes. If flashing throws, err__main_preflash and localVars pass a progress state and position
 * into a recursive call that picks up from that state. Adding an "f" entry moves row-0 values one
 * column right to open a slot at the selected column, and the preview joins those values into one
 * script.
 */
using System;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;
using System.Data;


namespace Dbasic
{
public partial class b4p
{


#region code for subs

/// <summary>
/// Returns "" on every path. With no arguments the GUI stays shown. After a successful apply it
/// closes the main form, or the whole program if there is no form. The number in brackets at the
/// end of each error message tells which check failed.
/// </summary>
private string __main_handlecommandline() {
string var__main_tone = "";
string var__main_script = "";
try {

 
    // The argument count is compared as text against "0" and "1", and any larger count goes to the
    // else branch.
    if (this.var__main_args.GetLength(0).ToString(cul) == "0") { //show gui
        return "";
    }
    
if (this.var__main_args.GetLength(0).ToString(cul) == "1") { //Perhaps a favoriting index is the paramater?
    // Only a numeric argument is taken as a favourite number; any other single argument gets
    // message (2).
    if (this.Other.IsNumber(this.var__main_args[0] == null ? "" : this.var__main_args[0]).ToLower(cul) == "true") {
        // Favourite N, from 1 to GetLength(0), is row N-1. Column 1 holds the script and column 2
        // the tone.
        if (System.Math.Floor(this.var__main_args[0] == null ? 0d : System.Double.Parse(this.var__main_args[0] == "" ? "0" : this.var__main_args[0], cul)) <= ((System.Array)this.var__main_favoriterings).GetLength(0)) {
            // The value is floored before these checks, so "2.7" selects favourite 2, which is row
            // 1. "0", a negative number, or a number above the row count all end in message (1).
            if (System.Math.Floor(this.var__main_args[0] == null ? 0d : System.Double.Parse(this.var__main_args[0] == "" ? "0" : this.var__main_args[0], cul)) > 0) {
                //apply that favriting
                var__main_script = ((string[,])this.var__main_favoriterings)[(int)(System.Math.Floor(this.var__main_args[0] == null ? 0d : System.Double.Parse(this.var__main_args[0] == "" ? "0" : this.var__main_args[0], cul)) - 1), 1] == null ? "" : ((string[,])this.var__main_favoriterings)[(int)(System.Math.Floor(this.var__main_args[0] == null ? 0d : System.Double.Parse(this.var__main_args[0] == "" ? "0" : this.var__main_args[0], cul)) - 1), 1];
                var__main_tone = ((string[,])this.var__main_favoriterings)[(int)(System.Math.Floor(this.var__main_args[0] == null ? 0d : System.Double.Parse(this.var__main_args[0] == "" ? "0" : this.var__main_args[0], cul)) - 1), 2] == null ? "" : ((string[,])this.var__main_favoriterings)[(int)(System.Math.Floor(this.var__main_args[0] == null ? 0d : System.Double.Parse(this.var__main_args[0] == "" ? "0" : this.var__main_args[0], cul)) - 1), 2];
                this.__main_applyring(var__main_script, var__main_tone);
                if (!(this.mainForm == null)) {
                    this.mainForm.Close();
                }
                else {
                    this.CloseProgram();
                }
                return "";
            }
        }
        MessageBox.Show("Command line does not seem to be in the proper format. Please see the readme.txt file for more information. (1)", this.var__main_appname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1).ToString(cul);
    }
    else {
        MessageBox.Show("Command line does not seem to be in the proper format. Please see the readme.txt file for more information. (2)", this.var__main_appname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1).ToString(cul);
    }
}
else {
    //Perhaps we should make a new ring and apply it?
    if(this.var__main_args.GetLength(0) >= 2) {
        // With two or more arguments, the first is the script and the second the tone, with all
        // double quotes removed. Any further arguments are ignored.
        this.__main_applyring(this.var__main_args[0] == null ? "" : this.var__main_args[0], (this.var__main_args[1] == null ? "" : this.var__main_args[1]).Replace('"'.ToString(cul), ""));
        if (!(this.mainForm == null)) {
            this.mainForm.Close();
        }
        else {
            this.CloseProgram();
        }
        return "";
    }
    MessageBox.Show("Command line does not seem to be in the proper format. Please see the readme.txt file for more information. (3)", this.var__main_appname, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1).ToString(cul);
}
return "";}
catch(System.Exception ex) {
    ShowError(ex, "__main_handlecommandline");
return "";
}
}


/// <summary>
/// Flashes __main_labelf var__main_i times, showing it for 600 ms and hiding it for 300 ms each
/// time, with LED 0 lit throughout. A count of "3" takes about 2.7 seconds, and an empty count runs
/// no flashes.
/// </summary>
private string __main_preflash(System.String var__main_i) {
string var__main_pos = "0";
string var__main_flashstate = "0";
try {

    string var__main_resume = "0";
    // err__main_preflash is non-zero only when the catch below calls this method again. A value of
    // 1 means the LED is already lit, so the visibility check and activation are skipped. A value
    // of 2 means flashing had finished, so the whole body is skipped.
    if (this.err__main_preflash > 0) {
        var__main_pos = this.localVars[0];
        if (this.err__main_preflash == 1) {
            this.err__main_preflash = 0;
            var__main_resume = "1";
        }
        else if (this.err__main_preflash == 2) {
            this.err__main_preflash = 0;
            var__main_resume = "2";
        }
    }
    if (var__main_resume == "0") {
        if (this.__main_previewpanel.Visible.ToString(cul).ToLower(cul) == "false") {
            return "";
        }
        // flashstate records progress for the catch: 0 before the LED is lit, 1 while flashing, 2
        // once done.
        var__main_flashstate = "1";
        this.__main_led.ActivateLed(0);
    }
    if (var__main_resume != "2") {
        // A fresh run and a resume from state 1 both count from 1, so the position restored above
        // is replaced here.
        var__main_pos = "1";
        for(Double loopto = (var__main_i == "" ? 0d : System.Double.Parse(var__main_i, cul)), counter = System.Double.Parse(var__main_pos, cul); counter <= loopto; counter += 1d, var__main_pos = System.Convert.ToString(counter, cul)) {
            this.__main_labelf.Visible = true;
            this.__main_previewpanel.Refresh();
            // DoEvents lets the form repaint and lets other handlers set var__main_stoppreview,
            // which ends the loop after the current flash.
            Application.DoEvents();
            System.Threading.Thread.Sleep(600);
            this.__main_labelf.Visible = false;
            this.__main_previewpanel.Refresh();
            Application.DoEvents();
            System.Threading.Thread.Sleep(300);
            if (this.LCompareEqual(this.var__main_stoppreview, "true")) {
                break;
            }
        }
        // With a count of "0" no flash runs, and the label is left visible.
        if (this.LCompareEqual(var__main_i, "0")) {
            this.__main_labelf.Visible = true;
            this.__main_previewpanel.Refresh();
            Application.DoEvents();
        }
        var__main_flashstate = "2";
        this.__main_led.DeActivateLed(0);
    }
}
catch(System.Exception ex) {
    // A retry happens only when flashstate is above 0. In the recursive call flashstate starts
    // again at "0" and stays there through a resumed loop, so a second failure there goes to
    // ShowError instead of retrying.
    if (Double.Parse(var__main_flashstate,cul) > 0) {
        this.lastError = ex;
        this.err__main_preflash = (int)Double.Parse(var__main_flashstate,cul);
        localVars = new string[] {var__main_pos};
        this.__main_preflash(var__main_i);
        return "";
    };
    this.ShowError(ex, "__main_preflash");
    return "";
}
return "";}


/// <summary>
/// Joins the row-0 cell of every column, in grid column-style order, into one script. It then
/// previews that script with the current tone text; with no columns the script is empty.
/// </summary>
private string __main_editpreview_click() {
try {

string var__main_valueint = "";
string var__main_q = "0";
var__main_valueint = "";
for(Double loopto = this.__main_table1.dataTable.Columns.Count - 1d, counter = System.Double.Parse(var__main_q, cul); counter <= loopto; counter += 1d, var__main_q = System.Convert.ToString(counter, cul)) {
var__main_valueint += (string)(this.__main_table1.GetCell(this.__main_table1.TableStyles[0].GridColumnStyles[(int)(var__main_q == "" ? 0d : System.Double.Parse(var__main_q, cul))].MappingName, 0, true));
}
this.__main_previewring(var__main_valueint, "Preview New Script", this.__main_tone.Text);
return "";}
catch(System.Exception ex) {
    ShowError(ex, "__main_editpreview_click");
return "";
}
}


/// <summary>
/// Puts "f" followed by __main_addvaluef's text into row 0. The first entry creates column "0", and
/// later entries open a slot at the selected column.
/// </summary>
private string __main_addf_click() {
try {

    string var__main_columnValue = "";
    string var__main_a = "";
    if (this.__main_table1.dataTable.Columns.Count <= 0) {
        // The format string reduces to "d", so each new column is named by the column count before
        // the add, e.g. "0" for an empty table.
        this.__main_table1.AddCol(typeof(System.String), ("D" == null ? "" : "D".ToLower(cul)).Substring(0,1) == "d" ? ((int)(double)(this.__main_table1.dataTable.Columns.Count)).ToString(("D" == null ? "" : "D".ToLower(cul)), cul) : ((double)(this.__main_table1.dataTable.Columns.Count)).ToString(("D" == null ? "" : "D".ToLower(cul)), cul), 24, false);
        this.__main_table1.SetCell(("D" == null ? "" : "D".ToLower(cul)).Substring(0,1) == "d" ? ((int)(this.__main_table1.dataTable.Columns.Count - 1d)).ToString(("D" == null ? "" : "D".ToLower(cul)), cul) : (this.__main_table1.dataTable.Columns.Count - 1d).ToString(("D" == null ? "" : "D".ToLower(cul)), cul), 0, "f" + this.__main_addvaluef.Text);
    }
    else {
        var__main_columnValue = this.__main_table1.TableStyles[0].GridColumnStyles[this.__main_table1.CurrentCell.ColumnNumber].MappingName;
        this.__main_table1.AddCol(typeof(System.String), ("D" == null ? "" : "D".ToLower(cul)).Substring(0,1) == "d" ? ((int)(double)(this.__main_table1.dataTable.Columns.Count)).ToString(("D" == null ? "" : "D".ToLower(cul)), cul) : ((double)(this.__main_table1.dataTable.Columns.Count)).ToString(("D" == null ? "" : "D".ToLower(cul)), cul), 24, false);
        // a starts at the index of the last column before the add. For example, with 4 columns
        // before and column 1 selected, a runs 3, 2, 1. That copies 3→4, 2→3 and 1→2, and column 1
        // then takes the new value.
        var__main_a = (this.__main_table1.dataTable.Columns.Count - 2d).ToString(cul);
        // The (-1)>0 test is false, so the loop runs while a is at least the selected column's
        // ordinal, counting down and moving each value one column right.
        for( ; (double)(-1) > 0 ? System.Double.Parse(var__main_a, cul) <= this.__main_table1.dataTable.Columns[var__main_columnValue].Ordinal : System.Double.Parse(var__main_a, cul) >= this.__main_table1.dataTable.Columns[var__main_columnValue].Ordinal; var__main_a =System.Convert.ToString(Double.Parse(var__main_a,cul) + -1,cul)) {
            this.__main_table1.SetCell(this.__main_table1.TableStyles[0].GridColumnStyles[(int)((var__main_a == "" ? 0d : System.Double.Parse(var__main_a, cul)) + (double)(1))].MappingName, 0, (string)(this.__main_table1.GetCell(this.__main_table1.TableStyles[0].GridColumnStyles[(int)(var__main_a == "" ? 0d : System.Double.Parse(var__main_a, cul))].MappingName, 0, true)));
        }
        this.__main_table1.SetCell(var__main_columnValue, 0, "f" + this.__main_addvaluef.Text);
        this.__main_table1.Focus();
        // Selects row 0 at the chosen column so the new entry becomes the current cell.
        this.__main_table1.CurrentCell = new System.Windows.Forms.DataGridCell(0,this.__main_table1.dataTable.Columns[var__main_columnValue].Ordinal);
        this.__main_table1.Refresh();
    }
    this.__main_table1.Focus();
return "";}
catch(System.Exception ex) {
    ShowError(ex, "__main_addf_click");
return "";
}
}


#endregion
}
}
