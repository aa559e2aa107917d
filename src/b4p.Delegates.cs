using System.Globalization;

namespace Dbasic
{
	public partial class b4p
	{
		// Every number and text conversion goes through this culture, so scripts and settings read
		// the same on any device.
		public static CultureInfo cul=CultureInfo.InvariantCulture;
	}

	// The delegates kept in htSubs, by the number of string arguments a sub takes.
	public delegate string del0();
	public delegate string del1(string a);
	public delegate string del2(string a,string b);
	public delegate string del3(string a,string b,string c);

	public class CCompareNumbers
	{
	}
}
