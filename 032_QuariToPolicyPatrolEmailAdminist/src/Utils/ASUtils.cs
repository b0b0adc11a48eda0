/*
 * Wraps a native library that describes a component file and its parameters, and turns the ANSI
 * string pointers it returns into managed strings. GetParameterCount and GetDefaultScore are
 * exposed directly. GetComponentInformation and the managed GetParameter overload first reset
 * every out value to an empty default. They then call the native function and report success as a
 * bool instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Microsoft.Win32;

using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class ASUtils
	{
		#region Import DLL Functions

		/// <summary>
		/// Each out IntPtr points to an ANSI string held by the native side; the shown code only
		/// copies it with PtrToStringAnsi and never frees it.
		/// </summary>
		[DllImport("PP4_ASWrap.dll")]
		protected static extern int GetUIInformation(
			[MarshalAs(UnmanagedType.LPStr)] String Filename,
			out IntPtr ComponentName,
			out IntPtr ComponentDesc,
			out IntPtr ComponentCode,
			out int HasParameters);

		[DllImport("PP4_ASWrap.dll")]
		public static extern int GetParameterCount(
			[MarshalAs(UnmanagedType.LPStr)] String Filename,
			out int ParameterCount);

		[DllImport("PP4_ASWrap.dll")]
		protected static extern int GetParameter(
			[MarshalAs(UnmanagedType.LPStr)] String Filename,
			int ParameterIndex,
			out int ParameterType,
			out IntPtr ParameterName,
			out IntPtr ParameterCode,
			out IntPtr ParameterDefault,
			out int ParameterOpt);
		#endregion Import DLL Functions

		#region Import DLL Functions

		[DllImport("PP4_ASWrap.dll")]
		public static extern int GetDefaultScore(
			[MarshalAs(UnmanagedType.LPStr)] String Filename,
			int Threshold,
			out int DefScore);

		#endregion Import DLL Functions

		public static bool GetComponentInformation(
			String Filename, 
			out String ComponentName, 
			out String ComponentDesc, 
			out String ComponentCode, 
			out bool HasParameters, 
			out bool NeedParameters) 
		{
			// C# requires every out argument to be assigned before any return, so the catch path
			// also hands back these empty defaults.
			ComponentName = "";
			ComponentDesc = "";
			ComponentCode = "";
			HasParameters = false;
			NeedParameters = false;

			IntPtr pComponentName = System.IntPtr.Zero;
			IntPtr pComponentDesc = System.IntPtr.Zero;
			IntPtr pComponentCode = System.IntPtr.Zero;
			int HasParam = 0;

			try {

				// Returns false when a managed exception is thrown, such as a missing DLL or
				// entry point, or when the native call yields no name or code. The native int result is not consulted.
				GetUIInformation(Filename, out pComponentName, out pComponentDesc, out pComponentCode, out HasParam);

				if (pComponentName == System.IntPtr.Zero || pComponentCode == System.IntPtr.Zero)
					return false;

				// The name and code pointers are non-zero here; a missing description stays "".
				ComponentName = Marshal.PtrToStringAnsi(pComponentName);
				if (pComponentDesc != System.IntPtr.Zero)
					ComponentDesc = Marshal.PtrToStringAnsi(pComponentDesc);
				ComponentCode = Marshal.PtrToStringAnsi(pComponentCode);
				// The native flag is read as a level: 0 sets both bools false, 1 sets only
				// HasParameters, and 2 or more sets both.
				HasParameters = (HasParam>0);
				NeedParameters = (HasParam>1);

				return true;

			}
			catch {
			}

			return false;
		}


		// *********************************************************
		// * GetParameter
		// *********************************************************
		public static bool GetParameter(
			String Filename, 
			int Index,
			out int ParameterType, 
			out String ParameterName, 
			out String ParameterCode,
			out String ParameterDefault, 
			out int ParameterOpt)
		{
			ParameterType = 0;
			ParameterName = "";
			ParameterCode = "";
			ParameterDefault = "";
			ParameterOpt = 0;

			IntPtr pParameterName = System.IntPtr.Zero;
			IntPtr pParameterCode = System.IntPtr.Zero;
			IntPtr pParameterDefault = System.IntPtr.Zero;

			try {

				// The out IntPtr arguments make this call bind to the extern rather than recurse.
				// Index is passed unchanged. PtrToStringAnsi turns a zero pointer into null, so
				// any missing string here comes back as null rather than "".
				GetParameter(Filename, Index, out ParameterType, out  pParameterName , out pParameterCode , out pParameterDefault , out ParameterOpt);

				ParameterName = Marshal.PtrToStringAnsi(pParameterName);
				ParameterCode = Marshal.PtrToStringAnsi(pParameterCode);
				ParameterDefault = Marshal.PtrToStringAnsi(pParameterDefault);

				return true;

			}
			catch {
			}
		
			return false;
		}
	}
}
