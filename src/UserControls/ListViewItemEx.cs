using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// A list view item whose check box can show the mixed (intermediate) state in a ListViewEx.
	/// </summary>
	public class ListViewItemEx : ListViewItem
	{
		private bool intermidate;

		public ListViewItemEx(string text) : base(text)
		{
		}

		/// <summary>
		/// Gets/Sets if the check box is drawn mixed.
		/// </summary>
		public bool Intermidate
		{
			get { return intermidate; }
			set { intermidate = value; }
		}
	}
}
