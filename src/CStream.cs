using System.IO;
using System.Text;

namespace Dbasic
{
	// The files kept open in htStreams; CloseProgram closes whatever is left.
	public interface IStream
	{
		void Close();
	}

	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path,Encoding encoding) : base(path,encoding)
		{
		}
	}

	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path,bool append,Encoding encoding) : base(path,append,encoding)
		{
		}
	}
}
