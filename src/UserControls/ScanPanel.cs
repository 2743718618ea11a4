/*
 * Paints a panel as a vertical gradient box with a one-pixel border, leaving a strip of plain
 * Control colour along the bottom. The gradient brush and border pen are cached in fields. They
 * are built in the constructor and rebuilt in OnSizeChanged, and Draw reuses them on each paint.
 * IsInfo chooses the gradient colours through UpdateColorSchem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Ralvelia.AppScan.Gui.UserControls;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Summary description for ScanPanel.
	/// </summary>

	public class ScanPanel : Panel
	{
		#region Members
		Pen borderPen;
		int bottomMargin;
		Color borderColor;

		LinearGradientBrush gradientBrush;
		bool isInfo = false;
		Color colorBegin;
		Color colorEnd;
		#endregion

		public bool IsInfo
		{
			get { return isInfo; }
			set { isInfo = value; }
		}
		
		/// <summary>
		/// With IsInfo set, both ends are Info, so the fill is flat; otherwise the gradient runs
		/// from Window at the top to InactiveBorder at the bottom.
		/// </summary>
		private void UpdateColorSchem()
		{
			if (isInfo)
			{
				colorBegin = SystemColors.Info;
				colorEnd = SystemColors.Info;
			}
			else
			{
				colorBegin = SystemColors.Window;
				colorEnd = SystemColors.InactiveBorder;
			}
		}

		#region Methods
		public Color BorderColor
		{
			get
			{
				return this.borderColor;
			}

			set
			{
				this.borderColor = value;
			}
		}

		/// <summary>
		/// Pixels of the display area left below the gradient and border, where only the Control
		/// fill shows; the constructor sets it to 2.
		/// </summary>
		public int Margin
		{
			get
			{
				return this.bottomMargin;
			}

			set
			{
				this.bottomMargin = value;
			}
		}



		public ScanPanel()
		{
			// Double buffering with UserPaint and AllPaintingInWmPaint lets OnPaint draw the whole
			// surface itself, and ResizeRedraw repaints all of it on resize.
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);	

			UpdateColorSchem();
			this.bottomMargin = 2;
			
			if (OSEnvironment.IsXPTheme)
				this.borderColor = Color.FromArgb(127, 157, 185);
			else			
				this.borderColor = SystemColors.ControlDark;

			//Construct the GradientBrush used in Draw()
			int w = this.Width;
			// Max clamps to zero when the margin is larger than the display height, which skips
			// building a brush.
			int h = Math.Max(this.DisplayRectangle.Height - this.bottomMargin, 0);
			
			if (w!=0 && h!=0)
			{
				Rectangle r = new Rectangle(this.DisplayRectangle.X, this.DisplayRectangle.Y, w, h);
				this.gradientBrush = new LinearGradientBrush(r, this.colorBegin, this.colorEnd, LinearGradientMode.Vertical);
			}
			this.borderPen = new Pen(this.borderColor);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (e==null)
				throw new ArgumentNullException("e");

			Draw(e.Graphics);
			
			base.OnPaint(e);
		}

		private void Draw(Graphics g)
		{
			if (this.Width!=0 && this.Height!=0)
			{
				//Fill In the Panel Back Color with the ControlBrush
				g.FillRectangle(SystemBrushes.Control, this.DisplayRectangle);
				
				int w = this.Width;
				int h = Math.Max(this.DisplayRectangle.Height - this.bottomMargin, 0);
			
				if (w!=0 && h!=0)
				{
					Rectangle r = new Rectangle(this.DisplayRectangle.X, this.DisplayRectangle.Y, w, h);
					//Fill the Gradient Brush
					g.FillRectangle(this.gradientBrush, r);
					//Draw the Border
					g.DrawLine(this.borderPen, 0, 0, w-1, 0);
					// With display height 100 and margin 2, h is 98, so the bottom border is at
					// y=97 and rows 98–99 keep the Control fill.
					g.DrawLine(this.borderPen, 0, h-1, w-1, h-1);
					g.DrawLine(this.borderPen, 0, 0, 0, h-1);
					g.DrawLine(this.borderPen, w-1, 0, w-1, h-1);
				}
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// Invalidate the region
			base.OnSizeChanged(e);

			// Calculate the Borderpen
			if (this.borderPen!=null)
				this.borderPen.Dispose();
			// The pen is rebuilt on each size change, so a new BorderColor is used from then on.
			this.borderPen = new Pen(this.borderColor);

			// Recalculate the gradient brush
			int w = this.Width;
			int h = Math.Max(this.DisplayRectangle.Height - this.bottomMargin, 0);
			
			if (w>0 && h>0)
			{
				Rectangle r = new Rectangle(this.DisplayRectangle.X, this.DisplayRectangle.Y, w, h);
				// Colours are re-read here, so a change to IsInfo reaches the brush at the next
				// size change that has a nonzero area.
				UpdateColorSchem();
				if (this.gradientBrush != null)
					this.gradientBrush.Dispose();
				this.gradientBrush = new LinearGradientBrush(r, this.colorBegin, this.colorEnd, LinearGradientMode.Vertical);
			}
		}
		#endregion
	}
}
