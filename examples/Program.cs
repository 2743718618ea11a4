/*
 * Builds one window that shows the library's controls together: a side bar on the left, an HTTP
 * request-response view along the bottom, and a split container filling the rest, with a tree on
 * its left and a stack of input controls on its right. CreateHttpView fills the HTTP view with a
 * test and an original transaction and marks segments in both. Application.Run then blocks until
 * the form closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Ralvelia.AppScan.Data.Gui.UIBase.DTOs;
using Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting;
using Ralvelia.AppScan.Gui.UserControls;

namespace Example
{
	/// <summary>
	/// The library's example: its controls on one form.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for OLE features such as the clipboard
		/// and drag and drop.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// Visual styles apply only to controls created after this call, so it comes first.
			Application.EnableVisualStyles();
			Form form = new Form();
			form.Text = "Ralvelia.AppScan.Gui.UserControls";
			form.Size = new Size(1000, 740);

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

			// Docking runs from the last added control to the first. The panel takes the bottom,
			// then the list, link, label and number box stack downward from the top in that order,
			// and the prompt fills what is left.
			split.Panel2.Controls.Add(prompt);
			split.Panel2.Controls.Add(number);
			split.Panel2.Controls.Add(label);
			split.Panel2.Controls.Add(link);
			split.Panel2.Controls.Add(list);
			split.Panel2.Controls.Add(panel);

			// By the same rule, the side bar takes the whole left edge, the HTTP view takes the
			// bottom of the rest, and the split container takes the remainder.
			form.Controls.Add(split);
			form.Controls.Add(CreateHttpView());
			form.Controls.Add(sideBar);
			sideBar.Init();
			Application.Run(form);
		}

		/// <summary>
		/// The test and original request side by side, with highlights and outlined request and
		/// response content.
		/// </summary>
		private static RequestResponseSyntaxEditorUserControlContainer CreateHttpView()
		{
			string original = "GET /shop/item?id=1 HTTP/1.1\nHost: shop.example\nAccept: text/html\nCookie: session=abc\n\n"
				+ "HTTP/1.1 200 OK\nContent-Type: text/html\n\n<html>\n<body>Item 1, see http://shop.example/help</body>\n</html>\n";
			string test = original.Replace("id=1", "id=1'").Replace("Item 1", "SQL error near '");
			RequestResponseSyntaxEditorUserControlContainer http = new RequestResponseSyntaxEditorUserControlContainer();
			http.Dock = DockStyle.Bottom;
			http.Height = 330;
			http.InitializeEditorTest();
			http.InitializeEditorOriginal();
			http.UpdateContentTest(test);
			http.UpdateContentOriginal(original);
			foreach (string text in new string[] { test, original })
			{
				// Searching with the status code skips the "HTTP/1.1" of the request line. In
				// original the response starts at 87, so the request segment is (0, 86); in test
				// the added quote moves it to 88.
				int response = text.IndexOf("HTTP/1.1 200");
				// The lists are picked by string equality, which works only because the
				// replacements make test differ from original.
				ArrayList requests = text == test ? http.RequestsArrayListTest : http.RequestsArrayListOriginal;
				ArrayList responses = text == test ? http.ResponseArrayListTest : http.ResponseArrayListOriginal;
				requests.Add(new TextSegment(0, response - 1, HTTPSegmentTypes.Request));
				responses.Add(new TextSegment(response, text.Length - response - 1, HTTPSegmentTypes.ResponseContent));
			}
			// 5, 9 and 6 are the lengths of "id=1'", "SQL error" and "Cookie".
			http.RequestModificationArrayListTest.Add(new TextSegment(test.IndexOf("id=1'"), 5, HTTPSegmentTypes.Request));
			http.HighlightValidationArrayListTest.Add(new TextSegment(test.IndexOf("SQL error"), 9, HTTPSegmentTypes.ResponseContent));
			http.RequestDeletionArrayListOriginal.Add(new TextSegment(original.IndexOf("Cookie"), 6, HTTPSegmentTypes.Request));
			http.HighlightAndOutlineContentTest();
			http.HighlightAndOutlineContentOriginal();
			http.ControlMode = RequestResponseMode.TestAndOriginalRequest;
			http.PrepareVirtualSpace();
			return http;
		}
	}
}
