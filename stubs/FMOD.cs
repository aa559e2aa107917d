// Stand-in for the phone's sound engine (FMOD.FMOD). There is no sound device on this host: Play
// opens the file and reads its play time (WAV header; MP3 frame bitrate and file size), Position
// runs with the clock from Play up to that time, and what is played is printed to standard output.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace FMOD
{
	public class FMOD
	{
		// kbit/s by bitrate index, for MPEG-1 and for MPEG-2/2.5 layer III.
		private static readonly int[] mpeg1Rates = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
		private static readonly int[] mpeg2Rates = { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 };
		private readonly Stopwatch clock = new Stopwatch();

		public int Length1 { get; private set; }
		public int Volume { get; set; }

		public int Position
		{
			get { return (int)Math.Min(clock.ElapsedMilliseconds, Length1); }
		}

		public void Play(string file)
		{
			byte[] data = File.ReadAllBytes(file);
			Length1 = Encoding.ASCII.GetString(data, 0, Math.Min(4, data.Length)) == "RIFF" ? WavLength(data) : Mp3Length(data);
			Console.WriteLine("FMOD play " + file + " (" + Length1 + " ms)");
			clock.Restart();
		}

		public void Stop1()
		{
			clock.Stop();
			Console.WriteLine("FMOD stop");
		}

		// Walks the RIFF chunks: the byte rate is in "fmt ", the sound in "data".
		private static int WavLength(byte[] data)
		{
			int byteRate = 0;
			for (int at = 12; at + 8 <= data.Length; at += 8 + BitConverter.ToInt32(data, at + 4))
			{
				string id = Encoding.ASCII.GetString(data, at, 4);
				if (id == "fmt ")
				{
					byteRate = BitConverter.ToInt32(data, at + 16);
				}
				else if (id == "data" && byteRate > 0)
				{
					return (int)(BitConverter.ToUInt32(data, at + 4) * 1000L / byteRate);
				}
			}
			throw new InvalidDataException("Not a WAV file with a format and a data chunk.");
		}

		// Skips an ID3v2 tag, then reads the first layer III frame header's bitrate; the play time
		// is the size of the rest of the file at that bitrate.
		private static int Mp3Length(byte[] data)
		{
			int start = 0;
			if (data.Length >= 10 && Encoding.ASCII.GetString(data, 0, 3) == "ID3")
			{
				start = 10 + (data[6] << 21 | data[7] << 14 | data[8] << 7 | data[9]);
			}
			for (int at = start; at + 4 <= data.Length; at++)
			{
				int rateIndex = data[at + 2] >> 4;
				if (data[at] == 0xFF && (data[at + 1] & 0xE6) == 0xE2 && rateIndex > 0 && rateIndex < 15)
				{
					int kbps = ((data[at + 1] >> 3) & 3) == 3 ? mpeg1Rates[rateIndex] : mpeg2Rates[rateIndex];
					return (int)((data.Length - at) * 8L / kbps);
				}
			}
			throw new InvalidDataException("No MP3 frame found.");
		}
	}
}
