using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// A button that looks just like those on the outlook side bar
	/// </summary>
	[ToolboxItem(false), DefaultEvent("Click")]
	public class SideBarButton : UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// The delegate defining a function that will be called when the button is selected
		/// </summary>
		public delegate void ButtonSelectedDelegate(SideBarButton sideBarButton);
		/// <summary>
		/// The Delegate defining a function that will be called when the common configuration was changed
		/// </summary>
		public delegate void CommonConfigChangeDelegate(SideBarButton sideBarButton);
		/// <summary>
		/// The Icon of the button
		/// </summary>
		Image icon;
		/// <summary>
		/// The Icon of the button when it is disabled
		/// </summary>
		Image iconDisabled;
		/// <summary>
		/// The title displayed in the button
		/// </summary>
		string title;
		/// <summary>
		/// Indicates if the mouse is over the button
		/// </summary>
		bool mouseIsOver;
		/// <summary>
		/// Indicates if the left button of the mouse is down
		/// </summary>
		bool mouseIsDown;
		/// <summary>
		/// Indicates if the button is the selected one
		/// </summary>
		bool selected;
		/// <summary>
		/// The collection which contains all the common configuration values of the buttons
		/// </summary>
		SideBarCommonButtonConfig commonConfig;
		/// <summary>
		/// The event to fire when the button is selected
		/// </summary>
		public event ButtonSelectedDelegate ButtonSelected;
		/// <summary>
		/// The event to fire when the common configuration has been changed
		/// </summary>
		public event CommonConfigChangeDelegate CommonConfigChanged;
		/// <summary>
		/// The orientation of the text
		/// </summary>
		TextLocation textOrientation;

		/// <summary>
		/// The default constructor, creates a SideBarCommonButtonConfig for the configuration
		/// </summary>
		public SideBarButton()
		{
			// Created before InitializeComponent because setting BackColor there triggers
			// OnBackColorChanged, which reads commonConfig.
			commonConfig = new SideBarCommonButtonConfig();
			InitializeComponent();
			BackColor = commonConfig.BackColor;
			Dock = DockStyle.Top;
			// If the embedded icon resource cannot be loaded, both icons become null and OnPaint
			// draws the title alone, centered.
			try
			{
				//Use the default icon
				icon = new Bitmap(GetType(), "SideBarMenu.defaultIcon.ico");
				iconDisabled = new Bitmap(GetType(), "SideBarMenu.defaultIcon.ico");
			} 
			catch
			{
				icon = null;
				iconDisabled = null;
			}

			title = "Title";
			// Double buffering with AllPaintingInWmPaint avoids flicker from the many Refresh
			// calls on mouse and focus changes.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			UpdateStyles();

			GotFocus += new EventHandler(gotFocus);
			LostFocus += new EventHandler(lostFocus);
			KeyPress += new KeyPressEventHandler(keyPressed);
		}

		public void PerformClick(EventArgs e)
		{
			// Calls the base handler directly, because OnClick below is overridden to do nothing.
			// Click is raised only through this method.
			base.OnClick(e);
		}
		
		protected override void OnBackColorChanged(EventArgs e)
		{
			// The equality check stops a reassigned config color from re-raising
			// CommonConfigChanged in a loop.
			if(commonConfig.BackColor != BackColor)
			{
				commonConfig.BackColor = BackColor;
				FireCommonConfigChanged();
			}
			base.OnBackColorChanged(e);
			Refresh();
		}

		/// <summary>
		/// Suppresses the normal mouse-click Click. Selection happens in OnMouseUp and Click is
		/// raised from Selected.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			mouseIsOver = true;
			base.OnMouseEnter(e);
			Refresh();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			mouseIsOver = false;
			base.OnMouseLeave(e);
			Refresh();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if(e == null)
			{
				throw new ArgumentNullException("e");
			}

			// Only the left button drives the pressed state.
			if(e.Button == MouseButtons.Left)
			{
				mouseIsDown = true;
			}
			base.OnMouseDown(e);
			Refresh();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(e == null)
			{
				throw new ArgumentNullException("e");
			}

			if(e.Button == MouseButtons.Left)
			{
				mouseIsDown = false;
				Point p = new Point(e.X, e.Y);
				// Selection needs the release to land inside the button, so a press dragged off
				// and released outside does not select.
				if(PointInButton(p))
				{
					this.Selected = true;
				}
			}

			base.OnMouseUp(e);
			Refresh();
		}

		protected override void OnLeave(EventArgs e)
		{
			// Leaving the control cancels a pending press so it is not drawn stuck down.
			mouseIsDown = false;
			base.OnLeave(e);
			Refresh();
		}



		protected override void OnPaint(PaintEventArgs e)
		{
			if (e == null)
			{
				throw new ArgumentNullException("e");
			}

			int offset = 0;
			// Pressed or selected content is shifted 2 pixels right and down to look depressed.
			if(mouseIsDown || selected)
			{
				offset = 2;
			}
			if(selected)
			{
				//Draw the button as if it was depressed
				Pen p = new Pen(SelectedBorderColor);
				// The rectangle is inset 2 pixels from the top-left. Width minus 5 and height
				// minus 3 keep the border inside the client area.
				e.Graphics.DrawRectangle(p, 2, 2, this.ClientRectangle.Width - 5, this.ClientRectangle.Height - 3);
				p.Dispose();

				SolidBrush b = new SolidBrush(SelectedColor);
				e.Graphics.FillRectangle(b, 2, 2, this.ClientRectangle.Width - 5, this.ClientRectangle.Height - 3);
				b.Dispose();
			}
			else if(mouseIsOver)
			{
				Pen p = new Pen(MouseOverBorderColor);
				e.Graphics.DrawRectangle(p, 2, 2, this.ClientRectangle.Width - 5, this.ClientRectangle.Height - 3);
				p.Dispose();

				if(mouseIsDown)
				{
					//Mouse is down
					SolidBrush b = new SolidBrush(ClickedColor);
					e.Graphics.FillRectangle(b, 2, 2, this.ClientRectangle.Width - 5, this.ClientRectangle.Height - 3);
					b.Dispose();
				}
				else
				{
					//just mouse over
					SolidBrush b = new SolidBrush(MouseOverColor);
					e.Graphics.FillRectangle(b, 2, 2, this.ClientRectangle.Width - 5, this.ClientRectangle.Height - 3);
					b.Dispose();
				}
			}

			//Draw the icon and text
			if(icon != null)
			{
				//Draw the icon
				Image tempIcon = icon;
				// The disabled image is used only if one is set; otherwise the normal icon is
				// drawn when disabled.
				if(!Enabled)
				{
					if(iconDisabled != null)
					{
						tempIcon = iconDisabled;
					}
				}
				float x = 0;
				float y = 0;
				switch(textOrientation)
				{
					case TextLocation.Bottom:
						// Example: a 72x72 button with a 32x32 icon puts the icon at x 20 and y
						// 13, leaving room for text below.
						x = (ClientRectangle.Width - icon.Size.Width)/2 + offset; 
						y = (ClientRectangle.Height - icon.Size.Height)/3 + offset; 
						break;
					case TextLocation.Top:
						x = (ClientRectangle.Width - icon.Size.Width)/2 + offset; 
						y = (ClientRectangle.Height - icon.Size.Height)*2/3 + offset; 
						break;
					case TextLocation.Right:
						// The icon is placed one twelfth of the free width from the left, so text
						// can follow it to the right.
						x = (ClientRectangle.Width - icon.Size.Width)/12 + offset; 
						y = (ClientRectangle.Height - icon.Size.Height)/2 + offset; 
						break;
					case TextLocation.Left:
						x = (ClientRectangle.Width - icon.Size.Width)*11/12 + offset; 
						y = (ClientRectangle.Height - icon.Size.Height)/2 + offset; 
						break;
				}
				// The normal icon's size is always used, even when drawing the disabled image.
				e.Graphics.DrawImage(tempIcon, x, y, icon.Width, icon.Height);
			}

			if(title != null)
			{
				//Draw the title
				SizeF sz = e.Graphics.MeasureString(Title, TitleFont, ClientRectangle.Width);
				float x = 0;
				float y = 0;
				if(icon == null)
				{
					x = (ClientRectangle.Width - sz.Width)/2 + offset; 
					y = (ClientRectangle.Height - sz.Height)/2 + offset; 
				}

				else
				{
					switch(textOrientation)
					{
						case TextLocation.Bottom:
							x = (ClientRectangle.Width - sz.Width)/2 + offset; 
							// The text starts just below the icon, using the same one-third offset
							// as the icon.
							y = (ClientRectangle.Height - icon.Size.Height)/3 + offset + icon.Size.Height; 
							break;
						case TextLocation.Top:
							x = (ClientRectangle.Width - sz.Width)/2 + offset; 
							// The text ends just above the icon, so its own height is subtracted.
							y = (ClientRectangle.Height - icon.Size.Height)*2/3 + offset - sz.Height; 
							break;
						case TextLocation.Right:
							x = (ClientRectangle.Width - icon.Size.Width)/12 + offset + icon.Size.Width; 
							y = (ClientRectangle.Height - sz.Height)/2 + offset; 
							break;
						case TextLocation.Left:
							// The text ends at the icon's left edge, so its width is subtracted.
							x = (ClientRectangle.Width - icon.Size.Width)*11/12 + offset - sz.Width; 
							y = (ClientRectangle.Height - sz.Height)/2 + offset; 
							break;
					}
				}

				SolidBrush b = new SolidBrush(TitleColor);
				e.Graphics.DrawString(Title, TitleFont, b, x, y);
				b.Dispose();
			}

			base.OnPaint(e);
		}






		/// <summary>
		/// Gets/Sets the orientation of the text
		/// </summary>
		[Category("Specific Configuration")]
		[Description("The orientation of the text relative to the icon")]
		public TextLocation TextOrientation
		{
			get
			{
				return textOrientation;
			}
			set
			{
				textOrientation = value;
				Refresh();
			}
		}
		/// <summary>
		/// Gets/Sets the SideBarCommonButtonConfig
		/// </summary>
		[Browsable(false)]
		public SideBarCommonButtonConfig CommonConfig
		{
			get
			{
				return commonConfig;
			}
			set
			{
				commonConfig = value;
				// Adopting a new config also takes its back color.
				BackColor = commonConfig.BackColor;
				Refresh();
			}
		}
		/// <summary>
		/// Gets/Sets the Icon
		/// </summary>
		[Category("Specific Configuration")]
		[Description("The icon for this button")]
		public Image Icon
		{
			get
			{
				return icon;
			}
			set
			{
				icon = value;
				Refresh();
			}
		}
		/// <summary>
		/// Gets/Sets the Icon when the button is disabled
		/// </summary>
		[Category("Specific Configuration")]
		[Description("The icon for this button when it is disabled")]
		public Image IconDisabled
		{
			get
			{
				return iconDisabled;
			}
			set
			{
				iconDisabled = value;
				Refresh();
			}
		}
		/// <summary>
		/// Gets/Sets the Title
		/// </summary>
		[Category("Specific Configuration")]
		[Description("The title of this button")]
		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
				Refresh();
			}
		}
		/// <summary>
		/// Gets/Sets the BaseColor
		/// </summary>
		[Category("Common Button Group Configuration")]
		[Description("Changing this color will update all the colors of the button")]
		public Color BaseColor
		{
			get
			{
				return commonConfig.BaseColor;
			}
			set
			{
				// These settings live in the shared config, so every button using the same config
				// object is affected. The event lets the owner repaint the others.
				commonConfig.BaseColor = value;
				FireCommonConfigChanged();
			}
		}
		/// <summary>
		/// Gets/Sets the Clicked Color Alpha
		/// </summary>
		[Category("Common Button Group Configuration")]
		[Description("The Alpha value of the Clicked Color")]
		public int ClickedColorAlpha
		{
			get
			{
				//This can be done because alpha values are shared between all the buttons
				return commonConfig.ClickedColor.A;
			}
			set
			{
				commonConfig.ClickedColorAlpha = value;
				FireCommonConfigChanged();
			}
		}
		/// <summary>
		/// Gets/Sets the Selected Color Alpha
		/// </summary>
		[Category("Common Button Group Configuration")]
		[Description("The Alpha value of the Selected Color")]
		public int SelectedColorAlpha
		{
			get
			{
				return commonConfig.SelectedColorAlpha;
			}
			set
			{
				commonConfig.SelectedColorAlpha = value;
				FireCommonConfigChanged();
			}
		}
		/// <summary>
		/// Gets/Sets the Mouse Over Color Alpha
		/// </summary>
		[Category("Common Button Group Configuration")]
		[Description("The Alpha value of the Mouse Over Color")]
		public int MouseOverColorAlpha
		{
			get
			{
				return commonConfig.MouseOverColorAlpha;
			}
			set
			{
				commonConfig.MouseOverColorAlpha = value;
				FireCommonConfigChanged();
			}
		}
		/// <summary>
		/// Gets/Sets the Selected Border Color Alpha
		/// </summary>
		[Category("Common Button Group Configuration")]
		[Description("The Alpha value of the Selected Border Color")]
		public int SelectedBorderColorAlpha
		{
			get
			{
				return commonConfig.SelectedBorderColorAlpha;
			}
			set
			{
				commonConfig.SelectedBorderColorAlpha = value;
				FireCommonConfigChanged();
			}
		}
		/// <summary>
		/// Gets/Sets the Mouse Over Border Color Alpha
		/// </summary>
		[Category("Common Button Group Configuration")]
		[Description("The Alpha value of the Mouse Over Border Color")]
		public int MouseOverBorderColorAlpha
		{
			get
			{
				return commonConfig.MouseOverBorderColorAlpha;
			}
			set
			{
				commonConfig.MouseOverBorderColorAlpha = value;
				FireCommonConfigChanged();
			}
		}
		/// <summary>
		/// Gets the read only SelectedColor
		/// </summary>
		[Category("Colors")]
		[Description("The color of the button after it's selected")]
		public Color SelectedColor
		{
			get
			{
				return commonConfig.SelectedColor;
			}
		}
		/// <summary>
		/// Gets the read only MouseOverColor
		/// </summary>
		[Category("Colors")]
		[Description("The color of the button when the mouse is over it")]
		public Color MouseOverColor
		{
			get
			{
				return commonConfig.MouseOverColor;
			}
		}
		/// <summary>
		/// Gets ClickedColor
		/// </summary>
		[Category("Colors")]
		[Description("The color of the button when the mouse is clicked")]
		public Color ClickedColor
		{
			get
			{
				return commonConfig.ClickedColor;
			}
		}
		/// <summary>
		/// Gets the read only MouseOverBorderColor
		/// </summary>
		[Category("Colors")]
		[Description("The color of the button's Border when the mouse is over it")]
		public Color MouseOverBorderColor
		{
			get
			{
				return commonConfig.MouseOverBorderColor;
			}
		}
		/// <summary>
		/// Gets the read only SelectedBorderColor
		/// </summary>
		[Category("Colors")]
		[Description("The color of the button's border after it's selected")]
		public Color SelectedBorderColor
		{
			get
			{
				return commonConfig.SelectedBorderColor;
			}
		}
		/// <summary>
		/// Gets/Sets if the button should be selected by default
		/// </summary>
		[Category("Specific Configuration")]
		[Description("True if the button should be selected by default")]
		public bool Selected
		{
			get
			{ 
				return selected;
			}
			set
			{
				// Deselecting never raises events. Selecting an already selected button does
				// nothing beyond a repaint.
				if(!value)
				{
					selected = false;
				}
				else if(!selected)
				{
					selected = true;
					// ButtonSelected and Click are raised only when something handles
					// ButtonSelected. With no subscriber, the button is selected silently.
					if(ButtonSelected != null)
					{
						ButtonSelected(this);
						PerformClick(EventArgs.Empty);
					}
				}
				Refresh();
			}
		}
		/// <summary>
		/// Gets/Sets the TitleFont
		/// </summary>
		[Category("Common Button Group Configuration")]
		[Description("The font used by the button's title")]
		public Font TitleFont
		{
			get
			{
				return commonConfig.TitleFont;
			}
			set
			{
				commonConfig.TitleFont = value;
				FireCommonConfigChanged();
			}
		}
		/// <summary>
		/// Gets/Sets the TitleColor
		/// </summary>
		[Category("Common Button Group Configuration")]
		[Description("The color of the button's Title")]
		public Color TitleColor
		{
			get
			{
				return commonConfig.TitleColor;
			}
			set
			{
				commonConfig.TitleColor = value;
				FireCommonConfigChanged();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Images given through Icon and IconDisabled are disposed with the button, so the
				// caller must not share them elsewhere.
				if(icon != null)
				{
					icon.Dispose();
					icon = null;
				}
				if(iconDisabled != null)
				{
					iconDisabled.Dispose();
					iconDisabled = null;
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// This function is called when the button has got focus. it acts like a mouse over event
		/// </summary>
		private void gotFocus(object sender, EventArgs e)
		{
			// Keyboard focus reuses the hover highlight.
			mouseIsOver = true;
			Refresh();
		}
		/// <summary>
		/// This function is called when the button has lost focus.
		/// </summary>
		private void lostFocus(object sender, EventArgs e)
		{
			mouseIsOver = false;
			Refresh();
		}
		/// <summary>
		/// This function is called when a keypress occurs when the button is the focused object
		/// </summary>
		private void keyPressed(object sender, KeyPressEventArgs e)
		{
			// Enter and Space select the focused button the same way a click does.
			if(e.KeyChar == '\r' || e.KeyChar == ' ')
			{
				this.Selected = true;
			}
		}
		/// <summary>
		/// Checks if the point given is inside the button
		/// </summary>
		private bool PointInButton(Point p)
		{
			// The bounds are strict, so a release exactly on row or column 0 or on the far edge
			// counts as outside.
			if(p.X > 0 && p.X < Size.Width)
			{
				if(p.Y > 0 && p.Y < Size.Height)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Fires the CommonConfigChanged event
		/// </summary>
		private void FireCommonConfigChanged()
		{
			if(CommonConfigChanged != null)
			{
				CommonConfigChanged(this);
			}
			Refresh();
		}



		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "SideBarButton";
			this.Size = new System.Drawing.Size(72, 72);
		}
	}
}
