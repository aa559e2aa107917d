/*
 * Manages five favourite ring entries kept in the 5×3 string table var__main_favoriterings, where
 * column 0 is a display name, column 1 a script string and column 2 a sound file name.
 * __main_getsettings fills defaults, reads the current sound from the registry, overwrites the
 * rows from the config file if one exists, and labels the qs1–qs5 buttons. The p, e and qs click
 * handlers pass one row to preview, edit or apply. The edit grid __main_table1 holds a script
 * split into one column per piece: __main_resetcolnames splits it and __main_savenewscript joins
 * the columns back. Some methods retry after an exception by calling themselves with a stage
 * number stored in an err__ field, then jump to the matching label.
 */
using System;
using Dbasic.EnhancedControls;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Text;
using System.IO;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Runs in two protected stages. On an exception, the catch stores the current stage in
		/// err__main_getsettings, saves _a.._i into localVars and calls this method again. The new
		/// call restores the locals and resumes at zx1 (stage 1 failed: the file check is skipped)
		/// or zx2 (stage 2 failed: only a warning is shown). The recursive call's result is
		/// returned.
		/// </summary>
		private string __main_getsettings() 
		{
			string __main_getsettings = "";
			string _i = "";
			string _h = "";
			string _g = "";
			string _f = "";
			string _e = "";
			string _d = "";
			string _c = "";
			string _b = "";
			string _a = "";
			// Stage marker: 0 means no protected stage has started, so an exception goes to
			// ShowError instead of a retry.
			int _zx1_olderr = 0;
			try
			{
				// handle retries
				if (err__main_getsettings > 0)
				{
					// retry variable values
					_i = localVars[8];
					// localVars is filled by the catch in the order _a.._i, so indexes 8 down to 0
					// restore _i back to _a.
					_h = localVars[7];
					_g = localVars[6];
					_f = localVars[5];
					_e = localVars[4];
					_d = localVars[3];
					_c = localVars[2];
					_b = localVars[1];
					_a = localVars[0];
					// retry point
					if (err__main_getsettings == 1) {err__main_getsettings = 0; goto zx1;}
					// A resume at zx2 skips both the config loop and the qs button labelling; only
					// the warning at zx2 runs.
					if (err__main_getsettings == 2) {err__main_getsettings = 0; goto zx2;}
				}
				((string[,])var__main_favoriterings)[0,0] =  "Vibrate then Ring";
				((string[,])var__main_favoriterings)[0,1] =  "v3w3apw3r";
				((string[,])var__main_favoriterings)[1,0] =  "Increasing Ring";
				((string[,])var__main_favoriterings)[1,1] =  "c50apw3c150r";
				((string[,])var__main_favoriterings)[2,0] =  "Vibrate Only";
				((string[,])var__main_favoriterings)[2,1] =  "av3w3r";
				((string[,])var__main_favoriterings)[3,0] =  "Ring Only";
				((string[,])var__main_favoriterings)[3,1] =  "apw3r";
				((string[,])var__main_favoriterings)[4,0] =  "Silent";
				((string[,])var__main_favoriterings)[4,1] =  "a";
				// Stage 1 covers the registry read and the file check. If it fails, the resume at
				// zx1 copies whatever var__main_currentsoundfile already holds into every row.
				_zx1_olderr = 1;
				__main_reg.RootKey(2147483649);
				var__main_currentsoundfile =  __main_reg.GetString("ControlPanel\\Sounds\\RingTone0", "Sound");
				// Path.Combine returns the registry value unchanged when it is rooted; otherwise
				// it is resolved against b4pdir. File.Exists is compared as lowercased text.
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__main_currentsoundfile)).ToString(cul).ToLower(cul) == "false")
				{
					MessageBox.Show("Preview will not function. The current Ring Tone cannot be found: " + var__main_currentsoundfile, "Ring Tone Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1).ToString(cul);
					// Clearing the name leaves an empty sound column in all five rows below, and
					// that empty value is what preview and apply receive.
					var__main_currentsoundfile =  "";
				}
				zx1: ;
				((string[,])var__main_favoriterings)[0,2] =  var__main_currentsoundfile;
				((string[,])var__main_favoriterings)[1,2] =  var__main_currentsoundfile;
				((string[,])var__main_favoriterings)[2,2] =  var__main_currentsoundfile;
				((string[,])var__main_favoriterings)[3,2] =  var__main_currentsoundfile;
				((string[,])var__main_favoriterings)[4,2] =  var__main_currentsoundfile;
				// Stage 2 covers reading the config file.
				_zx1_olderr = 2;
				if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__main_cfg)).ToString(cul).ToLower(cul) == "true")
				{
					// The reader is stored in htStreams under "_main_f1" and is closed and removed
					// after the loop.
					htStreams.Add("_main_f1", new CStreamReader(System.IO.Path.Combine(b4pdir, var__main_cfg), System.Text.Encoding.ASCII));
					_a = "0";
					double _zx4 = ((Array)var__main_favoriterings).GetLength(0)-1;
					// Rows 0 to 4 (GetLength(0)-1 = 4) each take three lines in the order name,
					// script, sound, so a complete file has 15 lines. _a mirrors the counter as
					// text and supplies the row index. A missing line becomes "@eof@". For
					// example, a 6-line file fills rows 0–1, and rows 2–4 get "@eof@" in every
					// column.
					for (double _zx3 = double.Parse((string)_a, cul); _zx3 <= _zx4; )
					{
						
						((string[,])var__main_favoriterings)[(int)((_a == "")? 0: double.Parse((string)_a, cul)),0] =  (_i = ((System.IO.StreamReader)htStreams["_main_f1"]).ReadLine()) == null ? "@eof@" : _i;
						((string[,])var__main_favoriterings)[(int)((_a == "")? 0: double.Parse((string)_a, cul)),1] =  (_g = ((System.IO.StreamReader)htStreams["_main_f1"]).ReadLine()) == null ? "@eof@" : _g;
						((string[,])var__main_favoriterings)[(int)((_a == "")? 0: double.Parse((string)_a, cul)),2] =  (_h = ((System.IO.StreamReader)htStreams["_main_f1"]).ReadLine()) == null ? "@eof@" : _h;
						_zx3 = (_zx3) + 1.0;
						_a = (_zx3).ToString(cul);
					}
					if (htStreams.Contains("_main_f1")) 
					{
						((IStream)htStreams["_main_f1"]).Close();
						htStreams.Remove("_main_f1");
						GC.Collect();
					}
				}
				Cursor.Current = Cursors.Default;
				// Buttons qs1–qs5 show the names in rows 0–4. A null name shows as "".
				__main_qs1.Text =  (_d = ((string[,])var__main_favoriterings)[0,0]) == null ? "" : _d;
				__main_qs2.Text =  (_e = ((string[,])var__main_favoriterings)[1,0]) == null ? "" : _e;
				__main_qs3.Text =  (_b = ((string[,])var__main_favoriterings)[2,0]) == null ? "" : _b;
				__main_qs4.Text =  (_c = ((string[,])var__main_favoriterings)[3,0]) == null ? "" : _c;
				__main_qs5.Text =  (_f = ((string[,])var__main_favoriterings)[4,0]) == null ? "" : _f;
				__main_getsettings =  "";
				// The normal path jumps past zx2, so the read-error message appears only on a
				// stage-2 retry.
				goto zx3;
				zx2: ;
				MessageBox.Show("There was an error reading settings from the configuration file.", var__main_appname, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1).ToString(cul);
				__main_getsettings =  "";
			}
			catch(Exception e)
			{
				// The resumed call starts with its own marker at 0 and jumps past the assignment
				// of that stage. A second failure after the jump therefore goes to ShowError,
				// which ends the recursion.
				if (_zx1_olderr > 0)
				{
					lastError = e;
					err__main_getsettings = _zx1_olderr;
					localVars = new string[]{_a,_b,_c,_d,_e,_f,_g,_h,_i};
					__main_getsettings = this.__main_getsettings();
					goto zx3;
				}
				ShowError(e, "__main_getsettings");
				__main_getsettings =  "";
			}
			zx3: ;
			return __main_getsettings;
		}
		/// <summary>
		/// Swaps the piece in the grid's current column with the piece in the column to its left.
		/// This relies on each column being named with its ordinal as text ("0", "1", ...), because
		/// the neighbour is addressed as (Ordinal-1).ToString. Example: the current column "2"
		/// holds y and column "1" holds x; afterwards "1" holds y, "2" holds x, and the cursor is
		/// on column 1.
		/// </summary>
		private string __main_editmoveleft_click() 
		{
			string __main_editmoveleft_click = "";
			string _b = "";
			string _a = "";
			try
			{
				// An empty grid, or a cursor already on ordinal 0, has no left neighbour, so
				// nothing is changed.
				if (__main_table1.dataTable.Columns.Count <= 0.0)
				{
					return "";
				}
				if (__main_table1.dataTable.Columns[__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName].Ordinal.ToString(cul) == "0")
				{
					return "";
				}
				_a =  __main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName;
				_b =  (string)__main_table1.GetCell(_a, 0, true);
				// The current value is saved in _b first, so it is not lost when the left value
				// overwrites it.
				__main_table1.SetCell(_a, 0, (string)__main_table1.GetCell((__main_table1.dataTable.Columns[_a].Ordinal-1.0).ToString(cul), 0, true));
				__main_table1.SetCell((__main_table1.dataTable.Columns[_a].Ordinal-1.0).ToString(cul), 0, _b);
				__main_table1.Focus();
				// The cursor is set to column "0" first and then to the left neighbour. The
				// neighbour is found through GridColumnStyles at index ordinal-1, so style order
				// must match column order.
				__main_table1.CurrentCell =  new DataGridCell(0, __main_table1.dataTable.Columns["0"].Ordinal);
				__main_table1.CurrentCell =  new DataGridCell(0, __main_table1.dataTable.Columns[(__main_table1.TableStyles[0].GridColumnStyles[(int)(__main_table1.dataTable.Columns[_a].Ordinal-1.0)].MappingName)].Ordinal);
				__main_table1.Focus();
				__main_editmoveleft_click = "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_editmoveleft_click");
				__main_editmoveleft_click =  "";
			}
			return __main_editmoveleft_click;
		}
		/// <summary>
		/// Previews favourite row 3. The arguments to __main_previewring are script, name, sound,
		/// and null cells become "".
		/// </summary>
		private string __main_p4_click() 
		{
			string __main_p4_click = "";
			string _a = "";
			string _b = "";
			string _c = "";
			try
			{
				__main_previewring((_c = ((string[,])var__main_favoriterings)[3,1]) != null? _c: "", (_a = ((string[,])var__main_favoriterings)[3,0]) != null? _a: "", (_b = ((string[,])var__main_favoriterings)[3,2]) == null ? "" : _b);
				__main_p4_click = "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_p4_click");
				__main_p4_click =  "";
			}
			return __main_p4_click;
		}
		/// <summary>
		/// Previews favourite row 1, with the same argument order as the other preview handlers.
		/// </summary>
		private string __main_p2_click() 
		{
			string __main_p2_click = "";
			string _a = "";
			string _b = "";
			string _c = "";
			try
			{
				__main_previewring((_c = ((string[,])var__main_favoriterings)[1,1]) != null? _c: "", (_a = ((string[,])var__main_favoriterings)[1,0]) != null? _a: "", (_b = ((string[,])var__main_favoriterings)[1,2]) == null ? "" : _b);
				__main_p2_click = "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_p2_click");
				__main_p2_click =  "";
			}
			return __main_p2_click;
		}
		/// <summary>
		/// Opens favourite row 4 in the editor. Each eN button maps to row N-1, and arguments go in
		/// the order script, name, sound.
		/// </summary>
		private string __main_e5_click() 
		{
			string __main_e5_click = "";
			string _a = "";
			string _b = "";
			string _c = "";
			try
			{
				__main_edit((_c = ((string[,])var__main_favoriterings)[4,1]) != null? _c: "", (_a = ((string[,])var__main_favoriterings)[4,0]) != null? _a: "", (_b = ((string[,])var__main_favoriterings)[4,2]) == null ? "" : _b);
				__main_e5_click = "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_e5_click");
				__main_e5_click =  "";
			}
			return __main_e5_click;
		}
		/// <summary>
		/// Writes row 1's script and sound to the registry, then closes the main form, or the
		/// program when there is no form.
		/// </summary>
		private string __main_qs2_click() 
		{
			string __main_qs2_click = "";
			string _a = "";
			string _b = "";
			try
			{
				__main_applyring((_b = ((string[,])var__main_favoriterings)[1,1]) != null? _b: "", (_a = ((string[,])var__main_favoriterings)[1,2]) == null ? "" : _a);
				if(this.mainForm!=null)
				{
					this.mainForm.Close();
				}
				else
				{
					this.CloseProgram();
				}
				__main_qs2_click = "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_qs2_click");
				__main_qs2_click =  "";
			}
			return __main_qs2_click;
		}
		/// <summary>
		/// Same as the qs2 handler, but for row 3.
		/// </summary>
		private string __main_qs4_click() 
		{
			string __main_qs4_click = "";
			string _a = "";
			string _b = "";
			try
			{
				__main_applyring((_b = ((string[,])var__main_favoriterings)[3,1]) != null? _b: "", (_a = ((string[,])var__main_favoriterings)[3,2]) == null ? "" : _a);
				if(this.mainForm!=null)
				{
					this.mainForm.Close();
				}
				else
				{
					this.CloseProgram();
				}
				__main_qs4_click = "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_qs4_click");
				__main_qs4_click =  "";
			}
			return __main_qs4_click;
		}
		/// <summary>
		/// Opens favourite row 0 in the editor.
		/// </summary>
		private string __main_e1_click() 
		{
			string __main_e1_click = "";
			string _a = "";
			string _b = "";
			string _c = "";
			try
			{
				__main_edit((_b = ((string[,])var__main_favoriterings)[0,1]) != null? _b: "", (_c = ((string[,])var__main_favoriterings)[0,0]) != null? _c: "", (_a = ((string[,])var__main_favoriterings)[0,2]) == null ? "" : _a);
				__main_e1_click = "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_e1_click");
				__main_e1_click =  "";
			}
			return __main_e1_click;
		}
		/// <summary>
		/// Preview step that shows labelw and blocks the UI thread for var__main_i seconds. "2.5"
		/// sleeps 2500 ms and "" sleeps 0. If the preview panel is hidden, it returns at once
		/// without waiting.
		/// </summary>
		private string __main_prewait(string var__main_i) 
		{
			string __main_prewait = "";
			try
			{
				if (__main_previewpanel.Visible.ToString(cul).ToLower(cul) == "false") 
				{			
					__main_prewait =  "";
					goto zx1;
				}
				__main_labelw.Visible =  true;
				__main_previewpanel.Refresh();
				// DoEvents lets the label repaint before Thread.Sleep blocks the thread.
				Application.DoEvents();
				Thread.Sleep((int)((var__main_i == ""? 0: double.Parse((string)var__main_i, cul))*1000));
				__main_labelw.Visible =  false;
				__main_previewpanel.Refresh();
				Application.DoEvents();
				__main_prewait =  "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_prewait");
				__main_prewait =  "";
			}
			zx1: ;
			return __main_prewait;
		}
		/// <summary>
		/// Preview step that records a play volume. A hidden panel returns at once, and values
		/// below 0 or above 255 are ignored. Otherwise the text is stored unchanged in
		/// var__main_playvolume, and labelc shows for 500 ms.
		/// </summary>
		private string __main_prevolume(string var__main_i) 
		{
			string __main_prevolume = "";
			try
			{
				if (__main_previewpanel.Visible.ToString(cul).ToLower(cul) == "false") 
				{			
					__main_prevolume =  "";
					goto zx1;
				}
				if (__main_previewpanel.Visible.ToString(cul).ToLower(cul) == "true") 
				{			
					__main_labelc.Visible =  true;
				}
				__main_previewpanel.Refresh();
				if ((var__main_i == ""? 0: double.Parse((string)var__main_i, cul)) < 0.0 || (var__main_i == ""? 0: double.Parse((string)var__main_i, cul)) > 255.0)
				{
					__main_prevolume =  "";
					goto zx1;
				}
				var__main_playvolume =  var__main_i;
				Application.DoEvents();
				Thread.Sleep(500);
				__main_labelc.Visible =  false;
				__main_prevolume =  "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_prevolume");
				__main_prevolume =  "";
			}
			zx1: ;
			return __main_prevolume;
		}
		/// <summary>
		/// Rebuilds the edit grid from a script string. Each character for which Other.IsNumber
		/// returns "false" starts a new column, named by the counter _a, and any other character is
		/// appended to the previous column's cell. Example: "ab12c" gives columns "0"="a",
		/// "1"="b12", "2"="c". Digits before the first column are dropped by the Columns.Count
		/// check.
		/// </summary>
		private string __main_resetcolnames(string var__main_s) 
		{
			string __main_resetcolnames = "";
			string _a = "";
			string _b = "";
			string _c = "";
			string _d = "";
			string _e = "";
			string _f = "";
			string _g = "";
			try
			{
				// Column width is 24, doubled to 48 when the primary screen is wider than 400
				// pixels.
				_b =  "24";
				if (Screen.PrimaryScreen.Bounds.Width > 400.0) 
				{
					_b = ((_b == ""? 0: double.Parse((string)_b, cul))*2).ToString(cul);
				}
				__main_table1.dataTable.Clear();
				__main_table1.dataTable.AcceptChanges();
				__main_table1.AddRow();
				_f = (__main_table1.dataTable.Columns.Count-1.0).ToString(cul);
				// Step -1 makes the loop count down from Count-1 to 0, removing every existing
				// column by its style's mapping name.
				double _zx2 = -1.0;
				double _zx1 = double.Parse((string)_f, cul);
				while (_zx2 > 0.0 ? _zx1 <= 0.0 : _zx1 >= 0.0)
				{
					__main_table1.RemoveCol((__main_table1.TableStyles[0].GridColumnStyles[(int)((_f == ""? 0: double.Parse((string)_f, cul)))].MappingName));
					_zx1 = (_zx1) + _zx2;
					_f = (_zx1).ToString(cul);
				}
				_a =  "0";
				_f =  "0";
				double _zx4 = var__main_s.Length - 1.0;
				for (double _zx3 = double.Parse((string)_f, cul); _zx3 <= _zx4; )
				{
					if ( Other.IsNumber(var__main_s[(int)((_f == ""? 0: double.Parse((string)_f, cul)))].ToString(cul)) == "false") 
					{
						// The format expression always evaluates to "d", so the column name is _a
						// as integer text, for example 2 → "2".
						__main_table1.AddCol(typeof(string), (_d = 
"D".ToLower(cul))[0] != 'd' ? (_a == ""? 0: double.Parse((string)_a, cul)).ToString( _d, cul) : ((int)(_a == ""? 0: double.Parse((string)_a, cul))).ToString(_d, cul), (int)((_b == ""? 0: double.Parse((string)_b, cul)))
, false);
						__main_table1.SetCell((_e = 
"D".ToLower(cul))[0] != 'd' ? (_a == ""? 0: double.Parse((string)_a, cul)).ToString( _e, cul) : ((int)(_a == ""? 0: double.Parse((string)_a, cul))).ToString(_e, cul), 0, var__main_s[(int)((_f == ""? 0: double.Parse((string)_f, cul)))].ToString(cul));
						_a = ((_a == ""? 0: double.Parse((string)_a, cul))+1).ToString(cul);
					}
					else if (__main_table1.dataTable.Columns.Count >= 1.0) 
					{
						// _a-1 names the most recently added column, which receives the appended
						// character.
						__main_table1.SetCell((_c = 
"D".ToLower(cul))[0] != 'd' ? ((_a == ""? 0: double.Parse((string)_a, cul))-1).ToString(_c, cul) : ((int)((_a == ""? 0: double.Parse((string)_a, cul))-1)).ToString(_c, cul), 0, (string)__main_table1.GetCell((_g = 
"D".ToLower(cul))[0] != 'd' ? ((_a == ""? 0: double.Parse((string)_a, cul))-1).ToString(_g, cul) : ((int)((_a == ""? 0: double.Parse((string)_a, cul))-1)).ToString(_g, cul), 0, true)+var__main_s[(int)((_f == ""? 0: double.Parse((string)_f, cul)))].ToString(cul));
					}
					_zx3 = (_zx3) + 1.0;
					_f = (_zx3).ToString(cul);
				}
				__main_resetcolnames =  "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_resetcolnames");
				__main_resetcolnames =  "";
			}
			return __main_resetcolnames;
		}
		/// <summary>
		/// Acts on the right menu's current text. "Stop" sets the stop flag, stops playback if a
		/// sound is playing and restores the menu labels for whichever panel is open. "Close"
		/// exits. "Cancel" closes the edit panel. "Cancel Save" closes the save panel and returns
		/// to the edit labels.
		/// </summary>
		private string __main_rightmenu_click() 
		{
			string __main_rightmenu_click = "";
			try
			{
				if (__main_rightmenu.Text == "Stop") 
				{
					var__main_stoppreview =  "true";
					if (LCompareEqual(var__main_soundplaying, "true"))
					{
						__main_fmod.Stop1();
					}
					Application.DoEvents();
					__main_leftmenu.Enabled =  true;
					// While the edit panel is open, the menus go back to Save/Cancel instead of
					// New/Close.
					if (__main_editpanel.Visible.ToString(cul).ToLower(cul) == "true")
					{
						__main_leftmenu.Text =  "Save";
						__main_rightmenu.Text =  "Cancel";
						goto zx1;
					}
					__main_leftmenu.Text =  "New";
					__main_rightmenu.Text =  "Close";
					goto zx1;
				}
				if (__main_rightmenu.Text == "Close") 
				{
					if(this.mainForm!=null)
					{
						this.mainForm.Close();
					}
					else
					{
						this.CloseProgram();
					}
					goto zx1;
				}
				// "Cancel" changes the text to "Close" before the "Cancel Save" test, so at most
				// one of these two branches runs per click.
				if (__main_rightmenu.Text == "Cancel") 
				{
					__main_editpanel.Visible =  false;
					__main_leftmenu.Text =  "New";
					__main_rightmenu.Text =  "Close";
				}
				if (__main_rightmenu.Text == "Cancel Save") 
				{
					__main_savepanel.Visible =  false;
					__main_leftmenu.Text =  "Save";
					__main_rightmenu.Text =  "Cancel";
				}
				__main_rightmenu_click =  "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_rightmenu_click");
				__main_rightmenu_click =  "";
			}
			zx1: ;
			return __main_rightmenu_click;
		}
		private string __main_e4_click() 
		{
			string __main_e4_click = "";
			string _a = "";
			string _b = "";
			string _c = "";
			try
			{
				__main_edit((_c = ((string[,])var__main_favoriterings)[3,1]) != null? _c: "", (_a = ((string[,])var__main_favoriterings)[3,0]) != null? _a: "", (_b = ((string[,])var__main_favoriterings)[3,2]) == null ? "" : _b);
				__main_e4_click = "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_e4_click");
				__main_e4_click =  "";
			}
			return __main_e4_click;
		}
		private string __main_e2_click() 
		{
			string __main_e2_click = "";
			string _a = "";
			string _b = "";
			string _c = "";
			try
			{
				__main_edit((_b = ((string[,])var__main_favoriterings)[1,1]) != null? _b: "", (_c = ((string[,])var__main_favoriterings)[1,0]) != null? _c: "", (_a = ((string[,])var__main_favoriterings)[1,2]) == null ? "" : _a);
				__main_e2_click = "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_e2_click");
				__main_e2_click =  "";
			}
			return __main_e2_click;
		}
		/// <summary>
		/// Shows labela while the preview panel is visible and forces a repaint.
		/// </summary>
		private string __main_preactivate() 
		{
			string __main_preactivate = "";
			try
			{
				if (__main_previewpanel.Visible.ToString(cul).ToLower(cul) == "true") 
				{			
					__main_labela.Visible =  true;
				}
				__main_previewpanel.Refresh();
				Application.DoEvents();
				__main_preactivate =  "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_preactivate");
				__main_preactivate =  "";
			}
			return __main_preactivate;
		}
		/// <summary>
		/// Saves the edited ring into the favourite row chosen in listbox1. The row is named from
		/// textbox7, the sound comes from the tone field, and the script is the grid's cells
		/// concatenated in column-style order. This is the reverse of __main_resetcolnames: columns
		/// "a","b12","c" give "ab12c".
		/// </summary>
		private string __main_savenewscript() 
		{
			string __main_savenewscript = "";
			string _a = "";
			string _b = "";
			string _c = "";
			string _d = "";
			string _e = "";
			string _f = "";
			string _g = "";
			try
			{
				// With no selection there is no target row, so the user is prompted and nothing is
				// stored.
				if (__main_listbox1.SelectedIndex < 0.0)
				{
					MessageBox.Show("Select a position in the list box and click Save.", "No Position Selected", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1).ToString(cul);
					__main_savenewscript =  "";
					goto zx1;
				}
				_a =  "";
				_b =  "0";
				double _zx2 = __main_table1.dataTable.Columns.Count-1.0;
				for (double _zx1 = double.Parse((string)_b, cul); _zx1 <= _zx2; )
				{
					_a += (string)__main_table1.GetCell((__main_table1.TableStyles[0].GridColumnStyles[(int)((_b == ""? 0: double.Parse((string)_b, cul)))].MappingName), 0, true);
					_zx1 = (_zx1) + 1.0;
					_b = (_zx1).ToString(cul);
				}
				((string[,])var__main_favoriterings)[(int)((double)__main_listbox1.SelectedIndex), 0] =  __main_textbox7.Text;
				((string[,])var__main_favoriterings)[(int)((double)__main_listbox1.SelectedIndex), 1] =  _a;
				((string[,])var__main_favoriterings)[(int)((double)__main_listbox1.SelectedIndex), 2] =  __main_tone.Text;
				// The settings are saved before the qs labels are refreshed from the updated
				// table.
				__main_savesettings();
				__main_qs1.Text =  (_c = ((string[,])var__main_favoriterings)[0,0]) == null ? "" : _c;
				__main_qs2.Text =  (_d = ((string[,])var__main_favoriterings)[1,0]) == null ? "" : _d;
				__main_qs3.Text =  (_f = ((string[,])var__main_favoriterings)[2,0]) == null ? "" : _f;
				__main_qs4.Text =  (_g = ((string[,])var__main_favoriterings)[3,0]) == null ? "" : _g;
				__main_qs5.Text =  (_e = ((string[,])var__main_favoriterings)[4,0]) == null ? "" : _e;
				__main_savepanel.Visible =  false;
				__main_editpanel.Visible =  false;
				__main_leftmenu.Text =  "New";
				__main_rightmenu.Text =  "Close";
				__main_savenewscript =  "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_savenewscript");
				__main_savenewscript =  "";
			}
			zx1: ;
			return __main_savenewscript;
		}
		/// <summary>
		/// Writes the script and sound to the RingTone0 registry values, using the same root key as
		/// __main_getsettings. An exception after stage 1 starts re-enters the method with
		/// err__main_applyring = 1, which jumps to zx1 and shows the registry warning. The method
		/// always returns "".
		/// </summary>
		private string __main_applyring(string var__main_r, string var__main_f) 
		{
			int _zx1_olderr = 0;
			try
			{
				// handle retries
				if (err__main_applyring > 0)
				{
					// retry point
					if (err__main_applyring == 1) {err__main_applyring = 0; goto zx1;}
				}
				_zx1_olderr = 1;
				__main_reg.RootKey(2147483649);
				__main_reg.SetStringValue("ControlPanel\\Sounds\\RingTone0", "Script", var__main_r);
				__main_reg.SetStringValue("ControlPanel\\Sounds\\RingTone0", "Sound", var__main_f);
				return "";
				zx1: ;
				MessageBox.Show("Unable to access registry.", "Set Ring Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1).ToString(cul);
				return "";
			}
			catch(Exception e)
			{
				if (_zx1_olderr > 0)
				{
					lastError = e;
					err__main_applyring = _zx1_olderr;
					localVars = new string[]{};
					return __main_applyring(var__main_r, var__main_f);
				}
				ShowError(e, "__main_applyring");
				return "";
			}
		}
		/// <summary>
		/// Inserts a "p" piece at the grid's current column. An empty grid gets a single column "0"
		/// holding "p". Otherwise a column named by the old count is appended, and values are
		/// shifted right from the second-to-last column down to the current one. Then the current
		/// column is set to "p".
		/// </summary>
		private string __main_addp_click() 
		{
			string __main_addp_click = "";
			string _a = "";
			string _b = "";
			string _c = "";
			string _d = "";
			string _e = "";
			try
			{
				if (__main_table1.dataTable.Columns.Count <= 0.0)
				{
					__main_table1.AddCol(typeof(string), (_e = 
"D".ToLower(cul))[0] != 'd' ? ((double)__main_table1.dataTable.Columns.Count).ToString(_e, cul) : ((int)((double)__main_table1.dataTable.Columns.Count)).ToString(_e, cul), 24, false
);
					__main_table1.SetCell((_d = 
"D".ToLower(cul))[0] != 'd' ? (__main_table1.dataTable.Columns.Count-1.0).ToString(_d, cul) : ((int)(__main_table1.dataTable.Columns.Count-1.0)).ToString(_d, cul), 0, "p"
);
					goto zx1;
				}
				_a =  __main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName;
				__main_table1.AddCol(typeof(string), (_c = 
"D".ToLower(cul))[0] != 'd' ? ((double)__main_table1.dataTable.Columns.Count).ToString(_c, cul) : ((int)((double)__main_table1.dataTable.Columns.Count)).ToString(_c, cul), 24, false
);
				// Example: columns 0–2 hold x, y, z and the cursor is on 1. Column "3" is added,
				// the loop copies 2→3 and 1→2, and column 1 gets "p", giving x, p, y, z.
				_b =  (__main_table1.dataTable.Columns.Count-2.0).ToString(cul);
				double _zx3 = -1.0;
				double _zx2 = __main_table1.dataTable.Columns[_a].Ordinal;
				double _zx1 = double.Parse((string)_b, cul);
				while (_zx3 > 0.0 ? _zx1 <= _zx2 : _zx1 >= _zx2)
				{
					__main_table1.SetCell((__main_table1.TableStyles[0].GridColumnStyles[(int)((_b == ""? 0: double.Parse((string)_b, cul))+1)].MappingName), 0, (string)__main_table1.GetCell((__main_table1.TableStyles[0].GridColumnStyles[(int)((_b == ""? 0: double.Parse((string)_b, cul)))].MappingName), 0, true));
					_zx1 = (_zx1) + _zx3;
					_b = (_zx1).ToString(cul);
				}
				__main_table1.SetCell(_a, 0, "p");
				__main_table1.Focus();
				__main_table1.CurrentCell =  new DataGridCell(0, __main_table1.dataTable.Columns[_a].Ordinal);
				__main_table1.Refresh();
				zx1: ;
				__main_table1.Focus();
				__main_addp_click =  "";
			}
			catch(Exception e)
			{
				ShowError(e, "__main_addp_click");
				__main_addp_click =  "";
			}
			return __main_addp_click;
		}
	}
}
