/*
 * Provides a panel that paints its background as a linear gradient from ColorHigh to ColorLow,
 * then draws a one-pixel border whose four sides each have their own pen. The gradient brush is
 * built for the current display rectangle and rebuilt whenever the size, either colour or the
 * gradient mode changes. The colour and mode setters also repaint the panel. The pen colour
 * setters change the pen in place without calling Invalidate, so their effect appears at the next
 * repaint. User painting with double buffering avoids flicker, and ResizeRedraw repaints the panel
 * on every resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters;
using ActiproSoftware.WinUICore;

namespace Ralvelia.AppScan.Gui.UserControls {
	public class PanelEx : Panel {
		private Color colorLow = SystemColors.ControlLightLight;
		private Color colorHigh = SystemColors.Control;
		private Pen penTop = new Pen(SystemColors.ControlDark);
		private Pen penBottom = new Pen(SystemColors.ControlLight);
		private Pen penLeft = new Pen(SystemColors.Control);
		private Pen penRight = new Pen(SystemColors.Control);
		/// <summary>
		/// Owned by the panel; ResetBrush replaces and disposes it, and Dispose releases it.
		/// </summary>
		private LinearGradientBrush brush;
		private LinearGradientMode gradientMode = LinearGradientMode.Vertical;

		[Browsable(true),
		Category("Appearance"),
		Description("pen top color."),
		DefaultValue("Color.FromArgb(51, 100, 185)")]
		public Color PenTopColor {
			get { return this.penTop.Color; }
			set { this.penTop.Color = value; }
		}

		[Browsable(true),
		Category("Appearance"),
		Description("pen bottom color."),
		DefaultValue("Color.FromArgb(158, 190, 245)")]
		public Color PenBottomColcor {
			get { return this.penBottom.Color; }
			set { this.penBottom.Color = value; }
		}

		[Browsable(true),
		Category("Appearance"),
		Description("pen left color.")]
		public Color PenLeftColor {
			get { return this.penLeft.Color; }
			set { this.penLeft.Color = value; }
		}

		[Browsable(true),
		Category("Appearance"),
		Description("pen right color.")]
		public Color PenRightColcor {
			get { return this.penRight.Color; }
			set { this.penRight.Color = value; }
		}

		[Browsable(true),
		Category("Appearance"),
		Description("lower color."),
		DefaultValue("Color.FromArgb(3, 56, 147)")]
		public Color ColorLow {
			get { return this.colorLow; }
			set { this.colorLow = value; ResetBrush(); Invalidate(); }
		}

		[Browsable(true),
		Category("Appearance"),
		Description("higher color."),
		DefaultValue("Color.FromArgb(89, 135, 214)")]
		public Color ColorHigh {
			get { return this.colorHigh; }
			set { this.colorHigh = value; ResetBrush(); Invalidate(); }
		}

		[Browsable(true),
		Category("Appearance"),
		Description("GradientMode."),
		DefaultValue("LinearGradientMode.Vertical")]
		public LinearGradientMode GradientMode {
			get { return this.gradientMode; }
			set { this.gradientMode = value; ResetBrush(); Invalidate(); }
		}

		public PanelEx() : base() {
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			// Builds an initial brush from the default size, so Draw has one before any resize or
			// setter runs.
			this.brush = new LinearGradientBrush(DisplayRectangle, this.colorHigh, this.colorLow, this.gradientMode);
		}

		protected override void OnPaint(PaintEventArgs e) {
			if (e == null)
				throw new ArgumentNullException("e");
			// Draws the gradient and border before base.OnPaint, so Paint event handlers draw on
			// top of them.
			Draw(e.Graphics);
			base.OnPaint(e);
		}

		private void Draw(Graphics g) {
			// Skips painting when either dimension is zero, the same case in which ResetBrush
			// leaves the old brush in place.
			if (this.Width != 0 && this.Height != 0) {
				g.FillRectangle(brush, this.DisplayRectangle);
				// Border lines sit on the outermost pixels. For a 100×40 panel the top runs from
				// (0,0) to (99,0) and the bottom runs along y=39. The sides cover y=1 to 38, so
				// the corner pixels belong to the top and bottom pens.
				g.DrawLine(penTop, 0, 0, this.Width - 1, 0);
				g.DrawLine(penBottom, 0, this.Height - 1, this.Width - 1, this.Height - 1);
				g.DrawLine(penLeft, 0, 1, 0, this.Height - 2);
				g.DrawLine(penRight, this.Width - 1, 1, this.Width - 1, this.Height - 2);
			}
		}

		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			// Rebuilds the brush for the new rectangle; ResizeRedraw already causes the repaint.
			ResetBrush();
		}

		/// <summary>
		/// Rebuilds the brush from the colours, the mode and the size, releasing the one before.
		/// Only for a positive size, because LinearGradientBrush throws on an empty rectangle.
		/// </summary>
		private void ResetBrush() {
			if (this.Width > 0 && this.Height > 0) {
				if (this.brush != null)
					this.brush.Dispose();
				this.brush = new LinearGradientBrush(DisplayRectangle, this.colorHigh, this.colorLow, this.gradientMode);
			}
		}

		/// <summary>
		/// Releases the GDI+ pens and brush when the panel is disposed.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				this.penTop.Dispose();
				this.penBottom.Dispose();
				this.penLeft.Dispose();
				this.penRight.Dispose();
				this.brush.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
