/*
 * Covers the main screen's quick-set and preview buttons. Quick set writes a profile and ends the
 * program. Preview runs a script step by step and writes LED and FMOD lines to the output. Stop
 * ends a repeating preview, and each failing step raises a Yes/No error dialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Quick set, preview with Stop, and the error dialog.
public class PreviewTests : ProgramTest
{
	readonly string tone = Sob.Wav("ring.wav", 1000);

	public PreviewTests() => Sob.SetRingTone("a", tone);

	[Fact]
	public void QuickSetWritesTheProfileToTheRegistryAndEnds()
	{
		// No callback closes the form here; Run returns because quick set ends the program.
		Sob.Run(new string[0], Sob.MainScreen(() => Sob.Click("qs4")));
		Assert.Equal("apw3r", Sob.RingToneValue("Script"));
		Assert.Equal(tone, Sob.RingToneValue("Sound"));
	}

	[Fact]
	public void PreviewRunsEachStepThroughTheStandInsInOrder()
	{
		File.WriteAllLines(Sob.Cfg, new[] { "Short", "f1v2pw", tone });
		string output = Sob.Run(new string[0], Sob.MainScreen(() =>
		{
			var started = DateTime.Now;
			Sob.Click("p1");
			// The click returns only after the preview ends, so this span covers every timed step,
			// with slack around their sum.
			double seconds = (DateTime.Now - started).TotalSeconds;
			Assert.True(seconds > 3.9 && seconds < 5.4, "f1, v2, a 1 s sound and a w with no digit (0 s) took " + seconds + " s");
			Assert.Equal("f1v2p_W_", Sob.Control<Control>("previewlabel").Text);
			Assert.False(Sob.Shown("previewpanel"));
			Assert.Equal("New/Close", Sob.Menus);
			Sob.MainForm.Close();
		}));
		// f1 drives LED 0 and v2 drives LED 1, then p plays the tone for its 1000 ms length, all
		// in script order.
		Assert.Equal(new[] { "LED 0 on", "LED 0 off", "LED 1 on", "LED 1 off", "FMOD play " + tone + " (1000 ms)" },
			output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
	}

	// Previews "Vibrate Only" (av3w3r), clicks Stop once the preview runs, and checks that it ends
	// after the running step.
	static void StopEndsThePreview(Action clickStop)
	{
		string output = Sob.Run(new string[0],
			Sob.MainScreen(() => Sob.Click("p3")),
			Sob.When(() => Sob.Menus == " /Stop", clickStop),
			Sob.When(() => !Sob.Shown("previewpanel"), () =>
			{
				Assert.Equal("New/Close", Sob.Menus);
				Sob.MainForm.Close();
			}));
		// Vibrate Only turns LED 1 on once per pass, so a second "LED 1 on" means another pass
		// began; Trim drops the carriage return left by splitting on '\n'.
		Assert.True(output.Split('\n').Count(l => l.Trim() == "LED 1 on") <= 1, "the script ran again after Stop:\n" + output);
	}

	[Fact]
	public void StopEndsARepeatingPreviewAfterTheRunningStep()
	{
		StopEndsThePreview(() =>
		{
			Assert.Equal(" /Stop", Sob.Menus);
			Assert.False(Sob.Control<MenuItem>("leftmenu").Enabled);
			Sob.Click("rightmenu");
		});
	}

	[Fact]
	public void APlainMouseClickOnStopWhileAStepRunsEndsThePreview()
	{
		StopEndsThePreview(() =>
		{
			// The Stop item's rectangle is read from a private field. Its centre, offset by the
			// form's location, is where a real mouse click lands a second later.
			var stop = (Rectangle)typeof(MenuItem).GetField("bounds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Sob.Control<MenuItem>("rightmenu"));
			Point at = Sob.MainForm.Location + new Size(stop.X + stop.Width / 2, stop.Y + stop.Height / 2);
			Process.Start("xdotool", "sleep 1 mousemove " + at.X + " " + at.Y + " click 1");
		});
	}

	[Fact]
	public void MissingSoundShowsTheErrorDialogYesGoesOnNoEnds()
	{
		File.WriteAllLines(Sob.Cfg, new[] { "Broken", "pp", "/nonexistent/ring.wav" });
		Form first = null;
		Sob.Run(new string[0],
			Sob.MainScreen(() => Sob.Click("p1")),
			Sob.When(() => Sob.DialogUp, () =>
			{
				first = Sob.Dialog;
				Assert.StartsWith("An error occurred on sub __main_preplay.", Sob.DialogText);
				Assert.EndsWith("Continue?", Sob.DialogText);
				Sob.Answer(DialogResult.Yes);
			}),
			Sob.When(() => Sob.DialogUp && Sob.Dialog != first, () => Sob.Answer(DialogResult.No)));
	}
}
