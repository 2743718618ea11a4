/*
 * A link label that underlines on hover and switches its LinkColor between two settable colors as
 * the mouse enters and leaves, through Highlight. It can also report whether a point lies on a
 * link.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Summary description for LinkLabelEx.
	/// </summary>
	public class LinkLabelEx : LinkLabel
	{
		private Color highlightColor;
		private Color noHighlightColor;
		private int  index;


		public bool Bold
		{
			get { return Font.Bold; }
			set 
			{
				// A new font is built only when the bold state actually changes; it always uses
				// Tahoma at the current size, so the earlier family and other style flags are
				// lost.
				if (Font.Bold != value)
					Font = new Font("Tahoma", Font.Size, value?FontStyle.Bold:FontStyle.Regular);
			}
		}
		
		public int Index
		{
			get { return index; }
			set { index = value; }
		}
		
		public Color HighlightColor
		{
			get { return highlightColor; }
			set { highlightColor = value; }
		}

		public Color NoHighlightColor
		{
			get { return noHighlightColor; }
			set { noHighlightColor = value; }
		}
	
		public LinkLabelEx()
		{
			BackColor = Color.FromKnownColor(KnownColor.Transparent);
			LinkBehavior = LinkBehavior.HoverUnderline;

			MouseEnter += new EventHandler(LinkLabelEx_MouseEnter);
			MouseLeave += new EventHandler(LinkLabelEx_MouseLeave);
			
			noHighlightColor = SystemColors.ControlText;
			highlightColor = Color.FromArgb(0, 153, 255);
			// Copied once here, so later HighlightColor changes leave ActiveLinkColor unchanged.
			ActiveLinkColor = highlightColor;
		}

		/// <summary>
		/// Tells whether a point, in the label's coordinates, lies on one of its links.
		/// </summary>
		public bool IsOnLink(Point point)
		{
			// PointInLink yields null when no link is under the coordinates.
			return PointInLink(point.X, point.Y) != null;
		}

		public void Highlight(bool highlight)
		{
			LinkColor = highlight ? HighlightColor : NoHighlightColor;
		}

		private void LinkLabelEx_MouseLeave(object sender, EventArgs e)
		{
			Highlight(false);
		}

		private void LinkLabelEx_MouseEnter(object sender, EventArgs e)
		{
			Highlight(true);
		}
	}
}
