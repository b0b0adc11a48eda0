/*
 * Wraps a native report object from c4dll.dll. The object's handle is kept as an int in the report
 * field, and each call is forwarded to the matching export. retrieve loads a report through a
 * Code4 connection and stores the handle. The other calls act on that handle, and free releases
 * it.
 */
using System;
using System.Runtime.InteropServices;

namespace CodeBase
{
	public class Report4 : Error4
	{
		/// <summary>
		/// Native report handle; 0 before retrieve and after free.
		/// </summary>
		protected int report;

		[DllImport("c4dll.dll")]
		static extern int report4do([MarshalAs(UnmanagedType.I4)] int report4);

		[DllImport("c4dll.dll")]
		static extern void report4freeLow([MarshalAs(UnmanagedType.I4)] int report4, [MarshalAs(UnmanagedType.I4)] int freeRelate, [MarshalAs(UnmanagedType.I4)] int closeFiles, [MarshalAs(UnmanagedType.I4)] int printerFree);

		[DllImport("c4dll.dll")]
		static extern int report4parent([MarshalAs(UnmanagedType.I4)] int report4, [MarshalAs(UnmanagedType.I4)] int hWnd);

		[DllImport("c4dll.dll")]
		static extern void report4printerSelect([MarshalAs(UnmanagedType.I4)] int report4);

		[DllImport("c4dll.dll")]
		static extern int report4retrieve([MarshalAs(UnmanagedType.I4)] int code4, [MarshalAs(UnmanagedType.LPStr)] string fileName, [MarshalAs(UnmanagedType.I4)] int openFiles, [MarshalAs(UnmanagedType.LPStr)] string dataPath);

		[DllImport("c4dll.dll")]
		static extern int report4toScreen([MarshalAs(UnmanagedType.I4)] int report4, [MarshalAs(UnmanagedType.I4)] int toScreen);

		public Report4()
		{
			report = 0;
		}

		public int doReport()
		{
			return Report4.report4do(report);
		}

		public void free(int freeRelate, int closeFiles)
		{
			// Always passes 1 as printerFree; callers choose only freeRelate and closeFiles.
			Report4.report4freeLow(report, freeRelate, closeFiles, 1);
			// Resetting to 0 stops later calls from passing on the handle that was just released.
			report = 0;
		}

		public int parent(IntPtr handle)
		{
			// IntPtr.ToInt32 throws OverflowException in a 64-bit process when the window handle
			// does not fit in 32 bits.
			return Report4.report4parent(report, handle.ToInt32());
		}

		public void printerSelect()
		{
			Report4.report4printerSelect(report);
		}

		public int retrieve(ref Code4 code4, string fileName, int openFiles, string dataPath)
		{
			// Errors are reported through code4.errorCode, not through the returned handle, so
			// callers check the return value.
			report = Report4.report4retrieve(code4.cod(), fileName, openFiles, dataPath);
			return code4.errorCode;
		}

		public int toScreen(int toScreen)
		{
			return Report4.report4toScreen(report, toScreen);
		}
	}
}
