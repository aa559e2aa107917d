/*
 * Runs the program with command-line arguments and checks the ring-tone values left afterwards. A
 * favourite number, or a script followed by a quoted sound, is applied without showing a window. A
 * malformed argument shows the format message and then the main screen.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The command line.
public class CommandLineTests : ProgramTest
{
	readonly string tone = Sob.Wav("command.wav", 100);

	/// <summary>
	/// Seeds script "x" so the malformed-argument test can show that nothing was written.
	/// </summary>
	public CommandLineTests() => Sob.SetRingTone("x", tone);

	[Fact]
	public void FavouriteNumberAppliesThatFavouriteWithoutAWindow()
	{
		Sob.Run(new[] { "5" });
		Assert.Equal("a", Sob.RingToneValue("Script"));
		Assert.Equal(tone, Sob.RingToneValue("Sound"));
	}

	[Fact]
	public void ScriptAndSoundApplyThatRingWithoutQuotes()
	{
		Sob.Run(new[] { "v2w1p", "\"" + tone + "\"" });
		Assert.Equal("v2w1p", Sob.RingToneValue("Script"));
		Assert.Equal(tone, Sob.RingToneValue("Sound"));
	}

	[Theory]
	[InlineData("0", "(1)")]
	[InlineData("x", "(2)")]
	public void WrongFormShowsTheFormatMessageThenTheMainScreen(string arg, string code)
	{
		Sob.Run(new[] { arg },
			Sob.When(() => Sob.DialogUp, () =>
			{
				Assert.StartsWith("Command line does not seem to be in the proper format.", Sob.DialogText);
				Assert.EndsWith(code, Sob.DialogText);
				Sob.Answer(DialogResult.OK);
			}),
			Sob.When(() => Sob.MainForm?.Visible == true, () => Sob.Click("rightmenu")));
		Assert.Equal("x", Sob.RingToneValue("Script"));
	}
}
