using System.Globalization;

namespace Ralvelia.Utilities
{
	/// <summary>
	/// Holds the application's one chosen culture.
	/// </summary>
	public sealed class Localize
	{
		private static readonly Localize instance = new Localize();
		private CultureInfo currentCulture = CultureInfo.CurrentUICulture;

		private Localize()
		{
		}

		public static Localize Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// Gets/Sets the culture the application shows its text and numbers in.
		/// </summary>
		public CultureInfo CurrentCulture
		{
			get { return currentCulture; }
			set { currentCulture = value; }
		}
	}
}
