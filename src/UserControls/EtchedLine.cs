using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Draws an etched 2x2 line
	/// </summary>
	public class EtchedLine : System.Windows.Forms.Control
	{
		/// <summary>
		/// The color of the line
		/// </summary>
		private Color lineColor;
		/// <summary>
		/// The width of the line
		/// </summary>
		private float lineWidth;
		/// <summary>
		/// Default constructor
		/// </summary>
		public EtchedLine()
		{
			LineColor = Color.Black;
			LineWidth = 1;
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			if (pe == null)
			{
				throw new ArgumentNullException("pe");
			}

			Graphics g = pe.Graphics;
			Pen p = new Pen(LineColor, LineWidth);
			// A line in LineColor on row 0 with a white line on row 1 below it gives the etched
			// look. This is why the control is 2 pixels high.
			g.DrawLine(p, new Point(0, 0), new Point(Width, 0));
			g.DrawLine(Pens.White, new Point(0,1), new Point(Width, 1));
			p.Dispose();

			base.OnPaint(pe);
		}

		protected override Size DefaultSize
		{
			get
			{
				// The default size is 75 wide by 2 high, matching the two drawn rows.
				return new Size(75, 2);
			}
		}


		/// <summary>
		/// Gets/Sets the line's color
		/// </summary>
		public Color LineColor
		{
			get
			{
				return lineColor;
			}
			set
			{
				lineColor = value;
				// Repaints immediately so the new color shows without waiting for invalidation.
				Refresh();
			}
		}
		/// <summary>
		/// Gets/Sets the line's width
		/// </summary>
		public float LineWidth
		{
			get 
			{ 
				return lineWidth; 
			}
			set 
			{ 
				lineWidth = value;
				Refresh();
			}
		}
		/// <summary>
		/// Gets/Sets the width of the line
		/// </summary>
		[Category("Layout")]
		[Browsable(false)]
		[Description("Gets/Sets the width of the line")]
		public new int Width
		{
			get { return Size.Width; }
			// The height is forced to 2 whenever the width is set through this property.
			set { Size = new Size(value, 2); }
		}
	}
}
