/*
 * Wraps a native report handle from c4dll.dll. retrieve loads a report through a Code4 session and
 * keeps the returned handle in report. The other methods pass that handle to the native library.
 * free releases it and sets report back to zero, so retrieve must come first and free last.
 */
using System;
using System.Runtime.InteropServices;
namespace CodeBase
{
	public class Report4 : Error4
	{
		/// <summary>
		/// Native report handle kept as an int. Zero means no report is loaded. retrieve sets it
		/// and free clears it.
		/// </summary>
		protected int report; // of the 'C' data type present

		[DllImport("c4dll.dll")]
		private static extern int report4do([MarshalAs(UnmanagedType.I4)] int report4);

		[DllImport("c4dll.dll")]
		private static extern void report4freeLow([MarshalAs(UnmanagedType.I4)] int report4,
			[MarshalAs(UnmanagedType.I4)] int freeRelate, [MarshalAs(UnmanagedType.I4)] int closeFiles, [MarshalAs(UnmanagedType.I4)] int printerFree);
	
		[DllImport("c4dll.dll")]
		private static extern int report4parent([MarshalAs(UnmanagedType.I4)] int report4,
			[MarshalAs(UnmanagedType.I4)] int hWnd);

		[DllImport("c4dll.dll")]
		private static extern void report4printerSelect([MarshalAs(UnmanagedType.I4)] int report4);

		[DllImport("c4dll.dll")]
		private static extern int report4retrieve([MarshalAs(UnmanagedType.I4)] int code4, 
			[MarshalAs(UnmanagedType.LPStr)] string fileName, [MarshalAs(UnmanagedType.I4)] int openFiles, 
			[MarshalAs(UnmanagedType.LPStr)] string dataPath);
	
		[DllImport("c4dll.dll")]
		private static extern int report4toScreen([MarshalAs(UnmanagedType.I4)] int report4,
			[MarshalAs(UnmanagedType.I4)] int toScreen);

		public Report4()
		{
			report = 0; 
		}

		public int doReport()
		{
			return report4do(report);
		}

		public void free(int freeRelate, int closeFiles)
		{
			// The printer-free flag is always passed as 1, so callers choose only whether related
			// data and files are released.
			report4freeLow(report, freeRelate, closeFiles, 1);
			// Cleared so the object again reads as holding no report after the native side has
			// freed it.
			report = 0; 
		}

		public int parent(System.IntPtr handle)
		{
			// The window handle is narrowed to 32 bits. IntPtr.ToInt32 throws OverflowException if
			// the value does not fit.
			return report4parent(report, handle.ToInt32());
		}

		public void printerSelect()
		{
			report4printerSelect(report);
		}

		public int retrieve(ref Code4 code4, string fileName, int openFiles, string dataPath)
		{
			// The native return value becomes the stored handle. Success is reported through the
			// session's errorCode instead of that value.
			report = report4retrieve(code4.cod(), fileName, openFiles, dataPath);
			return code4.errorCode;
		}

		public int toScreen(int toScreen)
		{
			return report4toScreen(report, toScreen);
		}
	}
}
