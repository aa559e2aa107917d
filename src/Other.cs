using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Dbasic
{
	// Helper routines the generated code calls on b4p.Other.
	public class Other
	{
		private readonly b4p b4p;

		public Other(b4p b4p)
		{
			this.b4p=b4p;
		}

		public string IsNumber(string s)
		{
			double d;
			return double.TryParse(s,NumberStyles.Float,b4p.cul,out d) ? "true" : "false";
		}

		public string SubString(string s,int start,int count)
		{
			return s.Substring(start,count);
		}

		// The module's controls by their source names ("qs1" for "__main_qs1"); form "" gives the
		// controls of every form.
		public string[] GetControls(string module,string form)
		{
			string prefix="_"+FixRuntimeControlName("",module).ToLower(b4p.cul);
			object formControl=b4p.htControls[prefix+form.ToLower(b4p.cul)];
			ArrayList names=new ArrayList();
			foreach (DictionaryEntry de in b4p.htControls)
			{
				string key=(string)de.Key;
				if (key.StartsWith(prefix) && (form=="" || (de.Value is Control && ((Control)de.Value).FindForm()==formControl)))
				{
					names.Add(key.Substring(prefix.Length));
				}
			}
			return (string[])names.ToArray(typeof(string));
		}

		// The type of a control as the source names it: "Form", "ImageButton", "Table" ...
		public string ControlType(string module,string name)
		{
			object o=b4p.htControls["_"+FixRuntimeControlName(name,module).ToLower(b4p.cul)];
			return o==null ? "" : o.GetType().Name.Replace("CEnhanced","");
		}

		public static string FixRuntimeControlName(string name,string module)
		{
			return "_"+module+"_"+name;
		}

		// A 32-bit copy of the embedded bitmap, whose pixels of transColor can be left out when
		// it is drawn.
		public Bitmap GetBitmapFromResource(string name)
		{
			using (Bitmap bitmap=new Bitmap(typeof(b4p).Assembly.GetManifestResourceStream(name)))
			{
				return new Bitmap(bitmap);
			}
		}

		public Bitmap GetBitmapFromString(Bitmap bitmap)
		{
			return bitmap;
		}
	}
}
