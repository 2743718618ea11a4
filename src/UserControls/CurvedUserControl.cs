using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Summary description for CurvedUserControl.
	/// </summary>
	public class CurvedUserControl : System.Windows.Forms.UserControl
	{

		#region Member Variables
		
		private bool isCurved;
		private Color curvedBackColor;

		private System.ComponentModel.IContainer components;

		#endregion
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer Methods

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CurvedUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CurvedUserControl";
			this.Size = new System.Drawing.Size(418, 214);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gets or sets the flag indicating whether or not the Control Curved or not
		/// </summary>
		public bool IsCurved
		{
			get 
			{
				return isCurved;
			}
			set
			{
				// Double buffering follows the curved flag, so only the curved drawing is
				// buffered.
				isCurved = value;

				// Set the DoubleBuffered flag to the new curved value
				this.DoubleBuffered = value;
			}
		}

		/// <summary>
		/// Gets or sets the background color of the curved control
		/// </summary>
		public Color CurvedBackColor
		{
			get 
			{
				return curvedBackColor;
			}
			set
			{
				curvedBackColor = value;
			}
		}

		/// <summary>
		/// BackColor starts transparent so the corners outside the polygon show the parent, while
		/// CurvedBackColor fills the inside.
		/// </summary>
		public CurvedUserControl()
		{
			// Initialize the designer stuff
			InitializeComponent();

			// Set the default for the control to curved
			isCurved = true;

			// Set the default back color to transparent
			this.BackColor = Color.Transparent;

			// And set the default of the CurvedUserControl to the Control color
			curvedBackColor = SystemColors.Control;
		}

		/// <summary>
		/// Only the curved outline depends on size, so a repaint is forced on resize only when
		/// curved.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			// Force redraw of the Control
			if (isCurved)
				Invalidate();

			base.OnResize(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (this.isCurved)
			{
				// Paint the inside of the border with the Curved BackColor
				e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			
				// The outline steps in 8 pixels at each corner to round it. Right and bottom edges
				// sit at Width-1 and Height-1 so the pen stays inside the client area. With a
				// width of 418, the top edge runs from x=8 to x=409.
				Point[] curvedPolygon = {
					new Point(0,8),
					new Point(1,7),
					new Point(1,6),
					new Point(1,5),
					new Point(2,4),
					new Point(3,3),
					new Point(4,2),
					new Point(5,1),
					new Point(6,1),
					new Point(7,1),
					new Point(8,0),

					new Point(this.Width-9,0),
					new Point(this.Width-8,1),
					new Point(this.Width-7,1),
					new Point(this.Width-6,1),
					new Point(this.Width-5,2),
					new Point(this.Width-4,3),
					new Point(this.Width-3,4),
					new Point(this.Width-2,5),
					new Point(this.Width-2,6),
					new Point(this.Width-2,7),
					new Point(this.Width-1,8),

					new Point(this.Width-1,this.Height-9),
					new Point(this.Width-2,this.Height-8),
					new Point(this.Width-2,this.Height-7),
					new Point(this.Width-2,this.Height-6),
					new Point(this.Width-3,this.Height-5),
					new Point(this.Width-4,this.Height-4),
					new Point(this.Width-5,this.Height-3),
					new Point(this.Width-6,this.Height-2),
					new Point(this.Width-7,this.Height-2),
					new Point(this.Width-8,this.Height-2),
					new Point(this.Width-9,this.Height-1),

					new Point(8,this.Height-1),
					new Point(7,this.Height-2),
					new Point(6,this.Height-2),
					new Point(5,this.Height-2),
					new Point(4,this.Height-3),
					new Point(3,this.Height-4),
					new Point(2,this.Height-5),
					new Point(1,this.Height-6),
					new Point(1,this.Height-7),
					new Point(1,this.Height-8),
					new Point(0,this.Height-9)
				};

				// System colours use the shared brush from SystemBrushes, which is not disposed
				// here. Any other colour gets its own brush, which is freed after the fill.
				if (this.curvedBackColor.IsSystemColor)
				{
					e.Graphics.FillPolygon(SystemBrushes.FromSystemColor(this.curvedBackColor),
						curvedPolygon);
				}
				else
				{
					using (Brush brush = new SolidBrush(this.curvedBackColor))
					{
						e.Graphics.FillPolygon(brush, curvedPolygon);
					}
				}
				using (Pen pen = new Pen(SystemColors.ControlDarkDark))
				{
					e.Graphics.DrawPolygon(pen, curvedPolygon);
				}
			}
			else
			{
				// When not curved, the base paint runs and CurvedBackColor is ignored.
				base.OnPaint(e);
			}
		}
	}
}
