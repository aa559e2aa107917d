/*
 * Drives the script editor through Sob.Run, where each callback fires once its screen or dialog is
 * up and the last one closes the main form to end the run. The tests cover cancel, cursor-relative
 * step buttons, keeping or replacing the tone file, previewing unsaved steps and writing a
 * shortcut.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The editor: edit, edit steps, browse, preview the edited script, shortcut.
public class EditorTests : ProgramTest
{
	readonly string tone = Sob.Wav("editor.wav", 300);

	public EditorTests() => Sob.SetRingTone("a", tone);

	[Fact]
	public void EditShowsTheProfileStepsAndCancelGoesBack()
	{
		Sob.Run(new string[0],
			Sob.MainScreen(() => Sob.Click("e1")),
			Sob.Editor(() =>
			{
				Assert.True(Sob.Shown("editpanel"));
				// Profile e1 opens with its steps space-separated and the cursor on the first
				// step.
				Assert.Equal("v3 w3 a p w3 r", Sob.Steps());
				Assert.Equal(0, Sob.Cursor);
				Assert.Equal(tone, Sob.Control<Control>("tone").Text);
				Assert.Equal("Vibrate then Ring", Sob.Control<Control>("textbox8").Text);
				Assert.Equal("Save/Cancel", Sob.Menus);
				Sob.Click("rightmenu");
				Assert.False(Sob.Shown("editpanel"));
				Assert.Equal("New/Close", Sob.Menus);
				// After Cancel the left menu is New, which opens a fresh script holding only "a".
				Sob.Click("leftmenu");
				Assert.Equal("a", Sob.Steps());
				Sob.MainForm.Close();
			}));
	}

	[Fact]
	public void StepButtonsInsertAtTheCursorMoveAndDelete()
	{
		Action<string, string, int> click = (button, steps, cursor) =>
		{
			Sob.Click(button);
			Assert.Equal(steps, Sob.Steps());
			Assert.Equal(cursor, Sob.Cursor);
		};
		Sob.Run(new string[0],
			Sob.MainScreen(() => Sob.Click("leftmenu")),
			Sob.Editor(() =>
			{
				Assert.Equal("a", Sob.Steps());
				Assert.Equal("New Script", Sob.Control<Control>("textbox8").Text);
				Sob.Click("editdelete");
				Assert.Equal("", Sob.Steps());
				// Only f takes its value from this box, which gives f2; c, w and v get the values
				// seen below.
				Sob.Control<Control>("addvaluef").Text = "2";
				click("addf", "f2", 0);
				click("addc", "c255 f2", 0);
				click("addw", "w3 c255 f2", 0);
				click("addv", "v3 w3 c255 f2", 0);
				click("addp", "p v3 w3 c255 f2", 0);
				// Moving right swaps the step under the cursor with its neighbour, and the cursor
				// follows it: p moves from 0 to 1.
				click("editmoveright", "v3 p w3 c255 f2", 1);
				click("adda", "v3 a p w3 c255 f2", 1);
				// Unlike the other add buttons, r goes to the end whatever the cursor.
				click("addr", "v3 a p w3 c255 f2 r", 1);
				click("editmoveleft", "a v3 p w3 c255 f2 r", 0);
				click("editmoveleft", "a v3 p w3 c255 f2 r", 0);
				click("editdelete", "v3 p w3 c255 f2 r", 0);
				// Column 5 selects the last step, r. Moving it right keeps the order, and deleting
				// it leaves the cursor on the new last step, 4.
				Sob.Control<DataGrid>("table1").CurrentCell = new DataGridCell(0, 5);
				click("editmoveright", "v3 p w3 c255 f2 r", 5);
				click("editdelete", "v3 p w3 c255 f2", 4);
				Sob.MainForm.Close();
			}));
	}

	[Fact]
	public void BrowsePicksTheToneAndCancelKeepsIt()
	{
		string other = Sob.Wav("other.wav", 100);
		Sob.Run(new string[0],
			Sob.MainScreen(() => Sob.Click("e2")),
			Sob.Editor(() => Sob.Click("browse")),
			Sob.When(() => Sob.DialogUp, () => Sob.AnswerFile("opendialog1", other)),
			Sob.When(() => Sob.Control<Control>("tone").Text == other, () => Sob.Click("browse")),
			Sob.When(() => Sob.DialogUp, () => Sob.AnswerFile("opendialog1", null)),
			Sob.When(() => Sob.Dialog == null, () =>
			{
				Assert.Equal(other, Sob.Control<Control>("tone").Text);
				Sob.MainForm.Close();
			}));
	}

	[Fact]
	public void PreviewRunsTheEditedStepsWithTheToneBoxFile()
	{
		string other = Sob.Wav("preview.wav", 200);
		string output = Sob.Run(new string[0],
			Sob.MainScreen(() => Sob.Click("leftmenu")),
			Sob.Editor(() =>
			{
				Sob.Click("addp");
				Sob.Control<Control>("tone").Text = other;
				Sob.Click("editpreview");
				Assert.Equal("Preview New Script", Sob.Control<Control>("previewname").Text);
				// Click returns only after the preview has run, so the preview panel is already
				// hidden and the editor is back.
				Assert.False(Sob.Shown("previewpanel"));
				Assert.True(Sob.Shown("editpanel"));
				Assert.Equal("Save/Cancel", Sob.Menus);
				Sob.MainForm.Close();
			}));
		Assert.Contains("FMOD play " + other + " (200 ms", output);
	}

	[Fact]
	public void ShortcutWritesTheCommandLineWithItsLength()
	{
		string lnk = Path.Combine(Path.GetTempPath(), "ring.lnk");
		// Deleting any old file keeps a stale shortcut from passing the check.
		File.Delete(lnk);
		Sob.Run(new string[0],
			Sob.MainScreen(() => Sob.Click("e4")),
			Sob.Editor(() => Sob.Click("shortcut")),
			Sob.When(() => Sob.DialogUp, () => Sob.AnswerFile("savedialog1", lnk)),
			Sob.When(() => Sob.Dialog == null, () => Sob.MainForm.Close()));
		// Profile e4's steps appear joined without spaces, followed by the quoted tone path.
		string command = "\"" + Sob.Dir + "\\SOB.exe\" apw3r \"" + tone + "\"";
		Assert.Equal(command.Length + "#" + command + Environment.NewLine, File.ReadAllText(lnk));
	}
}
