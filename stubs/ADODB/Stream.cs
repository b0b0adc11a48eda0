// Stand-in for ADODB (Microsoft ActiveX Data Objects): Stream is an in-memory byte stream that reads and
// writes text in its Charset, loads from and saves to files; CDO hands messages and body parts through it.
using System.IO;
using System.Text;

namespace ADODB
{
	public class _Stream
	{
		protected MemoryStream Data = new MemoryStream();

		public StreamTypeEnum Type { get; set; } = StreamTypeEnum.adTypeBinary;
		public string Charset { get; set; } = "Unicode";
		public int Position { get { return (int)Data.Position; } set { Data.Position = value; } }
		public int Size { get { return (int)Data.Length; } }

		Encoding Enc { get { return Encoding.GetEncoding(Charset); } }

		public void Open(object Source, ConnectModeEnum Mode, StreamOpenOptionsEnum Options, string UserName, string Password) { Data = new MemoryStream(); }

		public void Close() { Data = new MemoryStream(); }

		public void LoadFromFile(string FileName) { Data = new MemoryStream(); Write(File.ReadAllBytes(FileName)); Data.Position = 0; }

		public void SaveToFile(string FileName, SaveOptionsEnum Options) { File.WriteAllBytes(FileName, Data.ToArray()); }

		// Count -1 (adReadAll) reads to the end.
		public string ReadText(int NumChars)
		{
			int start = Position;
			string s = Enc.GetString(Rest()), t = s.TrimStart('\uFEFF');
			if (NumChars < 0 || NumChars >= t.Length)
				return t;
			Data.Position = start + Enc.GetByteCount(s.Substring(0, s.Length - t.Length + NumChars));
			return t.Substring(0, NumChars);
		}

		public void WriteText(string Data, StreamWriteEnum Options) { Write(Enc.GetBytes(Data)); }

		public void Write(byte[] Buffer) { Data.Write(Buffer, 0, Buffer.Length); }

		public void CopyTo(_Stream DestStream, int CharNumber)
		{
			int start = Position;
			byte[] b = Rest();
			if (CharNumber >= 0 && CharNumber < b.Length)
			{
				System.Array.Resize(ref b, CharNumber);
				Data.Position = start + CharNumber;
			}
			DestStream.Write(b);
		}

		public virtual void Flush() { }

		byte[] Rest()
		{
			byte[] b = new byte[Data.Length - Data.Position];
			Data.Read(b, 0, b.Length);
			return b;
		}
	}

	public class Stream : _Stream { }

	public class StreamClass : Stream { }
}
