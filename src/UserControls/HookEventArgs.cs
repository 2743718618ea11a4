namespace Ralvelia.AppScan.Gui.UserControls
{
	using System;

	/// <summary>
	/// Event arguments for the hook procedure call back.
	/// </summary>
	public class HookEventArgs : EventArgs
	{
		/// <summary>
		/// Hook procedure code. 
		/// </summary>
		public int HookCode;
		/// <summary>
		/// wParam
		/// </summary>
		public IntPtr wParam;
		/// <summary>
		/// lParam
		/// </summary>
		public IntPtr lParam;
	}
}
