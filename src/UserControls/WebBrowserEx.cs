/*
 * Mouse activation and left, right and middle button-down messages go straight to DefWndProc,
 * bypassing the WebBrowser's own WndProc handling; all other messages take the normal path.
 */
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	internal class WebBrowserEx : WebBrowser
	{
		const int WM_MOUSEACTIVATE = 0x0021;
		const int WM_LBUTTONDOWN = 0x0201;
		const int WM_RBUTTONDOWN = 0x0204;
		const int WM_MBUTTONDOWN = 0x0207;
    
		protected override void WndProc(ref Message msg)
		{ 
			if(msg.Msg == WM_MOUSEACTIVATE || msg.Msg == WM_LBUTTONDOWN || msg.Msg == WM_RBUTTONDOWN || msg.Msg == WM_MBUTTONDOWN)
			{
				DefWndProc(ref msg); 
				return;
			} 
			base.WndProc(ref msg);
		} 
	}
}
