// Stand-in for the phone's registry library (Registry.Registry). It hands on to Mono's
// Microsoft.Win32.Registry, which keeps the values under $HOME/.mono/registry.
using System;
using Microsoft.Win32;

namespace Registry
{
	public class Registry
	{
		private RegistryKey root = global::Microsoft.Win32.Registry.CurrentUser;

		// The root key is given by its Windows handle value, 0x80000000 and up.
		public void RootKey(uint key)
		{
			RegistryKey[] roots = { global::Microsoft.Win32.Registry.ClassesRoot, global::Microsoft.Win32.Registry.CurrentUser, global::Microsoft.Win32.Registry.LocalMachine, global::Microsoft.Win32.Registry.Users };
			root = roots[key - 0x80000000u];
		}

		// A missing key or value throws.
		public string GetString(string key, string value)
		{
			using (RegistryKey k = root.OpenSubKey(key))
			{
				object o = k == null ? null : k.GetValue(value);
				if (o == null)
				{
					throw new ArgumentException("Registry value not found: " + key + "\\" + value);
				}
				return o.ToString();
			}
		}

		public void SetStringValue(string key, string name, string value)
		{
			using (RegistryKey k = root.CreateSubKey(key))
			{
				k.SetValue(name, value);
			}
		}
	}
}
