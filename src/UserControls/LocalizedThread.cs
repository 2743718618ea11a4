using System.Threading;
using Ralvelia.Utilities;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// A simple extender class to the Thread class that creates a thread with the culture info from
	/// the localization class.  This is very useful when dealing with culture info in specific localized languages.
	/// </summary>

	public class LocalizedThread
	{
		private Thread thread;
		
		public LocalizedThread(ThreadStart start)
		{
			thread = new Thread(start);
			// The thread takes both its formatting culture and its resource-lookup culture from
			// the application's one chosen culture, so numbers and translated text agree.
			thread.CurrentCulture = Localize.Instance.CurrentCulture;
			thread.CurrentUICulture = Localize.Instance.CurrentCulture;
		}

		public LocalizedThread(ParameterizedThreadStart start)
		{
			thread = new Thread(start);
			thread.CurrentCulture = Localize.Instance.CurrentCulture;
			thread.CurrentUICulture = Localize.Instance.CurrentCulture;
		}

		public Thread Thread
		{
			get { return thread; }
		}
	}
}
