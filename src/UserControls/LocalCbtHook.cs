using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Event arguments of a CBT hook notification about one window.
	/// </summary>
	public class CbtEventArgs : EventArgs
	{
		private IntPtr handle;
		private bool isDialogWindow;

		public CbtEventArgs(IntPtr handle, bool isDialogWindow)
		{
			this.handle = handle;
			this.isDialogWindow = isDialogWindow;
		}

		/// <summary>
		/// The window the notification is about.
		/// </summary>
		public IntPtr Handle
		{
			get { return handle; }
		}

		/// <summary>
		/// Whether the window is of the dialog class (#32770), as a message box is.
		/// </summary>
		public bool IsDialogWindow
		{
			get { return isDialogWindow; }
		}
	}

	/// <summary>
	/// A WH_CBT hook on the current thread that reports the creation, destruction and activation
	/// of its windows while it is installed.
	/// </summary>
	public class LocalCbtHook
	{
		public delegate void CbtEventHandler(object sender, CbtEventArgs e);

		public event CbtEventHandler WindowCreated;
		public event CbtEventHandler WindowDestroyed;
		public event CbtEventHandler WindowActivated;

		private delegate int HookProc(int code, IntPtr wParam, IntPtr lParam);

		private const int WH_CBT = 5;
		private const int HCBT_CREATEWND = 3;
		private const int HCBT_DESTROYWND = 4;
		private const int HCBT_ACTIVATE = 5;

		/// <summary>
		/// Kept in a field so the delegate is not collected while the native hook calls it.
		/// </summary>
		private HookProc filterFunc;
		private IntPtr hhook = IntPtr.Zero;

		[DllImport("user32.dll")] private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);
		[DllImport("user32.dll")] private static extern int UnhookWindowsHookEx(IntPtr hhook);
		[DllImport("user32.dll")] private static extern int CallNextHookEx(IntPtr hhook, int code, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll", CharSet=CharSet.Unicode)] private static extern int GetClassName(IntPtr hwnd, StringBuilder lpClassName, int nMaxCount);
		[DllImport("kernel32.dll")] private static extern int GetCurrentThreadId();

		public LocalCbtHook()
		{
			filterFunc = new HookProc(CoreHookProc);
		}

		public void Install()
		{
			hhook = SetWindowsHookEx(WH_CBT, filterFunc, IntPtr.Zero, GetCurrentThreadId());
		}

		public void Uninstall()
		{
			UnhookWindowsHookEx(hhook);
			hhook = IntPtr.Zero;
		}

		private int CoreHookProc(int code, IntPtr wParam, IntPtr lParam)
		{
			// For these three codes wParam is the handle of the window concerned.
			switch (code)
			{
				case HCBT_CREATEWND:
					Raise(WindowCreated, wParam);
					break;
				case HCBT_DESTROYWND:
					Raise(WindowDestroyed, wParam);
					break;
				case HCBT_ACTIVATE:
					Raise(WindowActivated, wParam);
					break;
			}
			return CallNextHookEx(hhook, code, wParam, lParam);
		}

		private void Raise(CbtEventHandler handler, IntPtr hwnd)
		{
			if (handler == null)
				return;
			StringBuilder className = new StringBuilder(256);
			GetClassName(hwnd, className, className.Capacity);
			handler(this, new CbtEventArgs(hwnd, className.ToString() == "#32770"));
		}
	}
}
