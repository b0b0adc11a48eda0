// Stand-in for the XceedZipLib COM zip component: Zip() hands on to System.IO.Compression, raising ZipComment (written as the archive comment) and GlobalStatus.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace XceedZipLib
{
	public enum xcdError { xerSuccess = 0, xerNothingToDo = 526 }

	public delegate void _IXceedZipEvents_ZipCommentEventHandler(ref string sComment);
	public delegate void _IXceedZipEvents_GlobalStatusEventHandler(int lFilesTotal, int lFilesProcessed, int lFilesSkipped, short nFilesPercent, int lBytesTotal, int lBytesProcessed, int lBytesSkipped, short nBytesPercent, int lBytesOutput, short nCompressionRatio);

	public class XceedZipClass
	{
		public event _IXceedZipEvents_ZipCommentEventHandler ZipComment;
		public event _IXceedZipEvents_GlobalStatusEventHandler GlobalStatus;

		public string ZipFilename { get; set; } = "";
		// Files or folders to add, separated by '|' or line breaks; a folder adds all files under it.
		public string FilesToProcess { get; set; } = "";

		public xcdError Zip()
		{
			var files = new System.Collections.Generic.List<string>();
			foreach (string s in FilesToProcess.Split(new char[] { '|', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
				if (Directory.Exists(s)) files.AddRange(Directory.GetFiles(s, "*", SearchOption.AllDirectories));
				else if (File.Exists(s)) files.Add(s);
			if (files.Count == 0) return xcdError.xerNothingToDo;
			long total = 0, done = 0;
			foreach (string f in files) total += new FileInfo(f).Length;
			File.Delete(ZipFilename);
			using (ZipArchive zip = ZipFile.Open(ZipFilename, ZipArchiveMode.Create))
				for (int i = 0; i < files.Count; i++)
				{
					zip.CreateEntryFromFile(files[i], Path.GetFileName(files[i]));
					done += new FileInfo(files[i]).Length;
					if (GlobalStatus != null) GlobalStatus(files.Count, i + 1, 0, (short)((i + 1) * 100 / files.Count), (int)total, (int)done, 0, (short)(total == 0 ? 100 : done * 100 / total), 0, 0);
				}
			string comment = "";
			if (ZipComment != null) ZipComment(ref comment);
			if (comment.Length > 0)
				using (FileStream fs = new FileStream(ZipFilename, FileMode.Open))
				{
					// The archive ends with a zero comment length; set it and append the comment.
					byte[] c = Encoding.Default.GetBytes(comment);
					int n = Math.Min(c.Length, 65535);
					fs.Seek(-2, SeekOrigin.End);
					fs.Write(new byte[] { (byte)n, (byte)(n >> 8) }, 0, 2);
					fs.Write(c, 0, n);
				}
			return xcdError.xerSuccess;
		}
	}
}
