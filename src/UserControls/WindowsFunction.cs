/*
 * Collects the list view message, style and notification numbers, three SendMessage overloads, and
 * the structures those messages carry, laid out sequentially to match their native counterparts
 * for marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// The list view messages, styles and notifications of comctl32 that VirtualListView sends
	/// and receives.
	/// </summary>
	public sealed class WindowsFunction
	{
		/// <summary>
		/// With this style the list view stores no items: LVM_SETITEMCOUNT sets how many rows there
		/// are, and the control asks for each row's text through LVN_GETDISPINFO.
		/// </summary>
		public const int LVS_OWNERDATA = 0x1000;

		public const int LVM_FIRST = 0x1000;
		public const int LVM_GETITEMRECT = LVM_FIRST + 14;
		public const int LVM_SETITEMSTATE = LVM_FIRST + 43;
		public const int LVM_SETITEMCOUNT = LVM_FIRST + 47;

		public const int LVIF_TEXT = 0x0001;
		public const int LVIF_IMAGE = 0x0002;
		public const int LVIF_STATE = 0x0008;
		public const int LVIF_INDENT = 0x0010;
		public const int LVIS_SELECTED = 0x0002;

		public const int WM_NOTIFY = 0x004E;
		/// <summary>
		/// 0x204E is WM_NOTIFY as Windows Forms reflects it back to the child control that sent it.
		/// </summary>
		public const int OCM_NOTIFY = 0x2000 + WM_NOTIFY;

		/// <summary>
		/// Notification codes are negative and are compared against NMHDR.code; for example,
		/// LVN_GETDISPINFOW, the Unicode form, is -177.
		/// </summary>
		public const int LVN_FIRST = -100;
		public const int LVN_BEGINDRAG = LVN_FIRST - 9;
		public const int LVN_BEGINRDRAG = LVN_FIRST - 11;
		public const int LVN_GETDISPINFOW = LVN_FIRST - 77;

		private WindowsFunction()
		{
		}

		[DllImport("user32.dll", CharSet=CharSet.Unicode)]
		public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		/// <summary>
		/// For LVM_GETITEMRECT, left is read on input as the part of the item to measure, and the
		/// whole RECT is filled on return.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Unicode)]
		public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref RECT lParam);

		[DllImport("user32.dll", CharSet=CharSet.Unicode)]
		public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}

	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
	public struct LVITEM
	{
		public uint mask;
		public int iItem;
		public int iSubItem;
		public uint state;
		public uint stateMask;
		public IntPtr pszText;
		public int cchTextMax;
		public int iImage;
		public IntPtr lParam;
		public int iIndent;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct NMHDR
	{
		public IntPtr hwndFrom;
		public IntPtr idFrom;
		public int code;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct LVDISPINFO
	{
		public NMHDR hdr;
		public LVITEM item;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct NMLISTVIEW
	{
		public NMHDR hdr;
		public int iItem;
		public int iSubItem;
		public uint uNewState;
		public uint uOldState;
		public uint uChanged;
		public int ptActionX;
		public int ptActionY;
		public IntPtr lParam;
	}
}
