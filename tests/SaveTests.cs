/*
 * Drives the program through its save panel and checks that a slot's name and script land in
 * SOB.cfg and come back on the next start. The constructor registers a generated wave file as ring
 * tone "a", so its path shows up in the slot list and in the saved lines. Each Run takes
 * screen-triggered steps in order, and the file and ring-tone values are checked only after Run
 * returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Save a script into a slot, and the next start reads SOB.cfg back.
public class SaveTests : ProgramTest
{
	readonly string tone = Sob.Wav("save.wav", 100);

	public SaveTests() => Sob.SetRingTone("a", tone);

	static ListBox Positions => Sob.Control<ListBox>("listbox1");

	[Fact]
	public void SaveStoresTheScriptInThePositionAndTheNextStartReadsIt()
	{
		Sob.Run(new string[0],
			Sob.MainScreen(() => Sob.Click("e2")),
			Sob.Editor(() =>
			{
				Sob.Click("leftmenu");
				Assert.True(Sob.Shown("savepanel"));
				Assert.Equal("OK/Cancel Save", Sob.Menus);
				Assert.Equal(5, Positions.Items.Count);
				// A slot entry joins its number, name, script in parentheses and tone path.
				Assert.Equal("1. Vibrate then Ring (v3w3apw3r) " + tone, Positions.Items[0]);
				Assert.Equal("Increasing Ring", Sob.Control<Control>("textbox7").Text);
				// Index 2 is the third slot; the editor still holds the second slot's script, so
				// this saves that script into slot 3 under a new name.
				Positions.SelectedIndex = 2;
				Sob.Control<Control>("textbox7").Text = "Loud";
				Sob.Click("leftmenu");
				Assert.Equal("Loud", Sob.Control<Control>("qs3").Text);
				Assert.False(Sob.Shown("savepanel") || Sob.Shown("editpanel"));
				Assert.Equal("New/Close", Sob.Menus);
				Sob.Click("rightmenu");
			}));
		string[] cfg = File.ReadAllLines(Sob.Cfg);
		// Five slots at three lines each give 15 lines.
		Assert.Equal(15, cfg.Length);
		Assert.Equal(new[] { "Loud", "c50apw3c150r", tone }, cfg.Skip(6).Take(3));

		Sob.Run(new string[0], Sob.MainScreen(() =>
		{
			Assert.Equal("Loud", Sob.Control<Control>("qs3").Text);
			Sob.Click("qs3");
		}));
		// Choosing qs3 in the second run applies the script read from the file, which proves the
		// round trip.
		Assert.Equal("c50apw3c150r", Sob.RingToneValue("Script"));
	}

	[Fact]
	public void OkWithoutAPositionAsksForOneAndCancelSaveGoesBackToTheEditor()
	{
		Sob.Run(new string[0],
			Sob.MainScreen(() => Sob.Click("leftmenu")),
			Sob.Editor(() => Sob.Click("leftmenu")),
			Sob.When(() => Sob.Shown("savepanel"), () => Sob.Click("leftmenu")),
			Sob.When(() => Sob.DialogUp, () =>
			{
				Assert.Equal("No Position Selected", Sob.Dialog.Text);
				Sob.Answer(DialogResult.OK);
			}),
			Sob.When(() => Sob.Dialog == null, () =>
			{
				Assert.True(Sob.Shown("savepanel"));
				Sob.Click("rightmenu");
				Assert.False(Sob.Shown("savepanel"));
				Assert.True(Sob.Shown("editpanel"));
				Assert.Equal("Save/Cancel", Sob.Menus);
				Sob.MainForm.Close();
			}));
		// Nothing was saved, so no configuration file exists.
		Assert.False(File.Exists(Sob.Cfg));
	}

	[Fact]
	public void ShortConfigurationFileFillsTheMissingLinesWithEof()
	{
		// The file holds one full slot plus only the name of a second.
		File.WriteAllLines(Sob.Cfg, new[] { "Mine", "f1", tone, "Second" });
		Sob.Run(new string[0], Sob.MainScreen(() =>
		{
			// Every line the file lacks is read as "@eof@", both the second slot's script and the
			// names of slots 3 to 5.
			Assert.Equal(new[] { "Mine", "Second", "@eof@", "@eof@", "@eof@" }, Enumerable.Range(1, 5).Select(i => Sob.Control<Control>("qs" + i).Text));
			Sob.Click("qs2");
		}));
		Assert.Equal("@eof@", Sob.RingToneValue("Script"));
	}
}
