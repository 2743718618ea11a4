/*
 * Draws a panel with rounded corners. On each paint it fills the whole control with a corner
 * colour, then fills and outlines a 28-point polygon built from the current Width and Height with
 * its corners clipped by a few pixels; resizing forces a full repaint so the shape follows the
 * size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// A panel drawn with rounded corners.
	/// </summary>
	public class CurvedPanel : Panel
	{
		public CurvedPanel()
		{
			// Each paint covers the control twice, first with the corner brush and then with the
			// polygon, and double buffering keeps that from flickering.
			DoubleBuffered = true;
		}
		
		protected override void OnResize(EventArgs eventargs) 
		{	
			// Panel does not repaint its whole area on resize by default, and the outline depends
			// on Width and Height, so without this stale edges would stay on screen.
			Invalidate();
			base.OnResize(eventargs);
		}

		protected override void OnPaint(PaintEventArgs e) 
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			
			// Client coordinates traced clockwise from the left edge, each corner cut over about
			// five to nine pixels; for Width 100 the top edge runs from x 5 to x 92.
			Point[] borderPoints = new Point[]
			             {
			             	new Point(0,7),
			             	new Point(1,4),
			             	new Point(2,3),
			             	new Point(3,2),
			             	new Point(4,1),
			             	new Point(5,0),
			             	new Point(Width-8,0),
			             	new Point(Width-7,1),
			             	new Point(Width-4,2),
			             	new Point(Width-3,3),
			             	new Point(Width-2,4),
			             	new Point(Width-1,5),
			             	new Point(Width-1,8),
			             	new Point(Width-1,Height-9),
			             	new Point(Width-1,Height-8),
			             	new Point(Width-2,Height-6),
			             	new Point(Width-3,Height-5),
			             	new Point(Width-4,Height-4),
			             	new Point(Width-5,Height-3),
			             	new Point(Width-8,Height-2),
			             	new Point(Width-9,Height-1),
			             	new Point(8,Height-1),
			             	new Point(5,Height-2),
			             	new Point(4,Height-3),
			             	new Point(3,Height-4),
			             	new Point(2,Height-5),
			             	new Point(1,Height-8),
			             	new Point(0,Height-9)
			             };
			
			Brush cornerBrush;
			// SystemBrushes.FromSystemColor accepts only system colours, so a parent with a plain
			// colour gets ControlLightLight corners; a parent with a system colour gets corners
			// that blend into it.
			if (Parent != null && Parent.BackColor.IsSystemColor)
				cornerBrush = SystemBrushes.FromSystemColor(Parent.BackColor);
			else
				cornerBrush = SystemBrushes.ControlLightLight;
			// BackColor must be a system colour here for the same reason.
			Brush backBrush = SystemBrushes.FromSystemColor(BackColor);
			// Spans one pixel past each edge so every pixel outside the polygon takes the corner
			// colour.
			e.Graphics.FillRectangle(cornerBrush, -1, -1, Width+1, Height+1);
			e.Graphics.FillPolygon(backBrush, borderPoints);
			
			using (Pen borderPen = new Pen(SystemColors.ControlDarkDark))
			{
				e.Graphics.DrawPolygon(borderPen, borderPoints);
			}
		}
	}
}
