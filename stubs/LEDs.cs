// Stand-in for the phone's LED library (LEDs.LEDs): LED 0 is the notification light, LED 1 the
// vibrator. There are no LEDs on this host: each one's state is kept and every change is printed
// to standard output.
using System;
using System.Collections.Generic;

namespace LEDs
{
	public class LEDs
	{
		private readonly Dictionary<int, bool> states = new Dictionary<int, bool>();

		public void ActivateLed(int i)
		{
			SetLed(i, true);
		}

		public void DeActivateLed(int i)
		{
			SetLed(i, false);
		}

		private void SetLed(int i, bool on)
		{
			bool was;
			if (states.TryGetValue(i, out was) && was == on)
			{
				return;
			}
			states[i] = on;
			Console.WriteLine("LED " + i + (on ? " on" : " off"));
		}
	}
}
