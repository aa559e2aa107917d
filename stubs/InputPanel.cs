// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the phone's soft keyboard. There is no soft
// keyboard on this host: Enabled only keeps the value the program sets.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		public bool Enabled { get; set; }
	}
}
