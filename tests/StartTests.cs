/*
 * Checks the main screen at start: the five default slot names, each with two more controls on its
 * row, the New and Close menus, the fixed sizes on a wide screen, and a missing ring-tone file.
 * The constructor clears the ring tone so that no tone path affects the slots.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Start, and Close.
public class StartTests : ProgramTest
{
	public StartTests() => Sob.SetRingTone(null, null);

	[Fact]
	public void StartShowsFiveSlotsAndCloseEndsTheProgram()
	{
		Sob.Run(new string[0], Sob.MainScreen(() =>
		{
			Assert.Equal(new[] { "Vibrate then Ring", "Increasing Ring", "Vibrate Only", "Ring Only", "Silent" },
				Enumerable.Range(1, 5).Select(i => Sob.Control<Control>("qs" + i).Text));
			for (int i = 1; i <= 5; i++)
			{
				Control qs = Sob.Control<Control>("qs" + i), p = Sob.Control<Control>("p" + i), e = Sob.Control<Control>("e" + i);
				Assert.True(qs.Visible && p.Visible && e.Visible);
				// Each row's p and e controls share qs's top and run left to right within the
				// screen width.
				Assert.Equal(new[] { qs.Top, qs.Top }, new[] { p.Top, e.Top });
				Assert.True(qs.Right < p.Left && p.Right < e.Left && e.Right <= Screen.PrimaryScreen.Bounds.Width);
			}
			Assert.Equal(new[] { "New", "Close" }, new[] { Sob.Control<MenuItem>("leftmenu").Text, Sob.Control<MenuItem>("rightmenu").Text });
			Sob.Click("rightmenu");
		}));
	}

	[Fact]
	public void MissingRingToneFileIsReportedAndLeftOutOfTheProfiles()
	{
		// The tone points at a path that doesn't exist.
		Sob.SetRingTone("a", "/nonexistent/ring.wav");
		Sob.Run(new string[0],
			Sob.When(() => Sob.DialogUp, () =>
			{
				Assert.Equal("Ring Tone Not Found", Sob.Dialog.Text);
				Sob.Answer(DialogResult.OK);
			}),
			Sob.MainScreen(() => Sob.Click("qs1")));
		Assert.Equal("v3w3apw3r", Sob.RingToneValue("Script"));
		// Sound stays empty because the missing tone is left out, while the script is still
		// applied.
		Assert.Equal("", Sob.RingToneValue("Sound"));
	}

	[Fact, Trait("screen", "vga")]
	public void WideScreenDoublesEveryControl()
	{
		Sob.Run(new string[0], Sob.MainScreen(() =>
		{
			// The fixed sizes below only hold on a screen wider than 400 pixels, which the vga
			// trait selects.
			Assert.True(Screen.PrimaryScreen.Bounds.Width > 400);
			Assert.Equal(60, Sob.Control<Control>("qs1").Height);
			Assert.Equal(new[] { 60, 60 }, new[] { Sob.Control<Control>("labelc").Width, Sob.Control<Control>("labelc").Height });
			Assert.Equal(new[] { 160, 50 }, new[] { Sob.Control<Control>("table1").Width, Sob.Control<Control>("table1").Height });
			Assert.Equal(Screen.PrimaryScreen.Bounds.Width, Sob.MainForm.Width);
			Sob.Click("rightmenu");
		}));
	}
}
