/*
 * Tests SideBar and SideBarButton on their own: selection by mouse and keyboard, the Click and
 * ButtonSelected events, shared appearance settings, removal and disposal, the title area and
 * drawing. Protected handlers are invoked through Protected.Call, and only the title test puts the
 * bar on a shown form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralvelia.AppScan.Gui.UserControls;
using Xunit;

public class SideBarTests
{
	/// <summary>
	/// Releases the left button at the button's centre, inside its bounds.
	/// </summary>
	private static void ReleaseMouseInside(SideBarButton button)
	{
		Protected.Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, button.Width / 2, button.Height / 2, 0));
	}

	[Fact]
	public void ClickingAButtonSelectsItAloneAndRaisesSelectionAndClick()
	{
		SideBar bar = new SideBar();
		SideBarButton first = bar.Buttons.Add(new SideBarButton());
		SideBarButton second = new SideBarButton();
		// Inserted at index 0, so second comes before first in the collection.
		bar.Buttons.Insert(0, second);
		SideBarButton selected = null;
		int clicks = 0;
		bar.ButtonSelected += delegate(SideBarButton b) { selected = b; };
		second.Click += delegate { clicks++; };

		// Releasing on first and then on second leaves only second selected. ButtonSelected last
		// reports second, and second's Click fires once.
		ReleaseMouseInside(first);
		ReleaseMouseInside(second);

		Assert.Same(second, selected);
		Assert.Same(second, bar.Buttons.Selected);
		Assert.False(first.Selected);
		Assert.True(second.Selected);
		Assert.Equal(1, clicks);
	}

	[Fact]
	public void ReleaseOutsideDoesNotSelectButEnterAndSpaceDo()
	{
		SideBar bar = new SideBar();
		SideBarButton button = bar.Buttons.Add(new SideBarButton());
		SideBarButton other = bar.Buttons.Add(new SideBarButton());
		// The release point lies 5 pixels right of the button, so it does not select.
		Protected.Call(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, button.Width + 5, 5, 0));
		Assert.False(button.Selected);

		// Enter and space select from the keyboard, and selecting another button deselects the
		// previous one.
		Protected.Call(button, "OnKeyPress", new KeyPressEventArgs('\r'));
		Assert.True(button.Selected);
		Protected.Call(other, "OnKeyPress", new KeyPressEventArgs(' '));
		Assert.True(other.Selected);
		Assert.False(button.Selected);
	}

	[Fact]
	public void InitClicksAButtonSelectedBeforeHandlersWereAttached()
	{
		SideBar bar = new SideBar();
		SideBarButton button = new SideBarButton();
		// The button is selected before it joins the bar and before Click has a handler, yet Init
		// must still raise that Click once.
		button.Selected = true;
		bar.Buttons.Add(button);
		int clicks = 0;
		button.Click += delegate { clicks++; };

		bar.Init();

		Assert.Equal(1, clicks);
	}

	[Fact]
	public void ConfigChangeOnOneButtonIsCopiedToTheOthers()
	{
		SideBar bar = new SideBar();
		SideBarButton first = bar.Buttons.Add(new SideBarButton());
		SideBarButton second = bar.Buttons.Add(new SideBarButton());

		// An appearance change on one button is copied to its siblings, while each button keeps
		// its own CommonConfig object.
		first.BaseColor = Color.DarkGreen;
		first.MouseOverColorAlpha = 77;
		first.BackColor = Color.Beige;

		Assert.Equal(Color.DarkGreen, second.BaseColor);
		Assert.Equal(77, second.MouseOverColorAlpha);
		// Compared as ARGB because Color equality also compares the known-colour name, which a
		// copied colour need not keep.
		Assert.Equal(Color.Beige.ToArgb(), second.BackColor.ToArgb());
		Assert.NotSame(first.CommonConfig, second.CommonConfig);
	}

	[Fact]
	public void RemovingAButtonTakesThatButtonOffTheBar()
	{
		SideBar bar = new SideBar();
		SideBarButton first = bar.Buttons.Add(new SideBarButton());
		SideBarButton second = bar.Buttons.Add(new SideBarButton());
		SideBarButton third = new SideBarButton();
		bar.Buttons.Insert(2, third);

		// Removal detaches the button and shifts the later ones down, so second becomes index 0.
		bar.Buttons.Remove(first);

		Assert.Null(first.Parent);
		Assert.NotNull(second.Parent);
		Assert.NotNull(third.Parent);
		Assert.Equal(2, bar.Buttons.Count);
		Assert.Same(second, bar.Buttons[0]);

		// The finalizer's Dispose(false) leaves the buttons alone; Dispose() clears them.
		Protected.Call(bar, "Dispose", false);
		Assert.Equal(2, bar.Buttons.Count);
		bar.Dispose();
		Assert.Equal(0, bar.Buttons.Count);
	}

	[Fact]
	public void TitleAndSeparatorFollowTheirProperties()
	{
		SideBar bar = new SideBar();
		Form form = new Form();
		form.Controls.Add(bar);
		// The form is shown because a child's Visible property reads false while its form is
		// hidden, which would make the visibility checks meaningless.
		form.Show();
		bar.TitleLabelText = "Views";
		bar.TitleSeparatorColor = Color.Red;
		bar.TitleSeparatorWidth = 2F;
		// Hiding the title hides the separator as well.
		bar.ShowTitle = false;

		Label title = (Label)Protected.Field(bar, "titleLabel");
		EtchedLine separator = (EtchedLine)Protected.Field(bar, "separator");
		Assert.Equal("Views", title.Text);
		Assert.False(title.Visible);
		Assert.False(separator.Visible);
		Assert.Equal(Color.Red, separator.LineColor);
		bar.ShowTitle = true;
		Assert.True(title.Visible);
		form.Close();
	}

	[Fact]
	public void TheDefaultIconIsLoadedAndTextOrientationMovesTheTitle()
	{
		SideBarButton button = new SideBarButton();
		Assert.NotNull(button.Icon);
		Assert.Equal(TextLocation.Bottom, button.TextOrientation);
		// Both renderings use an 80 by 80 bitmap, and pixels are compared as ARGB values.
		button.Size = new Size(80, 80);
		Bitmap bottom = new Bitmap(80, 80);
		button.DrawToBitmap(bottom, new Rectangle(0, 0, 80, 80));
		button.TextOrientation = TextLocation.Top;
		Bitmap top = new Bitmap(80, 80);
		button.DrawToBitmap(top, new Rectangle(0, 0, 80, 80));
		// The icon sits a third down with the title below it, and two thirds down with it above.
		Assert.Equal(Color.FromArgb(192, 192, 192).ToArgb(), bottom.GetPixel(40, 20).ToArgb());
		Assert.Equal(Color.FromArgb(192, 192, 192).ToArgb(), top.GetPixel(40, 60).ToArgb());
		Assert.NotEqual(Color.FromArgb(192, 192, 192).ToArgb(), top.GetPixel(40, 20).ToArgb());
	}
}
