using System.Resources;
using System.Windows.Forms;
using Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting.Properties;
using Ralvelia.Utilities;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
	/// <summary>
	/// The texts of the HTTP syntax highlighting controls, read from the string table in the
	/// application's chosen culture.
	/// </summary>
	public sealed class Strings
	{
		private static readonly Strings instance = new Strings();

		private Strings()
		{
		}

		public static Strings Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// The text of key, or null when the table has none.
		/// </summary>
		public string GetString(string key)
		{
			return Resources.ResourceManager.GetString(key, Localize.Instance.CurrentCulture);
		}

		/// <summary>
		/// Gives each item and sub-item of the menu the text of prefix + "." + its name; an item the
		/// table has no text for keeps its own.
		/// </summary>
		public void SetContextMenuStripStrings(ContextMenuStrip contextMenuStrip, string prefix)
		{
			SetItemStrings(contextMenuStrip.Items, prefix);
		}

		/// <summary>
		/// Gives each child control the text of the control's name + "." + the child's name, where
		/// the table has one.
		/// </summary>
		public void SetUserControlStrings(UserControl userControl)
		{
			foreach (Control control in userControl.Controls)
			{
				string text = GetString(userControl.Name + "." + control.Name);
				if (text != null)
					control.Text = text;
			}
		}

		private void SetItemStrings(ToolStripItemCollection items, string prefix)
		{
			foreach (ToolStripItem item in items)
			{
				string text = GetString(prefix + "." + item.Name);
				if (text != null)
					item.Text = text;
				if (item is ToolStripDropDownItem)
					SetItemStrings(((ToolStripDropDownItem)item).DropDownItems, prefix);
			}
		}
	}
}
