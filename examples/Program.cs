using System;
using System.Drawing;
using System.Windows.Forms;
using Ralvelia.AppScan.Gui.UserControls;

namespace Example
{
	/// <summary>
	/// The library's example: its controls on one form.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Form form = new Form();
			form.Text = "Ralvelia.AppScan.Gui.UserControls";
			form.Size = new Size(900, 600);

			SideBar sideBar = new SideBar();
			sideBar.Dock = DockStyle.Left;
			sideBar.TitleLabelText = "Views";
			sideBar.Buttons.Add(new SideBarButton()).Title = "Scan";
			sideBar.Buttons.Add(new SideBarButton()).Title = "Report";

			SplitContainerEx split = new SplitContainerEx();
			split.Dock = DockStyle.Fill;

			TreeViewEx tree = new TreeViewEx();
			tree.Dock = DockStyle.Fill;
			TreeNodeWithPaint node = new TreeNodeWithPaint("Site");
			node.Suffix = " (3 issues)";
			node.SuffixColor = Color.Red;
			tree.Nodes.Add(node);
			split.Panel1.Controls.Add(tree);

			ListViewEx list = new ListViewEx();
			list.Dock = DockStyle.Top;
			list.CheckBoxes = true;
			list.Columns.Add("Test", 200);
			ListViewItemEx item = new ListViewItemEx("Mixed");
			item.Intermidate = true;
			list.Items.Add(item);
			list.Items.Add(new ListViewItemEx("Plain"));

			LinkLabelWithImage link = new LinkLabelWithImage();
			link.Dock = DockStyle.Top;
			link.linkLabelText = "Open the report";

			LabelEx label = new LabelEx();
			label.Dock = DockStyle.Top;
			label.TextOriginal = "A label whose text is cut with an ellipsis when it is wider than the control";

			NumericTextBox number = new NumericTextBox();
			number.Dock = DockStyle.Top;

			PromptedRichTextBox prompt = new PromptedRichTextBox();
			prompt.Dock = DockStyle.Fill;
			prompt.PromptText = "Type a note here";

			PanelEx panel = new PanelEx();
			panel.Dock = DockStyle.Bottom;
			panel.Height = 40;

			split.Panel2.Controls.Add(prompt);
			split.Panel2.Controls.Add(number);
			split.Panel2.Controls.Add(label);
			split.Panel2.Controls.Add(link);
			split.Panel2.Controls.Add(list);
			split.Panel2.Controls.Add(panel);

			form.Controls.Add(split);
			form.Controls.Add(sideBar);
			sideBar.Init();
			Application.Run(form);
		}
	}
}
