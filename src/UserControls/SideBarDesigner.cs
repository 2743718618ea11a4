using System.Windows.Forms.Design;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// The designer of the SideBar control.
	/// </summary>
	public class SideBarDesigner : ControlDesigner
	{
	}
}
