using System.Resources;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting.Properties
{
	/// <summary>
	/// The string table of the HTTP syntax highlighting controls (Resources.resx).
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceManager;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceManager == null)
					resourceManager = new ResourceManager("Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting.Properties.Resources", typeof(Resources).Assembly);
				return resourceManager;
			}
		}
	}
}
