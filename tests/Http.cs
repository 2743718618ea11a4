/*
 * Test helpers that place the HTTP editor controls on a real shown form and drive them. Segment
 * turns marker strings in Content into TextSegment ranges, and Loaded builds a highlighted control
 * from those ranges. Location and Hover map document offsets to screen points and read the tooltip
 * shown there, and Item searches a context menu by item name.
 */
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting;

/// <summary>
/// Hosts the HTTP editor controls on a shown form, the way a host program joins them.
/// </summary>
internal static class Http
{
	/// <summary>
	/// Tests locate places in this text with IndexOf, so each marker must first occur where it is
	/// meant to; "one.test/x" picks the link in the first body rather than the Host value.
	/// </summary>
	public const string Content =
		"GET /a HTTP/1.1\n" +
		"Host: one.test\n" +
		"\n" +
		"HTTP/1.1 200 OK\n" +
		"Content-Type: text/html\n" +
		"\n" +
		"<p>first page, see http://one.test/x for more</p>\n" +
		"POST /b HTTP/1.1\n" +
		"Host: two.test\n" +
		"\n" +
		"HTTP/1.1 404 Not Found\n" +
		"\n" +
		"<p>second page</p>\n";

	/// <summary>
	/// The caller owns the returned form and closes it. Docking fills the client area so the view
	/// gets a real size, which Location needs to find points.
	/// </summary>
	public static Form Show(Control control)
	{
		Form form = new Form();
		form.Size = new Size(800, 600);
		control.Dock = DockStyle.Fill;
		form.Controls.Add(control);
		form.Show();
		return form;
	}

	/// <summary>
	/// The range runs from the first occurrence of from to the end of the first occurrence of to at
	/// or after it. For example, Segment("Host: one", "Host", ...) finds to at start itself and
	/// covers just those four characters. A missing from gives -1, which makes the second IndexOf
	/// throw.
	/// </summary>
	public static TextSegment Segment(string from, string to, HTTPSegmentTypes type)
	{
		int start = Content.IndexOf(from);
		return new TextSegment(start, Content.IndexOf(to, start) + to.Length - start, type);
	}

	/// <summary>
	/// An initialized control with the two requests and responses outlined, and one validation,
	/// modification, deletion and custom highlight each.
	/// </summary>
	public static RequestResponseSyntaxEditorUserControl Loaded()
	{
		RequestResponseSyntaxEditorUserControl control = new RequestResponseSyntaxEditorUserControl();
		Show(control);
		control.InitializeEditor(true);
		control.UpdateContent(Content);
		control.RequestsArrayList.Add(Segment("GET", "one.test\n", HTTPSegmentTypes.Request));
		control.RequestsArrayList.Add(Segment("POST", "two.test\n", HTTPSegmentTypes.Request));
		control.ResponseArrayList.Add(Segment("HTTP/1.1 200", "</p>", HTTPSegmentTypes.ResponseContent));
		control.ResponseArrayList.Add(Segment("HTTP/1.1 404", "second page", HTTPSegmentTypes.ResponseContent));
		control.HighlightValidationArrayList.Add(Segment("second page", "second page", HTTPSegmentTypes.ResponseContent));
		control.HighlightValidationArrayList.Add(Segment("first page", "first page", HTTPSegmentTypes.ResponseContent));
		control.RequestModificationArrayList.Add(Segment("/b", "/b", HTTPSegmentTypes.Request));
		control.RequestDeletionArrayList.Add(Segment("Host: one", "Host", HTTPSegmentTypes.Request));
		control.CustomHighlightArrayList.Add(Segment("404", "404", HTTPSegmentTypes.ResponseContent));
		control.HighlightAndOutlineContent();
		return control;
	}

	public static ToolStripMenuItem Item(ContextMenuStrip menu, string name)
	{
		return Find(menu.Items, name);
	}

	/// <summary>
	/// Searches depth first and only descends into menu items; the first match wins.
	/// </summary>
	private static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
	{
		foreach (ToolStripItem item in items)
		{
			ToolStripMenuItem menuItem = item as ToolStripMenuItem;
			if (menuItem != null && menuItem.Name == name)
				return menuItem;
			ToolStripMenuItem found = menuItem == null ? null : Find(menuItem.DropDownItems, name);
			if (found != null)
				return found;
		}
		return null;
	}

	public static EditorView View(SyntaxEditorExUserControl control)
	{
		return control.SyntaxEditorObject.SelectedView;
	}

	/// <summary>
	/// Moves the mouse over the offset in the view and lets it hover there; returns the tooltip
	/// text the handlers set.
	/// </summary>
	public static string Hover(SyntaxEditor editor, int offset)
	{
		EditorView view = editor.SelectedView;
		Point location = Location(view, offset);
		string tooltip = null;
		// Keeps the text from the last hover event, and stays null if none fires.
		EditorViewMouseEventHandler handler = delegate(object sender, EditorViewMouseEventArgs e) { tooltip = e.ToolTipText; };
		editor.ViewMouseHover += handler;
		// The move comes first so the view has a pointer position when the hover, which carries no
		// coordinates, is raised.
		Protected.Call(view, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, location.X, location.Y, 0));
		Protected.Call(view, "OnMouseHover", System.EventArgs.Empty);
		editor.ViewMouseHover -= handler;
		return tooltip;
	}

	/// <summary>
	/// A point inside the character at offset, found through the view's own mapping.
	/// </summary>
	public static Point Location(EditorView view, int offset)
	{
		// Rows are sampled every 4 pixels and skipped unless the offset lies between the row's
		// first and last character. Within a row, x is taken only where both x and x+2 map to the
		// offset, so x+1 falls inside that character rather than on its edge.
		for (int y = 1; y < view.Height; y += 4)
		{
			if (offset < view.LocationToOffset(new Point(0, y), LocationToPositionAlgorithm.Default)
				|| offset >= view.LocationToOffset(new Point(view.Width, y), LocationToPositionAlgorithm.Default))
				continue;
			for (int x = 0; x < view.Width; x += 2)
				if (view.LocationToOffset(new Point(x, y), LocationToPositionAlgorithm.Default) == offset
					&& view.LocationToOffset(new Point(x + 2, y), LocationToPositionAlgorithm.Default) == offset)
					return new Point(x + 1, y);
		}
		throw new System.ArgumentException("offset not shown: " + offset);
	}
}
