/*
 * Hosts a phone sound-option builder: the constructor finds the program directory, sets the global
 * values, runs the start sub and then runs the shown form until it closes. The start sub creates
 * the registry, LED and sound helper objects, loads settings, reads the command line and, on a
 * wide screen, doubles the size of the main form's controls. The button subs read the
 * five-by-three favourites array: p buttons preview a favourite, e buttons edit it, and qs buttons
 * apply it and then shut down. The add buttons insert a one-cell step into row 0 of the table.
 * htControls maps names to the live controls. Each sub catches its own errors and passes them to
 * ShowError, which pauses timers and asks the user whether to go on.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Reflection;
using System.Threading;
using Microsoft.WindowsCE.Forms;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Closed when the user declines to continue in ShowError and by the quick-select subs;
		/// CloseProgram closes every other form it finds in htControls but not this one.
		/// </summary>
		public Dbasic.EnhancedControls.CEnhancedForm mainForm=null;
		/// <summary>
		/// If this is still null when the start sub returns, the constructor skips Application.Run
		/// and the program ends at once.
		/// </summary>
		public Dbasic.EnhancedControls.CEnhancedForm shownForm=null;
		public Dbasic.EnhancedControls.CEnhancedObject CEnhancedObject;
		public Color transColor=Color.Violet;
		public SolidBrush foreBrush=new SolidBrush(Color.Violet);
		public Hashtable htSubs=new Hashtable();
		/// <summary>
		/// Name-to-object table used for event wiring, timer pausing, teardown and the VGA resize.
		/// Hashtable.Add throws on a duplicate key, so the start sub removes a name before adding
		/// it again.
		/// </summary>
		public Hashtable htControls=new Hashtable();
		Random rnd=new Random();
		public ASCIIEncoding ae=new ASCIIEncoding();
		public System.Collections.CaseInsensitiveComparer caseNotCompare;
		public System.Collections.Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		/// <summary>
		/// Once set, ShowError returns true at once without showing a message box, so errors raised
		/// during shutdown stay silent.
		/// </summary>
		public bool quitFlag=false;
		private string[] localVars;
		public string dateFormat;
		public string timeFormat;
		public string b4pdir;
		private string cPPC;
		public System.Threading.Thread tdRunning;
		public System.Exception lastError;
		private string[] var__main_args;
		private Dbasic.EnhancedControls.CEnhancedForm __main_form1;
		private Dbasic.EnhancedControls.CEnhancedPanel __main_previewpanel;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_labelc;
		private Dbasic.EnhancedControls.CEnhancedPanel __main_editpanel;
		private System.Windows.Forms.SaveFileDialog __main_savedialog1;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_shortcut;
		private Dbasic.EnhancedControls.CEnhancedPanel __main_savepanel;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_textbox7;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label21;
		private Dbasic.EnhancedControls.CEnhancedListBox __main_listbox1;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label20;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_textbox8;
		private System.Windows.Forms.OpenFileDialog __main_opendialog1;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_editpreview;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_tone;
		private Dbasic.EnhancedControls.CEnhancedButton __main_browse;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label19;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_addvaluec;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_addvaluef;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_addvaluew;
		private Dbasic.EnhancedControls.CEnhancedTextBox __main_addvaluev;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label18;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label17;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label16;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label15;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label14;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label13;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_label12;
		private Dbasic.EnhancedControls.CEnhancedButton __main_addr;
		private Dbasic.EnhancedControls.CEnhancedButton __main_addc;
		private Dbasic.EnhancedControls.CEnhancedButton __main_addf;
		private Dbasic.EnhancedControls.CEnhancedButton __main_addw;
		private Dbasic.EnhancedControls.CEnhancedButton __main_addv;
		private Dbasic.EnhancedControls.CEnhancedButton __main_addp;
		private Dbasic.EnhancedControls.CEnhancedButton __main_adda;
		private Dbasic.EnhancedControls.CEnhancedTable __main_table1;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_editmoveright;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_editdelete;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_editmoveleft;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_previewfile;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_previewname;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_labelw;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_labelp;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_labelv;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_labelf;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_labela;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_labelr;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_previewicon;
		private Dbasic.EnhancedControls.CEnhancedLabel __main_previewlabel;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_e5;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_e4;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_e3;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_e2;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_e1;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_p5;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_p4;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_p3;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_p2;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_p1;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_qs5;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_qs4;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_qs3;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_qs2;
		private Dbasic.EnhancedControls.CEnhancedImageButton __main_qs1;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_leftmenu;
		private Dbasic.EnhancedControls.CEnhancedMenu __main_rightmenu;
		private FMOD.FMOD __main_fmod;
		private Registry.Registry __main_reg;
		private LEDs.LEDs __main_led;
		/// <summary>
		/// Typed as object and cast to System.Array wherever it is read; _globals sets it to an
		/// empty string array, and the VGA resize fills it with control names.
		/// </summary>
		private object var__main_controls;
		private object var__main_favoriterings;
		private int err__main_getsettings;
		private int err__main_applyring;
		private int err__main_savesettings;
		private int err__main_previbrate;
		private int err__main_shortcut_click;
		private int err__main_preflash;
		/// <summary>
		/// All startup work runs inside the constructor, which blocks in Application.Run until the
		/// shown form closes.
		/// </summary>
		static void Main(string[] args)
		{
			new b4p(args);
		}

		public string sender="";
		/// <summary>
		/// Controls that implement IEnhancedControl register the event themselves; anything else
		/// goes to CEnhancedObject together with its name. A name missing from htControls yields
		/// null and so takes the second branch.
		/// </summary>
		private void AddRuntimeEvent(string name,string eventName,string subName)
		{
			if (htControls[name] is Dbasic.EnhancedControls.IEnhancedControl)
			{
				((Dbasic.EnhancedControls.IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName,subName);
			}
			else
			{
				CEnhancedObject.AddRunTimeEvent(htControls[name],name,eventName,subName);
			}
		}
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel=new Microsoft.WindowsCE.Forms.InputPanel();
		public Hashtable htStreams=new Hashtable();
		/// <summary>
		/// Treats an empty string and "0" as equal in either order: ("","0") and ("0","") both give
		/// true, and every other pair falls back to exact string equality.
		/// </summary>
		public bool CompareEqual(string lSide,string rSide)
		{
			if ((lSide == "") && (rSide == "0"))
			{
				return true;
			}
			if ((lSide == "0") && (rSide == ""))
			{
				return true;
			}
			return lSide==rSide;
		}
		/// <summary>
		/// One-sided version of CompareEqual: ("","0") gives true, but ("0","") gives false because
		/// only an empty left side is matched to "0".
		/// </summary>
		public bool LCompareEqual(string lSide,string rSide)
		{
			if ((lSide == "") && (rSide == "0"))
			{
				return true;
			}
			return lSide==rSide;
		}
		/// <summary>
		/// Mirror of LCompareEqual: only ("0","") is matched, and ("","0") falls through to exact
		/// equality and gives false.
		/// </summary>
		public bool RCompareEqual(string lSide,string rSide)
		{
			if ((lSide == "0") && (rSide == ""))
			{
				return true;
			}
			return lSide==rSide;
		}
		/// <summary>
		/// Returns true when the program is quitting and false when the user chose to go on.
		/// Callers in this class ignore the result and return "" in either case.
		/// </summary>
		public bool ShowError(Exception ex,string subName)
		{
			Cursor.Current=Cursors.Default;
			if (quitFlag)
			{
				return true;
			}
			ArrayList al=new ArrayList();

			// Timers that are running are stopped while the modal box is up, so their ticks cannot
			// pile up more errors. Only the ones stopped here are restarted later.
			foreach (DictionaryEntry de in htControls) 
			{
				object o=de.Value as object;
				if ((o is System.Windows.Forms.Timer) && ((System.Windows.Forms.Timer)o).Enabled)
				{
					((System.Windows.Forms.Timer)o).Enabled=false;
					al.Add(o);
				}
			}

			// Yes is the default button and means continue; No sets quitFlag and closes the main
			// form.
			if (MessageBox.Show("An error occurred on sub "+subName+".\r\n\r\n"+ex.Message+"\r\nContinue?","Basic4ppc",MessageBoxButtons.YesNo, MessageBoxIcon.Hand,MessageBoxDefaultButton.Button1)==DialogResult.No)
			{
				quitFlag=true;
				if (mainForm!=null)
				{
					mainForm.Close ();
				}
				return true;
			}
			else
			{
				// Restarts only the timers this call disabled; timers that were already off stay
				// off.
				foreach (System.Windows.Forms.Timer t in al)
				{
					t.Enabled = true;
				}
				return false;
			}
		}
		/// <summary>
		/// quitFlag is set first so that any error raised during teardown is suppressed by
		/// ShowError. Streams are closed and their table emptied before the controls are handled.
		/// </summary>
		public void CloseProgram ()
		{
			quitFlag=true;
			if (shownForm != null)
			{
				shownForm=null;
			}
			if (CEnhancedObject.htShemotAzamim!=null)
			{
				CEnhancedObject.htShemotAzamim.Clear ();
			}
			foreach (DictionaryEntry de in htStreams) 
			{
				((IStream)de.Value).Close ();
			}
			htStreams.Clear ();
			object o;
			foreach (DictionaryEntry de in htControls) 
			{
				o=de.Value;
				// Forms other than mainForm are closed, and timers are stopped before disposal so
				// they cannot tick into a disposed object.
				if ((o is Dbasic.EnhancedControls.CEnhancedForm) && (o!=mainForm))
				{
					((Dbasic.EnhancedControls.CEnhancedForm)o).Close ();
				}
				else if (o is System.Windows.Forms.Timer)
				{
					((System.Windows.Forms.Timer)o).Enabled=false;
				}
				// A failing Dispose is swallowed so one control cannot stop the rest of the table
				// from being released.
				try 
				{
					if (o != null && o is IDisposable) 
					{
						((IDisposable)o).Dispose ();
					}

				} 
				catch 
				{
				}

			}

			// The table is cleared only after the loop, because removing entries while enumerating
			// a Hashtable would throw.
			htControls.Clear ();
			System.GC.Collect ();
			Cursor.Current=Cursors.Default;
		}
		/// <summary>
		/// Order matters: CEnhancedObject and Other need this instance, b4pdir must be set before
		/// _globals builds the config path, and initialize must run before the start sub touches
		/// the form controls.
		/// </summary>
		public b4p (string [] args)
		{
			try
			{
				CEnhancedObject=new Dbasic.EnhancedControls.CEnhancedObject(this);

				Other=new Other (this);
				dateFormat="MM/dd/yyyy";
				timeFormat="HH:mm";
				// Records the thread that built the UI.
				tdRunning=Thread.CurrentThread;
				b4pdir=(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase));
                

				// Stays "true" except when the CodeBase has the backslash form and the platform is
				// not Windows CE.
				cPPC="true";
				// The CodeBase comes back as a "file:\" URI path, and the six-character prefix is
				// removed to get a plain directory. The platform test only runs for that form of
				// path. Mono gives "file:/dir", and only "file:" is removed from it.
				if (b4pdir.StartsWith(@"file:\"))
				{
					b4pdir=b4pdir.Remove(0,6);
					if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE)
					{
						cPPC="false";
					}
				}
				else if (b4pdir.StartsWith("file:/"))
				{
					b4pdir=b4pdir.Remove(0,5);
				}
				var__main_args=args;

				// initialize, then the global values, then the start sub; the start sub reads
				// var__main_cfg indirectly through the settings loader.
				initialize();
				_globals ();
				__main_app_start ();
				if (shownForm != null)
				{
					Application.Run(shownForm);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error loading program.\n"+ex.Message,"Basic4ppc",MessageBoxButtons.OK,MessageBoxIcon.Stop,MessageBoxDefaultButton.Button1);
			}
		}

		private Dbasic.Other Other;
		private string var__main_currentsoundfile="";
		private string var__main_appname="";
		private string var__main_stoppreview="";
		private string var__main_appversion="";
		private string var__main_playvolume="";
		private string var__main_soundplaying="";
		private string var__main_cfg="";
		/// <summary>
		/// Resets the globals to their start values. The config path is b4pdir followed by
		/// "\SOB.cfg", so it always sits next to the executable. The empty controls array is
		/// replaced later by the VGA resize.
		/// </summary>
		private string _globals ()
		{
			var__main_controls=new string[0];
			// Five favourites with three fields each: [i,0] is the name, [i,1] the ring script and
			// [i,2] the tone. The p, e and qs buttons for favourite n read row n-1.
			var__main_favoriterings=new string[5,3];
			var__main_appname="Sound Option Builder";
			var__main_appversion=".03";
			var__main_cfg=(b4pdir+@"\SOB.cfg");
			return "";
		}

		// events

		// subs
		private string __main_p3_click ()
		{
			string name="";
			string script="";
			string tone="";
		try
{
			// Favourite 3 is row 2. A null cell, which is a slot never filled, becomes "" so
			// previewring always gets strings.
			script=((string)((System.Array)var__main_favoriterings).GetValue(2,1)) ?? "";
			name=((string)((System.Array)var__main_favoriterings).GetValue(2,0)) ?? "";
			tone=((string)((System.Array)var__main_favoriterings).GetValue(2,2)) ?? "";
			__main_previewring (script,name,tone);
			return "";
}
catch (Exception ex)
{
ShowError (ex,"__main_p3_click");
return "";
}
		}
		/// <summary>
		/// Applies favourite 5 (row 4) and then ends the program: it closes the main form if there
		/// is one, and otherwise tears down directly through CloseProgram.
		/// </summary>
		private string __main_qs5_click ()
		{
			string tone="";
			string script="";
		try
{
			script=((string)((System.Array)var__main_favoriterings).GetValue(4,1)) ?? "";
			tone=((string)((System.Array)var__main_favoriterings).GetValue(4,2)) ?? "";
			__main_applyring (script,tone);
			if (mainForm!=null)
			{
				mainForm.Close ();
			}
			else
			{
				CloseProgram ();
			}
			return "";
}
catch (Exception ex)
{
ShowError (ex,"__main_qs5_click");
return "";
}
		}
		/// <summary>
		/// Inserts an "a" step at the selected column in row 0, moving that column and everything
		/// right of it one place right. An empty table instead gets a single column named "0"
		/// holding "a".
		/// </summary>
		private string __main_adda_click ()
		{
			string index="";
			string column="";
			double step;
			double loopto;
			double counter;
		try
{
			// A column's name is the column count at the time it is added, formatted as a decimal
			// integer, so the first column is named "0".
			if (__main_table1.dataTable.Columns.Count<=0)
			{
				__main_table1.AddCol (typeof(string),__main_table1.dataTable.Columns.Count.ToString("D".ToLower (cul),cul),24,false);
				__main_table1.SetCell ((__main_table1.dataTable.Columns.Count-1).ToString("D".ToLower (cul),cul),0,"a");
			}
			else
			{
				// The selected column's name is read before AddCol so the insert point is fixed
				// even though a new column is appended.
				column=__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName;
				__main_table1.AddCol (typeof(string),__main_table1.dataTable.Columns.Count.ToString("D".ToLower (cul),cul),24,false);
				// Count minus 2 is the index of the last column before the add; with 4 old columns
				// plus 1 new one, index is "3".
				index=Convert.ToString (__main_table1.dataTable.Columns.Count-2,cul);
				step=-1;
				loopto=__main_table1.dataTable.Columns[column].Ordinal;
				counter=double.Parse (index,cul);
				// Shift loop: step is fixed at -1, so this walks counter down from the old last
				// column index to the selected column's ordinal, copying each cell one column to
				// the right. Example: columns 0..3 before the add, column 1 selected; after AddCol
				// there are 5, index starts at "3", and cells 3,2,1 move to 4,3,2, leaving column
				// 1 free for the new step.
				while ((step>0) ? (counter<=loopto) : (counter>=loopto))
				{
					// An empty index is read as index 0, so the copy never parses an empty string.
					__main_table1.SetCell (__main_table1.TableStyles[0].GridColumnStyles[(int)(((index=="") ? 0 : double.Parse (index,cul))+1)].MappingName,0,(string)__main_table1.GetCell (__main_table1.TableStyles[0].GridColumnStyles[(int)((index=="") ? 0 : double.Parse (index,cul))].MappingName,0,true));
					index=(counter+=step).ToString (cul);
				}
				// The selected column has been copied one place right by the loop, so writing here
				// completes the insert.
				__main_table1.SetCell (column,0,"a");
				__main_table1.Focus ();
				// Moves the cursor onto the inserted step so the next insert lands before it.
				__main_table1.CurrentCell=new DataGridCell(0,__main_table1.dataTable.Columns[column].Ordinal);
				__main_table1.Refresh ();
			}
			__main_table1.Focus ();
			return "";
}
catch (Exception ex)
{
ShowError (ex,"__main_adda_click");
return "";
}
		}
		/// <summary>
		/// Creates the three helper objects, registering each in htControls by name and in
		/// htShemotAzamim from object back to name. Then it loads settings, handles the command
		/// line, titles the form, resizes on VGA and shows the form.
		/// </summary>
		private string __main_app_start ()
		{
			try
			{
				// Removing the name first lets the start sub run again without Hashtable.Add
				// throwing on the existing key.
				htControls.Remove ("__main_reg");
				__main_reg=new Registry.Registry();
				htControls.Add ("__main_reg",__main_reg);
				if (!CEnhancedObject.htShemotAzamim.Contains (__main_reg))
				{
					CEnhancedObject.htShemotAzamim.Add (__main_reg,"__main_reg");
				}
				htControls.Remove ("__main_led");
				__main_led=new LEDs.LEDs();
				htControls.Add ("__main_led",__main_led);
				if (!CEnhancedObject.htShemotAzamim.Contains (__main_led))
				{
					CEnhancedObject.htShemotAzamim.Add (__main_led,"__main_led");
				}
				htControls.Remove ("__main_fmod");
				__main_fmod=new FMOD.FMOD();
				htControls.Add ("__main_fmod",__main_fmod);
				if (!CEnhancedObject.htShemotAzamim.Contains (__main_fmod))
				{
					CEnhancedObject.htShemotAzamim.Add (__main_fmod,"__main_fmod");
				}
				__main_getsettings ();
				__main_handlecommandline ();
				__main_form1.Text=var__main_appname;
				// Any screen wider than 400 pixels counts as VGA; for example a 480-pixel-wide
				// screen triggers the doubling.
				if (Screen.PrimaryScreen.Bounds.Width>400)
				{
					__main_changetovga ();
				}
				__main_form1.show ();
				return "";
			}
			catch (Exception ex)
			{
				ShowError (ex,"__main_app_start");
				return "";
			}
		}
		/// <summary>
		/// Previews favourite 5, read from row 4, with null cells turned into "".
		/// </summary>
		private string __main_p5_click ()
		{
			string name="";
			string script="";
			string tone="";
		try
{
			script=((string)((System.Array)var__main_favoriterings).GetValue(4,1)) ?? "";
			name=((string)((System.Array)var__main_favoriterings).GetValue(4,0)) ?? "";
			tone=((string)((System.Array)var__main_favoriterings).GetValue(4,2)) ?? "";
			__main_previewring (script,name,tone);
			return "";
}
catch (Exception ex)
{
ShowError (ex,"__main_p5_click");
return "";
}
		}
		/// <summary>
		/// Doubles the height and width of every control on "main" whose type is in the listed set;
		/// for example a 60x20 Button becomes 120x40. Controls of any other type keep their size.
		/// </summary>
		private string __main_changetovga ()
		{
			string scontrolnr="";
			string name="";
			string key="";
			double loopto;
			double counter;
			bool value;
			string s;
		try
{
			var__main_controls=Other.GetControls ("main","");
			scontrolnr="0";
			// With no controls the bound is -1, so the loop body never runs.
			loopto=((System.Array)var__main_controls).GetLength(0)-1;
			counter=double.Parse (scontrolnr,cul);
			while (counter<=loopto)
			{
				value=false;
				name=((string)((System.Array)var__main_controls).GetValue((int)((scontrolnr=="") ? 0 : double.Parse (scontrolnr,cul)))) ?? "";
				s=Other.ControlType ("main",name);
				// Runs at most twice: a listed type or any non-empty type string ends it on the
				// first pass, and an empty type string is replaced with "0", which ends it on the
				// second pass with no resize.
				while (true)
				{
					if ((s=="ListBox") || ((s=="NumUpDown") || ((s=="Button") || ((s=="TextBox") || ((s=="Label") || ((s=="ComboBox") || ((s=="Panel") || ((s=="RadioBtn") || ((s=="Table") || ((s=="ImageButton") || ((s=="CheckBox") || (s=="Image"))))))))))))
					{
						// The htControls key is an underscore followed by the lowercased name that
						// FixRuntimeControlName returns for this control on "main".
						key="_"+Dbasic.Other.FixRuntimeControlName(name,"main").ToLower(cul);
						((Control)htControls[key]).Height=(int)(2d*((Control)htControls[key]).Height);
						((Control)htControls[key]).Width=(int)(2d*((Control)htControls[key]).Width);
						value=true;
					}
					if ((value) || (s!=""))
					{
						break;
					}
					s="0";
				}
				scontrolnr=(counter+=1).ToString (cul);
			}
			return "";
}
catch (Exception ex)
{
ShowError (ex,"__main_changetovga");
return "";
}
		}
		/// <summary>
		/// Same as the fifth quick-select button but for favourite 3, row 2: it applies that ring
		/// and then ends the program.
		/// </summary>
		private string __main_qs3_click ()
		{
			string script="";
			string tone="";
		try
{
			script=((string)((System.Array)var__main_favoriterings).GetValue(2,1)) ?? "";
			tone=((string)((System.Array)var__main_favoriterings).GetValue(2,2)) ?? "";
			__main_applyring (script,tone);
			if (mainForm!=null)
			{
				mainForm.Close ();
			}
			else
			{
				CloseProgram ();
			}
			return "";
}
catch (Exception ex)
{
ShowError (ex,"__main_qs3_click");
return "";
}
		}
		/// <summary>
		/// Same insert-and-shift as the "a" step, but the stored value is "v" followed by the text
		/// in the matching box; for example a box holding "5" gives "v5".
		/// </summary>
		private string __main_addv_click ()
		{
			string index="";
			string column="";
			double step;
			double loopto;
			double counter;
		try
{
			if (__main_table1.dataTable.Columns.Count<=0)
			{
				__main_table1.AddCol (typeof(string),__main_table1.dataTable.Columns.Count.ToString("D".ToLower (cul),cul),24,false);
				__main_table1.SetCell ((__main_table1.dataTable.Columns.Count-1).ToString("D".ToLower (cul),cul),0,("v"+__main_addvaluev.Text));
			}
			else
			{
				column=__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName;
				__main_table1.AddCol (typeof(string),__main_table1.dataTable.Columns.Count.ToString("D".ToLower (cul),cul),24,false);
				index=Convert.ToString (__main_table1.dataTable.Columns.Count-2,cul);
				step=-1;
				loopto=__main_table1.dataTable.Columns[column].Ordinal;
				counter=double.Parse (index,cul);
				while ((step>0) ? (counter<=loopto) : (counter>=loopto))
				{
					__main_table1.SetCell (__main_table1.TableStyles[0].GridColumnStyles[(int)(((index=="") ? 0 : double.Parse (index,cul))+1)].MappingName,0,(string)__main_table1.GetCell (__main_table1.TableStyles[0].GridColumnStyles[(int)((index=="") ? 0 : double.Parse (index,cul))].MappingName,0,true));
					index=(counter+=step).ToString (cul);
				}
				__main_table1.SetCell (column,0,("v"+__main_addvaluev.Text));
				__main_table1.Focus ();
				__main_table1.CurrentCell=new DataGridCell(0,__main_table1.dataTable.Columns[column].Ordinal);
				__main_table1.Refresh ();
			}
			__main_table1.Focus ();
			return "";
}
catch (Exception ex)
{
ShowError (ex,"__main_addv_click");
return "";
}
		}
		/// <summary>
		/// Inserts a "c" step built from its text box, with the same shift as the other add
		/// buttons.
		/// </summary>
		private string __main_addc_click ()
		{
			string index="";
			string column="";
			double step;
			double loopto;
			double counter;
		try
{
			if (__main_table1.dataTable.Columns.Count<=0)
			{
				__main_table1.AddCol (typeof(string),__main_table1.dataTable.Columns.Count.ToString("D".ToLower (cul),cul),24,false);
				__main_table1.SetCell ((__main_table1.dataTable.Columns.Count-1).ToString("D".ToLower (cul),cul),0,("c"+__main_addvaluec.Text));
			}
			else
			{
				column=__main_table1.TableStyles[0].GridColumnStyles[__main_table1.CurrentCell.ColumnNumber].MappingName;
				__main_table1.AddCol (typeof(string),__main_table1.dataTable.Columns.Count.ToString("D".ToLower (cul),cul),24,false);
				index=Convert.ToString (__main_table1.dataTable.Columns.Count-2,cul);
				step=-1;
				loopto=__main_table1.dataTable.Columns[column].Ordinal;
				counter=double.Parse (index,cul);
				while ((step>0) ? (counter<=loopto) : (counter>=loopto))
				{
					__main_table1.SetCell (__main_table1.TableStyles[0].GridColumnStyles[(int)(((index=="") ? 0 : double.Parse (index,cul))+1)].MappingName,0,(string)__main_table1.GetCell (__main_table1.TableStyles[0].GridColumnStyles[(int)((index=="") ? 0 : double.Parse (index,cul))].MappingName,0,true));
					index=(counter+=step).ToString (cul);
				}
				__main_table1.SetCell (column,0,("c"+__main_addvaluec.Text));
				__main_table1.Focus ();
				// The cursor is first placed on the column named "0" and then on the inserted
				// column; the lookup of "0" needs a column with that name to exist.
				__main_table1.CurrentCell=new DataGridCell(0,__main_table1.dataTable.Columns["0"].Ordinal);
				__main_table1.CurrentCell=new DataGridCell(0,__main_table1.dataTable.Columns[column].Ordinal);
			}
			__main_table1.Focus ();
			return "";
}
catch (Exception ex)
{
ShowError (ex,"__main_addc_click");
return "";
}
		}
		/// <summary>
		/// Opens favourite 3, row 2, for editing, passing its script, name and tone with null cells
		/// turned into "".
		/// </summary>
		private string __main_e3_click ()
		{
			string script="";
			string name="";
			string tone="";
		try
{
			script=((string)((System.Array)var__main_favoriterings).GetValue(2,1)) ?? "";
			name=((string)((System.Array)var__main_favoriterings).GetValue(2,0)) ?? "";
			tone=((string)((System.Array)var__main_favoriterings).GetValue(2,2)) ?? "";
			__main_edit (script,name,tone);
			return "";
}
catch (Exception ex)
{
ShowError (ex,"__main_e3_click");
return "";
}
		}
		/// <summary>
		/// Unlike the other add buttons, this one ignores the selection and always appends: with 3
		/// columns, a new column "3" is added holding "r".
		/// </summary>
		private string __main_addr_click ()
		{
		try
{
			__main_table1.AddCol (typeof(string),__main_table1.dataTable.Columns.Count.ToString("D".ToLower (cul),cul),24,false);
			__main_table1.SetCell ((__main_table1.dataTable.Columns.Count-1).ToString("D".ToLower (cul),cul),0,"r");
			__main_table1.Refresh ();
			__main_table1.Focus ();
			return "";
}
catch (Exception ex)
{
ShowError (ex,"__main_addr_click");
return "";
}
		}
	}
}
