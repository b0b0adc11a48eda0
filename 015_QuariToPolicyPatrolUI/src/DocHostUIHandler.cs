/*
 * Declares, for COM interop, the MSHTML host callback interface IDocHostUIHandler, the ICustomDoc
 * interface through which a document receives that handler, and the structs their methods pass.
 * The Guid and InterfaceIsIUnknown attributes bind each interface to the existing COM interface,
 * so the method order is the vtable order; reordering or inserting methods would send calls to the
 * wrong slot. Sequential layout keeps the struct fields in declared order when marshalled.
 */
using System;
using System.Runtime.InteropServices;

namespace QuariTo.PolicyPatrol.UI
{
	[StructLayout(LayoutKind.Sequential)]
	public struct DOCHOSTUIINFO
	{
		public uint cbSize;
		public uint dwFlags;
		public uint dwDoubleClick;
		public IntPtr pchHostCss;
		public IntPtr pchHostNS;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct tagMSG
	{
		public IntPtr hwnd;
		public int message;
		public IntPtr wParam;
		public IntPtr lParam;
		public uint time;
		public int ptX;
		public int ptY;
	}

	/// <summary>
	/// MSHTML host UI callbacks; MultiEditor implements them for its html editor.
	/// </summary>
	[ComVisible(true), Guid("bd3f23c0-d43e-11cf-893b-00aa00bdce1a"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDocHostUIHandler
	{
		void ShowContextMenu(uint dwID, ref mshtml.tagPOINT ppt, object pcmdtReserved, object pdispReserved);
		void GetHostInfo(ref DOCHOSTUIINFO pInfo);
		void ShowUI(uint dwID, IntPtr pActiveObject, IntPtr pCommandTarget, IntPtr pFrame, IntPtr pDoc);
		void HideUI();
		void UpdateUI();
		void EnableModeless(int fEnable);
		void OnDocWindowActivate(int fActivate);
		void OnFrameWindowActivate(int fActivate);
		void ResizeBorder(ref mshtml.tagRECT prcBorder, IntPtr pUIWindow, int fRameWindow);
		/// <summary>
		/// MSHTML passes each key message here before handling it itself.
		/// </summary>
		void TranslateAccelerator(ref tagMSG lpmsg, ref Guid pguidCmdGroup, uint nCmdID);
		void GetOptionKeyPath(ref string pchKey, uint dw);
		void GetDropTarget(IntPtr pDropTarget, ref IntPtr ppDropTarget);
		void GetExternal(ref object ppDispatch);
		void TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut);
		void FilterDataObject(System.Windows.Forms.IDataObject pDO, ref System.Windows.Forms.IDataObject ppDORet);
	}

	/// <summary>
	/// Lets the host hand its IDocHostUIHandler to an MSHTML document.
	/// </summary>
	[ComVisible(true), Guid("3050f3f0-98b5-11cf-bb82-00aa00bdce0b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICustomDoc
	{
		/// <summary>
		/// The document calls back into the handler given here for context menus, accelerators,
		/// host info and the rest of IDocHostUIHandler.
		/// </summary>
		void SetUIHandler(IDocHostUIHandler pUIHandler);
	}
}
