using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// A listview that support Tree State (either yes, no, or maybe).
	/// </summary>
	public class ListViewEx : System.Windows.Forms.ListView
	{
		private System.ComponentModel.Container components = null;
		

		private bool		threeState;

		/// <summary>
		/// Setup an initial three-state enable object
		/// </summary>
		public ListViewEx()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
			
			threeState = true;
			
			// Details view with OwnerDraw is needed for the DrawItem and DrawSubItem events to
			// fire.
			View = View.Details;
			OwnerDraw = true;
			DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(ListViewEx_DrawColumnHeader);
			DrawItem += new DrawListViewItemEventHandler(ListViewEx_DrawItem);
			DrawSubItem += new DrawListViewSubItemEventHandler(ListViewEx_DrawSubItem);
		}

		public bool ThreeState
		{
			get
			{
				return threeState;
			}
			set
			{
				threeState = value;
			}
		}
		
		private bool IsSubItem(DrawListViewSubItemEventArgs e)
		{
			// The first subitem is the item itself, so only the other columns count as subitems.
			return !(e.Item.SubItems[0].Equals(e.SubItem));
		}

		/// <summary>
		/// Used to draw the checkbox for a given item.
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="item">item holding active checkbox</param>
		private Rectangle DrawItemCheckBox(Graphics g, ListViewItem item)
		{
			// Always draws the mixed state, because callers reach this only for intermediate
			// items. The box sits 6,2 into the item, and the text starts 24 pixels in.
			CheckBoxState state = CheckBoxState.MixedNormal;
			Point point = new Point(item.Bounds.X + 6, item.Bounds.Y + 2);
			CheckBoxRenderer.DrawCheckBox(g, point, state);
			Rectangle rectangle = new Rectangle(item.Bounds.Location, item.Bounds.Size);
			rectangle.X += 24;
			if (item.Selected)
			{
				g.FillRectangle(SystemBrushes.Highlight, rectangle);
				g.DrawString(item.Text, this.Font, Brushes.White, rectangle);
			}
			else
				g.DrawString(item.Text, this.Font, SystemBrushes.ControlText, rectangle);
			return rectangle;	
		}
		
		/// <summary>
		/// Draw the subitem to handle our custom checkboxes.
		/// </summary>
		/// <param name="sender">callback object</param>
		/// <param name="e">paint information</param>
		private void ListViewEx_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			// In details view the first column is also painted through DrawSubItem, so both
			// handlers must draw the mixed box.
			if (e.Item is ListViewItemEx && IsSubItem(e) == false)
			{
				ListViewItemEx listItemEx=(ListViewItemEx)e.Item;
				
				if(listItemEx.Intermidate && CheckBoxes && threeState)
				{
					DrawItemCheckBox(e.Graphics, e.Item);
					return;
				}
				
				e.DrawDefault = true;
				return;
			}
			e.DrawDefault = true;
		}

		/// <summary>
		/// Perform the drawing of an item
		/// </summary>
		/// <param name="sender">callback object</param>
		/// <param name="e">paint events</param>
		private void ListViewEx_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			if (e.Item is ListViewItemEx)
			{
				ListViewItemEx listItemEx=(ListViewItemEx)e.Item;

				if(listItemEx.Intermidate && CheckBoxes&& threeState)
				{
					DrawItemCheckBox(e.Graphics, e.Item);
					return;
				}
				
				e.DrawDefault = true;
				return;
			}
			e.DrawDefault = true;
		}

		private void ListViewEx_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
