using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

// Each test starts without SOB.cfg and removes the one it leaves.
public abstract class ProgramTest : IDisposable
{
	protected ProgramTest() => File.Delete(Sob.Cfg);
	public void Dispose() => File.Delete(Sob.Cfg);
}

// Runs SOB.exe as Main does, and plays a user's part on the UI thread while it runs.
public static class Sob
{
	public static readonly string Dir = Path.GetDirectoryName(typeof(b4p).Assembly.Location);
	public static readonly string Cfg = Path.Combine(Dir, "SOB.cfg");
	const string RingTone = @"ControlPanel\Sounds\RingTone0";

	// A step waits until ready() holds, then acts. The action runs from the message queue, not in
	// the timer's tick, so ticks go on while it waits on a dialog and the next step can answer it.
	public class Step
	{
		public Func<bool> Ready = () => true;
		public Action Act = () => { };
	}

	public static Step When(Func<bool> ready, Action act = null) => new Step { Ready = ready, Act = act ?? (() => { }) };

	// Starts the program with args and runs the steps; returns what it printed.
	public static string Run(string[] args, params Step[] steps)
	{
		int next = 0, started = 0;
		Exception failure = null;
		var begun = DateTime.Now;
		var output = new StringWriter();
		var stdout = Console.Out;
		var queue = new Control();
		var timer = new Timer { Interval = 50 };
		timer.Tick += (s, e) =>
		{
			if ((DateTime.Now - begun).TotalSeconds > 60)
			{
				stdout.WriteLine("timed out at step " + next + ", forms open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text + (f.Visible ? "" : " (hidden)"))) + "\n" + output + (Dialog?.GetType().Name == "MessageBoxForm" ? DialogText : ""));
				Environment.Exit(2);
			}
			if (failure != null)
			{
				foreach (var f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
				return;
			}
			if (started < next || next >= steps.Length || !steps[next].Ready()) return;
			var step = steps[next++];
			queue.BeginInvoke((Action)(() =>
			{
				started++;
				try { step.Act(); }
				catch (Exception ex) { failure = failure ?? ex; }
			}));
		};
		queue.CreateControl();
		timer.Start();
		Console.SetOut(output);
		try { new b4p(args); }
		finally { Console.SetOut(stdout); timer.Dispose(); queue.Dispose(); }
		if (failure != null) throw new Exception("step " + (started - 1) + " failed:\n" + output, failure);
		Assert.True(started == steps.Length, "the program ended before step " + started + ":\n" + output);
		Assert.Empty(Application.OpenForms.Cast<Form>());
		return output.ToString();
	}

	public static Step MainScreen(Action act) => When(() => MainForm?.Visible == true, act);
	public static Step Editor(Action act) => When(() => Shown("editpanel"), act);

	public static b4p Program => MainForm.b4p;
	public static CEnhancedForm MainForm => Application.OpenForms.OfType<CEnhancedForm>().FirstOrDefault();
	public static T Control<T>(string name) => (T)Program.htControls["__main_" + name];

	// Clicks a control, button or soft key as a user would.
	public static void Click(string name)
	{
		object o = Control<object>(name);
		if (o is MenuItem) ((MenuItem)o).PerformClick();
		else
		{
			((Control)o).Focus();
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { EventArgs.Empty });
		}
	}

	public static Form Dialog => Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is CEnhancedForm) && f.Visible);

	static Form seen;
	static DateTime seenAt;

	// A dialog that has been up for a moment, so that its own message loop takes the answer.
	public static bool DialogUp
	{
		get
		{
			if (Dialog != seen) { seen = Dialog; seenAt = DateTime.Now; }
			return seen != null && (DateTime.Now - seenAt).TotalMilliseconds > 200;
		}
	}
	public static string DialogText => (string)Dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dialog);

	// Answers the open message box.
	public static void Answer(DialogResult result) =>
		Dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == result.ToString()).PerformClick();

	// Answers the open file dialog with path, or cancels it when path is null.
	public static void AnswerFile(string dialog, string path)
	{
		var fd = Control<FileDialog>(dialog);
		Func<string, object> field = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fd);
		if (path == null) { ((Button)field("cancelButton")).PerformClick(); return; }
		((ComboBox)field("fileNameComboBox")).Text = path;
		((Button)field("openSaveButton")).PerformClick();
	}

	public static bool Shown(string name) => Control<Control>(name).Visible;

	// The steps the grid shows, from the left: an edit box lying on a cell shows its own text, and
	// a cell left out of the grid's layout (it does not start where the one before it ends) shows "?".
	public static string Steps()
	{
		var table = Control<CEnhancedTable>("table1");
		var columns = table.TableStyles[0].GridColumnStyles;
		var shown = new List<string>();
		int right = columns.Count == 0 ? 0 : table.GetCellBounds(0, 0).X;
		for (int i = 0; i < columns.Count; i++)
		{
			Rectangle cell = table.GetCellBounds(0, i);
			TextBox box = table.Controls.OfType<TextBox>().FirstOrDefault(t => t.Visible && t.Bounds.IntersectsWith(cell));
			shown.Add(cell.X != right ? "?" : box != null ? box.Text : (string)table.GetCell(columns[i].MappingName, 0, true));
			right = cell.Right;
		}
		return string.Join(" ", shown);
	}

	public static int Cursor => Control<DataGrid>("table1").CurrentCell.ColumnNumber;
	public static string Menus => Control<MenuItem>("leftmenu").Text + "/" + Control<MenuItem>("rightmenu").Text;

	public static void SetRingTone(string script, string sound)
	{
		Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(RingTone, false);
		if (sound == null) return;
		using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RingTone))
		{
			key.SetValue("Script", script);
			key.SetValue("Sound", sound);
		}
	}

	public static string RingToneValue(string name)
	{
		using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RingTone)) return (string)key?.GetValue(name);
	}

	// A silent mono 8 kHz 8-bit WAV file of the given length.
	public static string Wav(string name, int ms)
	{
		string path = Path.Combine(Path.GetTempPath(), name);
		int size = 8 * ms;
		using (var w = new BinaryWriter(File.Create(path)))
		{
			w.Write("RIFF".ToCharArray()); w.Write(36 + size); w.Write("WAVEfmt ".ToCharArray());
			w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
			w.Write("data".ToCharArray()); w.Write(size); w.Write(new byte[size]);
		}
		return path;
	}
}
