// Stand-in for the ActiproSoftware WinUICore element: a plain control that receives the mouse.
using System.Windows.Forms;

namespace ActiproSoftware.WinUICore
{
	public class UIElement : Control
	{
	}
}
