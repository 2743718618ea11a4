using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Facts about the operating system the controls run on.
	/// </summary>
	public sealed class OSEnvironment
	{
		private OSEnvironment()
		{
		}

		/// <summary>
		/// Whether the controls are drawn with visual styles (the XP theme or later).
		/// </summary>
		public static bool IsXPTheme
		{
			get { return Application.RenderWithVisualStyles; }
		}
	}
}
