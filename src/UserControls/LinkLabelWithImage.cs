/*
 * A user control that hosts one LinkLabelEx and swaps its image between a normal and a hover image
 * as the pointer enters and leaves. Clicks on the label or the control are forwarded as a single
 * LinkLabelWithImageClicked event. Clicks on the link text pass on the label's own event
 * arguments, while other clicks are raised with the label's first link. Tooltip text is stored by
 * SetTooltip and shown only while the pointer hovers over the label. The control's width follows
 * the label's width, kept 30 pixels wider.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	public class LinkLabelWithImage : System.Windows.Forms.UserControl
	{
		#region fields

		private System.ComponentModel.IContainer components;
		private Image image;
		/// <summary>
		/// Shown in place of image while the pointer is over the label or the control; when null,
		/// the normal image stays.
		/// </summary>
		private Image hoverImage;
		private LinkLabelEx linkLabelEx1;
		private System.Windows.Forms.ToolTip toolTip1;

		#endregion	
	
		#region public_event event: LinkLabelWithImageClicked
		public event System.Windows.Forms.LinkLabelLinkClickedEventHandler LinkLabelWithImageClicked;
		#endregion
		
		#region [Category("Appearance")] bool_internal proptery: HoverImage
		[Category("Appearance"),
		Description("gets/sets the controls hover image property")]
		public Image HoverImage
		{
			get{	return hoverImage;		}
			// Only stores the value, so a new hover image takes effect on the next mouse enter,
			// not while the pointer is already over the label.
			set{hoverImage = value;	}
		}
		#endregion
		
		#region [Category("Appearance")] bool_internal proptery: Image
		[Category("Appearance"),
		Description("gets/sets the controls image property")]
		public Image Image
		{
			get{	return image;		}
			set
			{
				// The label is updated only when the reference changes; a new image replaces the
				// displayed one at once, even if the hover image is showing.
				if (this.image != value)
				{
					this.image = value;
					this.linkLabelEx1.Image = this.image;
				}
			}
		}
		#endregion
        
        #region proptery: LinkLabelEx
        public LinkLabelEx LinkLabelEx
        {
            get { return linkLabelEx1; }
            set { linkLabelEx1 = value; }
        }
        #endregion
		
		#region string_internal proptery: linkLabelText
		public string linkLabelText
		{
			get{	return linkLabelEx1.Text;	}
			set{	linkLabelEx1.Text = value;	}
		}
		#endregion
		
		#region string_internal proptery: Tooltip
		/// <summary>
		/// Starts empty and is read-only from outside; SetTooltip is the only way to change it.
		/// </summary>
		string tooltip = string.Empty;
		public string Tooltip
		{
			get{	return tooltip;		}
		}
		#endregion
		
		#region bool_method: constructor
		public LinkLabelWithImage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// These handlers are attached after InitializeComponent because the label is created
			// there; SizeChanged is attached inside InitializeComponent instead.
			this.linkLabelEx1.MouseEnter += new System.EventHandler(this.linkLabelEx1_MouseEnter);
			this.linkLabelEx1.MouseLeave += new System.EventHandler(this.linkLabelEx1_MouseLeave);
			this.linkLabelEx1.MouseHover += new System.EventHandler(this.linkLabelEx1_MouseHover);
			this.linkLabelEx1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEx1_LinkClicked);
            this.linkLabelEx1.Click += new System.EventHandler(this.linkLabelEx1_Click);
			this.toolTip1.UseAnimation = true;
			this.toolTip1.UseFading = true;
			this.tooltip = string.Empty;
		}
		#endregion
		
		#region bool_method: linkLabelEx1_Click
		private void linkLabelEx1_Click(object sender, System.EventArgs e)
		{
			// Raises the event as if the first link were clicked, so the label's Links collection
			// must hold at least one entry. A click on the link itself raises LinkClicked, which
			// raises the event already.
			MouseEventArgs mouse = e as MouseEventArgs;
			if (mouse != null && this.linkLabelEx1.IsOnLink(mouse.Location))
				return;
			if (this.LinkLabelWithImageClicked != null)
				this.LinkLabelWithImageClicked(this.linkLabelEx1, new LinkLabelLinkClickedEventArgs(this.linkLabelEx1.Links[0]));
		}
		#endregion
		
		#region bool_method: linkLabelEx1_MouseLeave
		private void linkLabelEx1_MouseLeave(object sender, System.EventArgs e)
		{
			// Hides against ParentForm, the same window that MouseHover shows the tooltip on.
			this.toolTip1.Hide(this.ParentForm);
			// Restores the normal image whether or not a hover image was shown.
			this.linkLabelEx1.Image = this.image;
		}
		#endregion
		
		#region bool_method: linkLabelEx1_MouseEnter
		private void linkLabelEx1_MouseEnter(object sender, System.EventArgs e)
		{
			// A null hover image leaves the current image in place rather than clearing it.
			if (this.hoverImage != null)
				this.linkLabelEx1.Image = this.hoverImage;
		}
		#endregion
		
		#region bool_method: linkLabelEx1_LinkClicked
		private void linkLabelEx1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{			
			if (this.LinkLabelWithImageClicked != null)
				this.LinkLabelWithImageClicked(sender, e);			
		}
		#endregion
		
		#region bool_method: linkLabelEx1_MouseHover
		private void linkLabelEx1_MouseHover(object sender, System.EventArgs e)
		{
			// The text is read at hover time, so a SetTooltip call takes effect on the next hover.
			this.toolTip1.SetToolTip(this.linkLabelEx1, this.Tooltip);
			this.toolTip1.Show(this.Tooltip, this.ParentForm);
		}
		#endregion
		
		#region bool_method: pictureBox1_MouseEnter
		private void pictureBox1_MouseEnter(object sender, System.EventArgs e)
		{
		}
		#endregion
		
		#region bool_method: pictureBox1_MouseHover
		private void pictureBox1_MouseHover(object sender, System.EventArgs e)
		{
		
		}
		#endregion
		
		#region bool_method: pictureBox1_MouseLeave
		private void pictureBox1_MouseLeave(object sender, System.EventArgs e)
		{
			
		}
		#endregion
		
		#region bool_method: LinkLabelWithImage_MouseEnter
		private void LinkLabelWithImage_MouseEnter(object sender, System.EventArgs e)
		{
			// Highlighting is switched only from the control's own enter and leave handlers, not
			// from the label's handlers.
			this.linkLabelEx1.Highlight(true);
			if (this.hoverImage != null)
				this.linkLabelEx1.Image = this.hoverImage;
		}
		#endregion
		
		#region bool_method: LinkLabelWithImage_MouseLeave
		private void LinkLabelWithImage_MouseLeave(object sender, System.EventArgs e)
		{
			this.linkLabelEx1.Highlight(false);
			this.linkLabelEx1.Image = this.image;
		}
		#endregion
		
		#region bool_method: LinkLabelWithImage_Click
		private void LinkLabelWithImage_Click(object sender, System.EventArgs e)
		{
			if (this.LinkLabelWithImageClicked != null)
				this.LinkLabelWithImageClicked(this.linkLabelEx1, new LinkLabelLinkClickedEventArgs(this.linkLabelEx1.Links[0]));
		}
		#endregion
		
		#region bool_method: SetTooltip
		public void SetTooltip(string text)
		{
			// Only stores the text; any tooltip already on screen keeps its old text until the
			// next hover.
			this.tooltip = text;
		}
		#endregion

		#region bool_method: linkLabelEx1_SizeChanged
		private void linkLabelEx1_SizeChanged(object sender, System.EventArgs e)
		{
			// Only the width follows the label. For example, a label 88 pixels wide gives a
			// control 118 pixels wide, and the height is unchanged.
			this.Size = new Size(linkLabelEx1.Width+30, this.Height);
		}
		#endregion

        #region bool_method: Dispose
        /// <summary>
        /// The components container owns toolTip1, because the tooltip was constructed with it, so
        /// disposing the container also disposes the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary> 
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.linkLabelEx1 = new Ralvelia.AppScan.Gui.UserControls.LinkLabelEx();
            this.SuspendLayout();
            // 
            // linkLabelEx1
            // 
            this.linkLabelEx1.ActiveLinkColor = System.Drawing.Color.Blue;
            this.linkLabelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelEx1.AutoSize = true;
            this.linkLabelEx1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelEx1.Bold = false;
            this.linkLabelEx1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.linkLabelEx1.ForeColor = System.Drawing.Color.Blue;
            this.linkLabelEx1.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.linkLabelEx1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelEx1.Index = 0;
            this.linkLabelEx1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelEx1.Location = new System.Drawing.Point(3, 3);
            this.linkLabelEx1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.linkLabelEx1.Name = "linkLabelEx1";
            this.linkLabelEx1.NoHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.linkLabelEx1.Padding = new System.Windows.Forms.Padding(20, 3, 3, 0);
            this.linkLabelEx1.Size = new System.Drawing.Size(88, 16);
            this.linkLabelEx1.TabIndex = 2;
            this.linkLabelEx1.TabStop = true;
            this.linkLabelEx1.Text = "linkLabelEx1";
            this.linkLabelEx1.SizeChanged += new System.EventHandler(this.linkLabelEx1_SizeChanged);
            // 
            // LinkLabelWithImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.linkLabelEx1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Name = "LinkLabelWithImage";
            this.Size = new System.Drawing.Size(181, 22);
            this.Click += new System.EventHandler(this.LinkLabelWithImage_Click);
            this.MouseEnter += new System.EventHandler(this.LinkLabelWithImage_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.LinkLabelWithImage_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
