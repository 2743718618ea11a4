/*
 * Tests the application's Windows Forms controls by building each control, driving it and checking
 * the properties, events or pixels that result. Most tests never show a window: they call the
 * control's protected event and message methods through Protected.Call with hand-made event
 * arguments or messages. Painting is checked by drawing the control into a Bitmap and reading
 * single pixels. Tests that need a window handle or real node and item bounds put the control on a
 * Form, Show it, and Close it at the end. Each test builds its own controls. The registry value
 * and the Localize culture that two tests change are removed or restored before those tests end.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Ralvelia.AppScan.Gui.UserControls;
using Ralvelia.Utilities;
using Xunit;

public class SplitContainerTests
{
	/// <summary>
	/// Searches the control tree depth first for the first PictureBox: each child is checked before
	/// its own children are searched. It returns null when there is none, so the tests that use the
	/// result fail with a NullReferenceException if the strip image is missing.
	/// </summary>
	private static PictureBox StripImage(Control control)
	{
		foreach (Control child in control.Controls)
		{
			if (child is PictureBox)
				return (PictureBox)child;
			PictureBox found = StripImage(child);
			if (found != null)
				return found;
		}
		return null;
	}

	[Fact]
	public void ClickingTheStripImageCollapsesAndExpandsThePanelToCollapse()
	{
		SplitContainerEx split = new SplitContainerEx();
		PictureBox strip = StripImage(split);
		// The strip already shows an image right after construction, with no property set.
		Assert.NotNull(strip.Image);

		// With the default PanelToCollapse, each click on the strip toggles Panel1: the first
		// click collapses it and the second shows it again.
		Protected.Call(strip, "OnClick", EventArgs.Empty);
		Assert.True(split.SplitContainer.Panel1Collapsed);
		Protected.Call(strip, "OnClick", EventArgs.Empty);
		Assert.False(split.SplitContainer.Panel1Collapsed);

		// After switching to Panel2, one click collapses Panel2 and leaves Panel1 shown, so the
		// strip follows the current setting.
		split.PanelToCollapse = SplitContainerEx.SpliterPanels.Panel2;
		Protected.Call(strip, "OnClick", EventArgs.Empty);
		Assert.True(split.SplitContainer.Panel2Collapsed);
		Assert.False(split.SplitContainer.Panel1Collapsed);
	}

	[Fact]
	public void UserPanelsLeaveTheStripOnTheSideThatStaysVisible()
	{
		SplitContainerEx split = new SplitContainerEx();
		// While Panel1 is the panel to collapse, the user's Panel1 is the split container's own
		// panel. The user's Panel2 sits two levels inside SplitContainer.Panel2, so the collapse
		// strip shares the side that stays visible.
		Assert.Same(split.SplitContainer.Panel1, split.Panel1);
		Assert.NotSame(split.SplitContainer.Panel2, split.Panel2);
		Assert.Same(split.SplitContainer.Panel2, split.Panel2.Parent.Parent);

		// Choosing Panel2 as the panel to collapse moves that nesting to the other side: the
		// user's Panel2 becomes the container's own panel and Panel1 becomes the wrapped one.
		split.PanelToCollapse = SplitContainerEx.SpliterPanels.Panel2;
		Assert.Same(split.SplitContainer.Panel2, split.Panel2);
		Assert.NotSame(split.SplitContainer.Panel1, split.Panel1);

		split.Orientation = Orientation.Horizontal;
		Assert.Equal(Orientation.Horizontal, split.SplitContainer.Orientation);
		PictureBox arrow = StripImage(split);
		// In horizontal orientation the arrow image is expected to be 70 by 8 pixels and to lie
		// wholly inside its parent's client area.
		Assert.Equal(new Size(70, 8), arrow.Size);
		Assert.True(arrow.Parent.ClientRectangle.Contains(arrow.Bounds));
		// A fixed splitter is expected to switch the SpliterEx to SpliterTypes.None, the type that
		// the next test draws without grip dots.
		split.IsSplitterFixed = true;
		Assert.Equal(SpliterEx.SpliterTypes.None, ((SpliterEx)split.SplitContainer).SpliterType);
		split.HideCollapseIcon = true;
		// Hiding the collapse icon is checked on the image's parent, so the whole strip holding
		// the PictureBox must be hidden.
		Assert.False(StripImage(split).Parent.Visible);
	}

	[Fact]
	public void SpliterExPaintsGripDotsOnlyWhenItIsASplitBar()
	{
		SpliterEx spliter = new SpliterEx();
		spliter.Size = new Size(200, 100);
		spliter.SpliterType = SpliterEx.SpliterTypes.Single;
		// SplitterRectangle is read while the type is Single. Only pixels inside it are compared,
		// so the test passes if any grip pixel differs on the bar and ignores the rest of the
		// control.
		Rectangle bar = spliter.SplitterRectangle;
		Bitmap single = new Bitmap(200, 100);
		spliter.DrawToBitmap(single, new Rectangle(0, 0, 200, 100));
		spliter.SpliterType = SpliterEx.SpliterTypes.None;
		Bitmap none = new Bitmap(200, 100);
		spliter.DrawToBitmap(none, new Rectangle(0, 0, 200, 100));

		Assert.True(Differs(single, none, bar));
	}

	/// <summary>
	/// Compares two bitmaps pixel by pixel over the area, column by column, and returns at the
	/// first mismatch. An empty area gives false. Both bitmaps must cover the area, or GetPixel
	/// throws.
	/// </summary>
	internal static bool Differs(Bitmap a, Bitmap b, Rectangle area)
	{
		for (int x = area.Left; x < area.Right; x++)
			for (int y = area.Top; y < area.Bottom; y++)
				if (a.GetPixel(x, y) != b.GetPixel(x, y))
					return true;
		return false;
	}

	[Fact]
	public void SplitContainerControlCollapsesAndOpens()
	{
		SplitContainerControl split = new SplitContainerControl();
		split.Size = new Size(300, 200);
		// 120 is the distance that both splitter tests expect back after the collapsed panel is
		// opened again.
		split.SplitterDistance = 120;
		split.PanelToCollapse = split.Panel2;

		// Collapse is called twice before Open. Open must still return the splitter to 120, so a
		// second Collapse must not replace the distance kept by the first.
		split.Collapse();
		split.Collapse();
		Assert.True(split.IsCollapsed);
		split.Open();
		Assert.False(split.IsCollapsed);
		Assert.Equal(120, split.SplitterDistance);
	}

	[Fact]
	public void ClickInTheMiddleZoneOfTheSplitterTogglesTheCollapse()
	{
		SplitContainerControl split = new SplitContainerControl();
		split.Size = new Size(300, 200);
		split.SplitterDistance = 120;
		split.PanelToCollapse = split.Panel1;
		Bitmap canvas = new Bitmap(300, 200);
		// middle is half the splitter's height, the vertical centre of the bar. x = 121 lies just
		// right of the splitter's start at 120, so the point falls on the bar.
		int middle = split.SplitterRectangle.Height / 2;

		// The mouse is moved onto the point before the click, as a real pointer would be, and the
		// click is made at the same point.
		Protected.Call(split, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 121, middle, 0));
		Protected.Call(split, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 121, middle, 0));
		split.DrawToBitmap(canvas, new Rectangle(0, 0, 300, 200));
		Assert.True(split.IsCollapsed);

		// Once Panel1 is collapsed, the splitter is expected at the left edge. The reopening click
		// is therefore at x = 1, at the same middle height, and must restore 120.
		Protected.Call(split, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, middle, 0));
		Assert.False(split.IsCollapsed);
		Assert.Equal(120, split.SplitterDistance);

		// y = 5, near the top of the bar, is outside the middle zone, so this click must leave the
		// panel open.
		Protected.Call(split, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 121, 5, 0));
		Protected.Call(split, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 121, 5, 0));
		split.DrawToBitmap(canvas, new Rectangle(0, 0, 300, 200));
		Assert.False(split.IsCollapsed);
	}
}

public class ListAndTreeTests
{
	[Fact]
	public void IntermidateItemsAreDrawnWithAMixedCheckBox()
	{
		ListViewEx list = new ListViewEx();
		list.CheckBoxes = true;
		list.Columns.Add("Name", 100);
		ListViewItemEx mixed = new ListViewItemEx("a");
		mixed.Intermidate = true;
		list.Items.Add(mixed);
		Bitmap canvas = new Bitmap(100, 20);
		using (Graphics g = Graphics.FromImage(canvas))
		{
			// With ThreeState at its default, a mixed item is expected to be drawn by the control
			// itself, so DrawDefault stays false.
			DrawListViewItemEventArgs own = new DrawListViewItemEventArgs(g, mixed, new Rectangle(0, 0, 100, 20), 0, ListViewItemStates.Default);
			Protected.Call(list, "OnDrawItem", own);
			Assert.False(own.DrawDefault);

			// Once ThreeState is off, the same mixed item falls back to default drawing, so the
			// mixed box depends on both flags.
			list.ThreeState = false;
			DrawListViewItemEventArgs plain = new DrawListViewItemEventArgs(g, mixed, new Rectangle(0, 0, 100, 20), 0, ListViewItemStates.Default);
			Protected.Call(list, "OnDrawItem", plain);
			Assert.True(plain.DrawDefault);
		}
	}

	[Fact]
	public void ReadOnlyTreeRefusesSelectionAndChecksButAllowsTheFirstSelectionWhenEnabled()
	{
		TreeViewEx tree = new TreeViewEx();
		TreeNode a = tree.Nodes.Add("a");
		TreeNode b = tree.Nodes.Add("b");
		// Read-only mode is expected to grey the text with SystemColors.GrayText.
		tree.ReadOnly = true;
		Assert.Equal(SystemColors.GrayText, tree.ForeColor);

		// While read-only with EnableReadOnlyFirstSelection off, every selection is cancelled.
		TreeViewCancelEventArgs select = new TreeViewCancelEventArgs(a, false, TreeViewAction.ByMouse);
		Protected.Call(tree, "OnBeforeSelect", select);
		Assert.True(select.Cancel);

		// With the flag on, the first selection is allowed while no node is selected. After a is
		// selected, a move to b is cancelled again.
		tree.EnableReadOnlyFirstSelection = true;
		select = new TreeViewCancelEventArgs(a, false, TreeViewAction.ByMouse);
		Protected.Call(tree, "OnBeforeSelect", select);
		Assert.False(select.Cancel);
		tree.SelectedNode = a;
		select = new TreeViewCancelEventArgs(b, false, TreeViewAction.ByMouse);
		Protected.Call(tree, "OnBeforeSelect", select);
		Assert.True(select.Cancel);

		// Checking a node is refused in read-only mode whatever the first-selection flag is.
		TreeViewCancelEventArgs check = new TreeViewCancelEventArgs(b, false, TreeViewAction.ByMouse);
		Protected.Call(tree, "OnBeforeCheck", check);
		Assert.True(check.Cancel);
	}

	[Fact]
	public void AClickOnTheSuffixSelectsItsNode()
	{
		// The tree is put on a shown form so that its nodes get real bounds. node.Bounds covers
		// only the text "site", so a point 10 pixels past its right edge lands on the painted
		// suffix.
		Form form = new Form();
		TreeViewEx tree = new TreeViewEx();
		tree.Size = new Size(300, 200);
		form.Controls.Add(tree);
		tree.Nodes.Add("first");
		TreeNodeWithPaint node = new TreeNodeWithPaint("site");
		node.Suffix = " (3 issues)";
		tree.Nodes.Add(node);
		form.Show();
		Rectangle text = node.Bounds;

		Protected.Call(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, text.Right + 10, text.Top + text.Height / 2, 0));

		Assert.Same(node, tree.SelectedNode);
		form.Close();
	}
}

public class VirtualListViewTests
{
	[Fact]
	public void RowsChangeKeepsItemCountAndSortingSortsThem()
	{
		// ItemCount must follow every change to VirtualItems: after b, c and an insert of a at 0
		// it is 3. Removing index 1, "b", leaves a and c, a count of 2.
		VirtualListView list = new VirtualListView();
		list.VirtualItems.Add("b");
		list.VirtualItems.Add("c");
		list.VirtualItems.Insert(0, "a");
		Assert.Equal(3, list.ItemCount);
		list.VirtualItems.RemoveAt(1);
		Assert.Equal(2, list.ItemCount);

		// With "0" added the items are a, c, 0. Ascending Sorting puts "0" first. The later
		// AddRange must keep the order, placing "1" at index 1 to give 0, 1, a, c, a count of 4.
		list.VirtualItems.Add("0");
		list.Sorting = SortOrder.Ascending;
		Assert.Equal("0", ((ListViewItem)list.VirtualItems[0]).Text);
		list.VirtualItems.AddRange(new ListViewItem[] { new ListViewItem("1") });
		Assert.Equal("1", ((ListViewItem)list.VirtualItems[1]).Text);
		Assert.Equal(4, list.ItemCount);

		list.VirtualItems.Clear();
		Assert.Equal(0, list.ItemCount);

		// After Clear and one Add, the handle is recreated on a shown form. The count is read
		// before Close and must still be 1.
		list.VirtualItems.Add("x");
		Form form = new Form();
		form.Controls.Add(list);
		form.Show();
		Protected.Call(list, "RecreateHandle");
		int count = list.ItemCount;
		form.Close();
		Assert.Equal(1, count);
	}

	[Fact]
	public void ItemsAndIconViewsAreRefused()
	{
		VirtualListView list = new VirtualListView();
		// Reading Items throws, the two icon views and GetItemRect throw ArgumentException, and
		// the List view is accepted.
		Assert.Throws<InvalidOperationException>(delegate { object items = list.Items; });
		Assert.Throws<ArgumentException>(delegate { list.View = View.LargeIcon; });
		Assert.Throws<ArgumentException>(delegate { list.View = View.SmallIcon; });
		Assert.Throws<ArgumentException>(delegate { list.GetItemRect(0); });
		list.View = View.List;
		Assert.Equal(View.List, list.View);
	}

	[Fact]
	public void TheDefaultSorterRefusesAnythingButListViewItems()
	{
		VirtualListView list = new VirtualListView();
		// Plain strings are added as objects. The default sorter is expected to accept only
		// ListViewItem, so sorting them throws; ThrowsAny also allows exceptions derived from
		// InvalidOperationException.
		list.VirtualItems.Add((object)"not an item");
		list.VirtualItems.Add((object)"another");
		Assert.ThrowsAny<InvalidOperationException>(delegate { list.Sorting = SortOrder.Descending; });
	}

	[Fact]
	public void DisplayInfoIsGivenForEachItemAndNothingForARowPastThem()
	{
		VirtualListView list = new VirtualListView();
		list.Columns.Add("Name");
		list.Columns.Add("Size");
		list.VirtualItems.Add(new ListViewItem("a"));
		// ItemCount is 2 with a single item. Row 0, column 0 gives "a". Column 1 has no subitem
		// and row 1 has no item, so both give "".
		list.ItemCount = 2;
		Assert.Equal("a", AskForText(list, 0, 0));
		Assert.Equal("", AskForText(list, 0, 1));
		Assert.Equal("", AskForText(list, 1, 0));
	}

	/// <summary>
	/// Acts as the native list view asking for a cell's text. It builds an LVDISPINFO for the row
	/// and column with the text mask and a 32-byte unmanaged buffer, which holds 16 UTF-16
	/// characters of 2 bytes each. It then passes the structure to WndProc as a reflected
	/// notification.
	/// </summary>
	private static string AskForText(VirtualListView list, int row, int column)
	{
		LVDISPINFO info = new LVDISPINFO();
		info.hdr.code = WindowsFunction.LVN_GETDISPINFOW;
		info.item.iItem = row;
		info.item.iSubItem = column;
		info.item.mask = WindowsFunction.LVIF_TEXT;
		info.item.cchTextMax = 16;
		info.item.pszText = Marshal.AllocHGlobal(32);
		// The buffer starts with a terminating zero, so a request that the control leaves
		// unanswered reads back as "".
		Marshal.WriteInt16(info.item.pszText, 0);
		IntPtr notice = Marshal.AllocHGlobal(Marshal.SizeOf(info));
		// The structure is copied into unmanaged memory, and afterwards only pszText is read. This
		// works because the copy holds the same buffer pointer, so text written by the control
		// lands in the buffer read below.
		Marshal.StructureToPtr(info, notice, false);
		// The native list view asks through a reflected WM_NOTIFY.
		Protected.Call(list, "WndProc", Message.Create(IntPtr.Zero, WindowsFunction.OCM_NOTIFY, IntPtr.Zero, notice));
		string text = Marshal.PtrToStringUni(info.item.pszText);
		// Both unmanaged blocks are freed by hand once the text has been copied into a managed
		// string.
		Marshal.FreeHGlobal(info.item.pszText);
		Marshal.FreeHGlobal(notice);
		return text;
	}
}

public class TextControlsTests
{
	[Fact]
	public void PromptTextIsTrimmedAndFocusingSelectsTheTextAndRaisesGotFocus()
	{
		PromptedRichTextBox box = new PromptedRichTextBox();
		// The prompt is expected to have its outer spaces trimmed, "  Type here " becoming "Type
		// here", and PromptFont defaults to the box's own Font object.
		box.PromptText = "  Type here ";
		box.PromptForeColor = Color.Blue;
		Assert.Equal("Type here", box.PromptText);
		Assert.Same(box.Font, box.PromptFont);

		box.Text = "hello";
		// With FocusSelect on, entering the box selects the whole text, all 5 characters of
		// "hello". The GotFocus handler is added after Enter, so only the direct OnGotFocus call
		// counts and it must raise the event exactly once.
		box.FocusSelect = true;
		Protected.Call(box, "OnEnter", EventArgs.Empty);
		Assert.Equal(5, box.SelectionLength);
		int gotFocus = 0;
		box.GotFocus += delegate { gotFocus++; };
		Protected.Call(box, "OnGotFocus", EventArgs.Empty);
		Assert.Equal(1, gotFocus);
	}

	[Fact]
	public void NumericTextBoxTakesDigitsSeparatorsTheSignAndASpaceOnlyWhenAllowed()
	{
		NumericTextBox box = new NumericTextBox();
		// The separators and the sign come from the current culture, so the accepted characters
		// follow whatever culture the tests run under.
		NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
		// A letter is refused, and so is a space while AllowSpace is off; Handled set to true
		// means the key press is swallowed.
		foreach (char c in "a ")
		{
			KeyPressEventArgs refused = new KeyPressEventArgs(c);
			Protected.Call(box, "OnKeyPress", refused);
			Assert.True(refused.Handled);
		}
		box.AllowSpace = true;
		// With AllowSpace on, a digit, backspace, a space, the decimal and group separators and
		// the negative sign must all pass, with Handled left false.
		foreach (char c in "7\b " + format.NumberDecimalSeparator + format.NumberGroupSeparator + format.NegativeSign)
		{
			KeyPressEventArgs taken = new KeyPressEventArgs(c);
			Protected.Call(box, "OnKeyPress", taken);
			Assert.False(taken.Handled);
		}
		// The text "42" must read back as 42 both as an int and as a decimal.
		box.Text = "42";
		Assert.Equal(42, box.IntValue);
		Assert.Equal(42m, box.DecimalValue);
	}

	[Fact]
	public void LabelExCutsTheTextWithDotsToFitItsWidth()
	{
		LabelEx label = new LabelEx();
		// At 60 pixels wide the text cannot fit. After painting, Text must end in "..." and the
		// part before the dots must be a prefix of TextOriginal.
		label.Size = new Size(60, 20);
		label.TextOriginal = "A long text that cannot fit";
		Bitmap canvas = new Bitmap(60, 20);
		label.DrawToBitmap(canvas, new Rectangle(0, 0, 60, 20));
		Assert.EndsWith("...", label.Text);
		Assert.StartsWith(label.Text.Substring(0, label.Text.Length - 3), label.TextOriginal);

		// At 2000 pixels the whole original fits, so after painting again Text must equal
		// TextOriginal: the cut is undone on a wider label.
		label.Width = 2000;
		label.DrawToBitmap(new Bitmap(2000, 20), new Rectangle(0, 0, 2000, 20));
		Assert.Equal(label.TextOriginal, label.Text);
	}

	[Fact]
	public void ArrowKeysAreInputKeysOfTheButton()
	{
		ButtonWithArrowKeyEvents button = new ButtonWithArrowKeyEvents();
		// IsInputKey must return true for each arrow key, so arrow presses reach the button's key
		// events instead of moving focus between controls.
		foreach (Keys key in new Keys[] { Keys.Left, Keys.Right, Keys.Up, Keys.Down })
			Assert.True((bool)Protected.Call(button, "IsInputKey", key));
	}

	[Fact]
	public void LinkLabelWithImageHighlightsOnHoverAndRaisesClickedFromTheArea()
	{
		LinkLabelWithImage link = new LinkLabelWithImage();
		// linkLabelText is a public field and is set directly here.
		link.linkLabelText = "Open";
		Bitmap normal = new Bitmap(4, 4);
		Bitmap hover = new Bitmap(4, 4);
		link.Image = normal;
		link.HoverImage = hover;
		link.SetTooltip("tip");
		int clicked = 0;
		link.LinkLabelWithImageClicked += delegate { clicked++; };

		// Entering swaps in HighlightColor and the hover image; leaving restores NoHighlightColor
		// and the normal image.
		Protected.Call(link, "OnMouseEnter", EventArgs.Empty);
		Assert.Equal(link.LinkLabelEx.HighlightColor, link.LinkLabelEx.LinkColor);
		Assert.Same(hover, link.LinkLabelEx.Image);
		Protected.Call(link, "OnMouseLeave", EventArgs.Empty);
		Assert.Equal(link.LinkLabelEx.NoHighlightColor, link.LinkLabelEx.LinkColor);
		Assert.Same(normal, link.LinkLabelEx.Image);

		// A click on the outer control and a click on the inner LinkLabelEx each raise
		// LinkLabelWithImageClicked, bringing the count to 2.
		Protected.Call(link, "OnClick", EventArgs.Empty);
		Protected.Call(link.LinkLabelEx, "OnClick", EventArgs.Empty);
		Assert.Equal(2, clicked);
		Form form = new Form();
		form.Controls.Add(link);
		form.Show();
		// The mouse is pressed and released on the link text, then on the image beside it.
		foreach (int x in new int[] { link.LinkLabelEx.Width - 6, 5 })
		{
			// The position puts y in the high 16 bits and x in the low 16 bits, and the division
			// happens before the shift. For a link 17 pixels high and 60 wide, the first point is
			// y 8 and x 54, giving 8 << 16 | 54.
			IntPtr at = (IntPtr)((link.LinkLabelEx.Height / 2 << 16) | x);
			Protected.Call(link.LinkLabelEx, "WndProc", Message.Create(link.LinkLabelEx.Handle, 0x201, (IntPtr)1, at));
			Protected.Call(link.LinkLabelEx, "WndProc", Message.Create(link.LinkLabelEx.Handle, 0x202, IntPtr.Zero, at));
		}
		// Each press and release pair must raise the event once, so the two points take the count
		// from 2 to 4.
		Assert.Equal(4, clicked);
		form.Close();
		// Tooltip must return the text given to SetTooltip, and setting Bold must make
		// LinkLabelEx's font bold.
		Assert.Equal("tip", link.Tooltip);
		link.LinkLabelEx.Bold = true;
		Assert.True(link.LinkLabelEx.Font.Bold);
	}
}

public class PaintedControlsTests
{
	[Fact]
	public void PictureBoxWithProportionCapsTheImageKeepingItsProportions()
	{
		PictureBoxWithProportion box = new PictureBoxWithProportion();
		// A 20000 by 5000 image is expected to be scaled to 10000 by 2500, halving both sides so
		// the 4 to 1 proportion stays. A 300 by 200 image is kept unchanged, and null is stored as
		// null.
		box.PBImage = new Bitmap(20000, 5000);
		Assert.Equal(new Size(10000, 2500), box.PBImage.Size);
		box.PBImage = new Bitmap(300, 200);
		Assert.Equal(new Size(300, 200), box.PBImage.Size);
		box.PBImage = null;
		Assert.Null(box.PBImage);
	}

	[Fact]
	public void PanelExPaintsItsGradientBetweenItsTwoColours()
	{
		PanelEx panel = new PanelEx();
		Bitmap first = new Bitmap(panel.Width, panel.Height);
		panel.DrawToBitmap(first, new Rectangle(Point.Empty, panel.Size));
		panel.Width += 10;
		Bitmap resized = new Bitmap(panel.Width, panel.Height);
		panel.DrawToBitmap(resized, new Rectangle(Point.Empty, panel.Size));
		// A vertical gradient does not change with the width, so a wider panel paints the same rows.
		Assert.Equal(resized.GetPixel(25, 3), first.GetPixel(25, 3));
		// With red at the top and blue at the bottom of a vertical gradient, row 3 must be redder
		// than blue and row 96 bluer than red. Row 0 is checked separately for the top line drawn
		// in PenTopColor, black here.
		panel.Size = new Size(50, 100);
		panel.ColorHigh = Color.Red;
		panel.ColorLow = Color.Blue;
		panel.GradientMode = LinearGradientMode.Vertical;
		panel.PenTopColor = Color.Black;
		Bitmap canvas = new Bitmap(50, 100);
		panel.DrawToBitmap(canvas, new Rectangle(0, 0, 50, 100));
		Color top = canvas.GetPixel(25, 3);
		Color bottom = canvas.GetPixel(25, 96);
		Assert.True(top.R > top.B);
		Assert.True(bottom.B > bottom.R);
		Assert.Equal(Color.Black.ToArgb(), canvas.GetPixel(25, 0).ToArgb());
	}

	[Fact]
	public void ScanPanelCurvedControlsAndEtchedLinePaint()
	{
		ScanPanel scan = new ScanPanel();
		scan.Size = new Size(60, 40);
		scan.IsInfo = true;
		scan.BorderColor = Color.Green;
		// ScanPanel, and CurvedPanel below, are only drawn, so for them the test checks only that
		// painting does not throw.
		scan.DrawToBitmap(new Bitmap(60, 40), new Rectangle(0, 0, 60, 40));

		CurvedUserControl curved = new CurvedUserControl();
		curved.Size = new Size(60, 40);
		curved.IsCurved = true;
		curved.CurvedBackColor = Color.Yellow;
		Bitmap canvas = new Bitmap(60, 40);
		curved.DrawToBitmap(canvas, new Rectangle(0, 0, 60, 40));
		// The centre pixel (30, 20) of the curved control must show CurvedBackColor, yellow.
		Assert.Equal(Color.Yellow.ToArgb(), canvas.GetPixel(30, 20).ToArgb());

		CurvedPanel panel = new CurvedPanel();
		panel.Size = new Size(60, 40);
		panel.DrawToBitmap(new Bitmap(60, 40), new Rectangle(0, 0, 60, 40));

		EtchedLine line = new EtchedLine();
		line.Width = 120;
		Assert.Equal(new Size(120, 2), line.Size);
		line.LineColor = Color.Red;
		Bitmap etched = new Bitmap(120, 2);
		line.DrawToBitmap(etched, new Rectangle(0, 0, 120, 2));
		Assert.Equal(Color.Red.ToArgb(), etched.GetPixel(10, 0).ToArgb());
		Assert.Equal(Color.White.ToArgb(), etched.GetPixel(10, 1).ToArgb());
	}

	[Fact]
	public void WindowToolTipSizesItselfToItsText()
	{
		WindowToolTip tip = new WindowToolTip();
		// A short text is expected to stay under 200 pixels wide. 400 'w' characters must wrap,
		// giving a width above 400 but at most 600 and a height above 40.
		tip.ToolTipText = "short";
		tip.Show();
		Assert.True(tip.Width < 200);
		tip.Close();

		WindowToolTip wide = new WindowToolTip();
		wide.ToolTipText = new string('w', 400);
		wide.Show();
		Assert.True(wide.Width > 400 && wide.Width <= 600);
		Assert.True(wide.Height > 40);
		wide.Close();

		// A small font's line is lower than the label, and still takes a whole line.
		WindowToolTip small = new WindowToolTip();
		small.Font = new Font(small.Font.FontFamily, 6f);
		small.ToolTipText = new string('w', 30);
		small.Show();
		Assert.True(small.Height > 40);
		small.Close();
	}

	[Fact]
	public void WindowToolTipFadesInOnItsFirstShowing()
	{
		// Right after Show the tip must still be partly transparent. The loop runs
		// Application.DoEvents every 10 ms so window messages are handled on this thread while it
		// waits. It stops after ten seconds, so a fade that never ends fails the assert instead of
		// hanging.
		WindowToolTip tip = new WindowToolTip();
		tip.ToolTipText = "Scan finished";
		tip.Show();
		Assert.True(tip.Opacity < 1);

		DateTime end = DateTime.Now.AddSeconds(10);
		while (tip.Opacity < 1 && DateTime.Now < end)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
		Assert.Equal(1d, tip.Opacity);
		tip.Close();
	}
}

public class MessageBoxAndThreadTests
{
	[Fact]
	public void AStoredTrueReturnsTheCallersDefaultWithoutShowing()
	{
		// A fresh key under HKEY_CURRENT_USER, named by a new GUID, so test runs do not share or
		// clash over the stored answer.
		string key = @"Software\Ralvelia\Tests\" + Guid.NewGuid().ToString("N");
		using (RegistryKey stored = Registry.CurrentUser.CreateSubKey(key))
			stored.SetValue("DontAsk", true);

		// With DontAsk already true, Show must return the default passed in, Ignore. None of the
		// YesNo buttons can produce Ignore, so the result shows that no box was answered.
		DialogResult result = new MessageBoxWithCheckBox().Show(key, "DontAsk", DialogResult.Ignore, "Don't show again", "text", "title", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

		Assert.Equal(DialogResult.Ignore, result);
		// The whole key is deleted once the result is known, together with its DontAsk value.
		Registry.CurrentUser.DeleteSubKeyTree(key);
	}

	[Fact]
	public void LocalizedThreadRunsInTheChosenCulture()
	{
		CultureInfo previous = Localize.Instance.CurrentCulture;
		// The culture is set on Localize before the thread is created. The body records the new
		// thread's CurrentCulture and CurrentUICulture, and both must be fr-FR.
		Localize.Instance.CurrentCulture = new CultureInfo("fr-FR");
		string seen = null;
		LocalizedThread thread = new LocalizedThread(delegate() { seen = Thread.CurrentThread.CurrentCulture.Name + " " + Thread.CurrentThread.CurrentUICulture.Name; });
		thread.Thread.Start();
		// Join makes sure the body has written seen before it is read. The previous culture is
		// restored before the assert, so a failing check still leaves Localize as it was.
		thread.Thread.Join();
		Localize.Instance.CurrentCulture = previous;

		Assert.Equal("fr-FR fr-FR", seen);
	}
}
