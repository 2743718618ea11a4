/*
 * Extends the WinForms SplitContainer so one chosen panel can shrink to a 1-pixel strip and
 * reopen, either from code through Collapse and Open or by clicking a hot zone centred on the
 * splitter. When a panel is chosen and CustomDraw is on, the control paints the splitter itself: a
 * flat system-color fill, a highlight-to-white gradient box while the pointer is over the hot
 * zone, and a triangle pointing the way a click will move the splitter. The mouse handlers track
 * hover in mouseEnter and swap the cursor. A click records what it wants in mouseClicked and
 * collapse, and the next OnPaint applies it. lastPosition holds the distance that reopening
 * restores.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;

namespace Ralvelia.AppScan.Gui.UserControls
{
    /// <summary>
    /// A split container control with an improved display of the collapsable splitter.
    /// </summary>
    [DesignTimeVisible(true)]
    public class SplitContainerControl : SplitContainer
    {
        #region data

		/// <summary>
		/// Half-width of both the clickable hot zone and the drawn highlight box. With 30, the hot
		/// zone covers 61 pixels along the splitter (centre ± 30 inclusive), and the box is 60
		/// pixels long.
		/// </summary>
		private const int highlightSize = 30;
        private Panel panelToCollapse = null;
        private bool mouseEnter = false;
        /// <summary>
        /// Splitter distance restored by Open, by a click on a collapsed splitter, and by OnPaint.
        /// It is saved by Collapse and by a click that collapses.
        /// </summary>
        private int lastPosition;
        /// <summary>
        /// Set only by OnMouseClick and cleared by OnPaint or a click outside the hot zone. It asks
        /// the next paint to collapse the panel instead of restoring it.
        /// </summary>
        private bool collapse = false;
        /// <summary>
        /// Marks a hot-zone click that OnPaint has not yet handled. Every OnPaint that sees it
        /// clears it.
        /// </summary>
        private bool mouseClicked = false;
        private Color highlightColor;
        private Color splitterColor;
        private bool customDraw = true;
        private Color arrowColor;

        #endregion

        #region Interface

        /// <summary>
        /// lastPosition starts at the initial distance, so reopening before any collapse has a
        /// value. The colors go through the properties so the system-color check runs on the
        /// defaults.
        /// </summary>
        public SplitContainerControl()
        {
            lastPosition = this.SplitterDistance;
            this.ArrowColor = SystemColors.ControlDarkDark;
            this.SplitterColor = SystemColors.Control;
            this.HighlightColor = Color.Orange;
        }

        public void Collapse()
        {
            // Save the distance first; after the assignment below it would be 1 or the far edge.
            // An already collapsed container keeps the distance saved before.
            if (!IsCollapsed)
                lastPosition = this.SplitterDistance;
            // In Horizontal orientation the panels are stacked, so distance runs along Height;
            // otherwise along Width. Any PanelToCollapse other than Panel1, including null,
            // collapses toward the far edge, leaving Panel2 one pixel.
            if (this.Orientation == Orientation.Horizontal)
                if (this.PanelToCollapse == Panel1)
                    SplitterDistance = 1;
                else
                    SplitterDistance = this.Height - 1;
            else
                if (this.PanelToCollapse == Panel1)
                    SplitterDistance = 1;
                else
                    SplitterDistance = this.Width - 1;
        }

        /// <summary>
        /// Does nothing unless IsCollapsed holds. Opening an already open splitter therefore never
        /// overwrites the user's current distance with a stale lastPosition.
        /// </summary>
        public void Open()
        {
            if (IsCollapsed)
                SplitterDistance = lastPosition;
        }

        [DefaultValue("Orange")]
        [Description("Gets/Sets the highlight area color.")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DesignOnly(false)]
        public Color HighlightColor
        {
            get { return highlightColor; }
            set
            {
                // Any color is accepted because it is only used to build a LinearGradientBrush,
                // not looked up through SystemBrushes.
                highlightColor = value;
            }
        }

        [DefaultValue("Control")]
        [Description("Gets/Sets the splitter color  (must be SystemColor).")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DesignOnly(false)]
        public Color SplitterColor
        {
            get { return splitterColor; }
            set
            {
                // A non-system color is silently ignored and the old value stays. OnPaint fills
                // with SystemBrushes.FromSystemColor, which accepts only system colors.
                if (value.IsSystemColor)
                    splitterColor = value;
            }
        }
        

        [DefaultValue("ControlDarkDark")]
        [Description("Gets/Sets the splitter color  (must be SystemColor).")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DesignOnly(false)]
        public Color ArrowColor
        {
            get { return arrowColor; }
            set
            {
                // The same rule as SplitterColor holds here, because the arrow triangle is also
                // filled through SystemBrushes.FromSystemColor.
                if (value.IsSystemColor)
                    arrowColor = value;
            }
        }

        [Description("Gets/Sets the panel to collapse")]
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DesignOnly(false)]
        public Panel PanelToCollapse
        {
            get { return panelToCollapse; }
            set
            {
                // Anything other than Panel1, including Panel2 or null, takes the second branch
                // and sets Panel2 up as the collapsible side.
                panelToCollapse = value;
                if (panelToCollapse == Panel1)
                {
                    // A minimum size of 1 lets SplitterDistance reach 1 for the collapse. If the
                    // other panel still has the 1 left from an earlier choice, it is put back to
                    // 25 so only the chosen panel can shrink that far.
                    Panel1MinSize = 1;
                    if (this.Panel2MinSize == 1)
                        Panel2MinSize = 25;
                    if (Orientation == Orientation.Horizontal)
                        Panel1.Padding = new Padding(0, 1, 0, 0);
                    else
                        Panel1.Padding = new Padding(1, 0, 0, 0);
                    // The other panel's padding is cleared so the 1-pixel padding from a previous
                    // choice does not stay behind after switching sides.
                    Panel2.Padding = new Padding(0);
                }
                else
                {
                    Panel2MinSize = 1;
                    if (Panel1MinSize == 1)
                        Panel1MinSize = 25;
                    if (Orientation == Orientation.Horizontal)
                        Panel2.Padding = new Padding(0, 0, 0, 1);
                    else
                        Panel2.Padding = new Padding(0, 0, 1, 0);
                    Panel1.Padding = new Padding(0);
                }
            }
        }

        /// <summary>
        /// Collapsed means the chosen panel measures exactly 1 pixel along the split axis. A panel
        /// dragged to 2 pixels counts as open. With no panel chosen, Panel2 is checked.
        /// </summary>
        public bool IsCollapsed
        {
            get
            {
                if (Orientation == Orientation.Horizontal)
                {
                    if (panelToCollapse != Panel1)
                        return Panel2.Height == 1;
                    else
                        return Panel1.Height == 1;
                }
                else 
                {
                    if (panelToCollapse != Panel1)
                        return Panel2.Width == 1;
                    else
                        return Panel1.Width == 1;
                }
               
            }
        }

        public bool CustomDraw
        {
            // Since this returns false with no panel chosen, all custom painting and mouse
            // handling fall back to the base behaviour until PanelToCollapse is set, whatever
            // customDraw holds.
            get { if (panelToCollapse == null)  // when the panel is not set, we reset the cirrent feature.
                      return false;
                  return customDraw; }
            set { customDraw = value; }
        }

        #endregion

        #region Overrides

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (CustomDraw)
            {
                // The cursor is reset and the highlight erased only when something is still in
                // hover state, which avoids a repaint on every leave.
                if (mouseEnter || Cursor.Current!= Cursors.Default)
                {
                    mouseEnter = false;
                    Cursor.Current = Cursors.Default;
                    this.Invalidate();
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (CustomDraw)
            {
                if (Orientation == Orientation.Horizontal)
                {
                    // Only the coordinate along the splitter is tested. For example, with a
                    // 400-pixel-wide splitter rectangle, X from 170 through 230 counts as hover.
                    if (e.X >= SplitterRectangle.Width / 2 - highlightSize && e.X <= SplitterRectangle.Width / 2 + highlightSize) 
                    {
                        // The cursor and repaint change only on entering the zone, or when
                        // something else changed the cursor, not on every move inside it.
                        if (!mouseEnter || Cursor.Current != Cursors.Hand)
                        {
                            mouseEnter = true;
                            Cursor.Current = Cursors.Hand;
                            this.Invalidate();
                        }
                    }
                    else
                    {
                        if (mouseEnter)
                        {
                            mouseEnter = false;
                            // When hover ends, the cursor becomes Default if the splitter is fixed
                            // and not already Default. Otherwise it becomes HSplit, the resize
                            // cursor for stacked panels, if not already showing.
                            if (IsSplitterFixed && Cursor.Current != Cursors.Default)
                                Cursor.Current = Cursors.Default;
                            else if (Cursor.Current != Cursors.HSplit)
                                Cursor.Current = Cursors.HSplit;
                            this.Invalidate();
                        }
                    }
                }
                else
                {
                    // This is the same hot-zone test for side-by-side panels, measured along the
                    // splitter's height with Y. A leave restores VSplit instead of HSplit.
                    if (e.Y >= SplitterRectangle.Height / 2 - highlightSize && e.Y <= SplitterRectangle.Height / 2 + highlightSize) 
                    {
                        if (!mouseEnter || Cursor.Current != Cursors.Hand)
                        {
                            mouseEnter = true;
                            Cursor.Current = Cursors.Hand;
                            this.Invalidate();
                        }
                    }
                    else
                    {
                        if (mouseEnter)
                        {
                            mouseEnter = false;
                            if (IsSplitterFixed && Cursor.Current != Cursors.Default)
                                Cursor.Current = Cursors.Default;
                            else if (Cursor.Current != Cursors.VSplit)
                                Cursor.Current = Cursors.VSplit;
                            this.Invalidate();
                        }
                    }
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (CustomDraw)
            {
                // Reopening is applied here at once. Collapsing only saves the current distance
                // and raises collapse; the distance itself changes in the next OnPaint. A click
                // outside the hot zone cancels a pending collapse but leaves mouseClicked set.
                if (mouseEnter)
                {
                    mouseClicked = true;
                    if (IsCollapsed)
                    {
                        SplitterDistance = lastPosition;
                        collapse = false;
                    }  
                    else
                    {
                        lastPosition = SplitterDistance; 
                        collapse = true;
                    }
                } 
                else
                    collapse = false;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // With custom drawing, the background is skipped because OnPaint fills the whole
            // splitter rectangle itself.
            if (!CustomDraw)
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (CustomDraw && panelToCollapse != null)
            {
                // A pending click is resolved before drawing, so the fill, highlight and arrow
                // below reflect the new collapsed state. The restore branch usually finds the
                // splitter already reopened by OnMouseClick and then does nothing.
                if (mouseClicked)
                {
                    if (collapse)
                    {
                        // The target matches Collapse: 1 for Panel1, otherwise the far edge minus
                        // one along the split axis.
                        SplitterDistance = PanelToCollapse == Panel1 ? 1 :
                           (Orientation == Orientation.Horizontal ? Height - 1 : Width - 1);
                        collapse = false;
                    }
                    else
                        if (IsCollapsed)
                            SplitterDistance = lastPosition;
                    mouseClicked = false;
                }
                
                e.Graphics.FillRectangle(SystemBrushes.FromSystemColor(SplitterColor), SplitterRectangle);
                if (mouseEnter)
                {
                    if (Orientation == Orientation.Horizontal)
                    {
                        // The box starts 30 pixels left of the centre and spans 60, matching the
                        // hot zone. For example, at a width of 400 it covers X 170 to 230, with
                        // the color fading vertically to white across the splitter's thickness.
                        using (LinearGradientBrush g = new LinearGradientBrush(new Rectangle(SplitterRectangle.Width / 2 - highlightSize,
                                                                                 SplitterRectangle.Y, 60, SplitterRectangle.Height-1),
                                                                                 HighlightColor, Color.White,
                                                                                 LinearGradientMode.Vertical))
                        {
                            e.Graphics.FillRectangle(g, new Rectangle(SplitterRectangle.Width / 2 - highlightSize,
                                                                                 SplitterRectangle.Y, 60, SplitterRectangle.Height-1));
                            Pen p = new Pen(SystemBrushes.ControlDarkDark);
                            e.Graphics.DrawRectangle(p, new Rectangle(SplitterRectangle.Width / 2 - highlightSize,
                                                                                 SplitterRectangle.Y, 60, SplitterRectangle.Height-1));
                            // The pen is disposed explicitly because it is not in a using block;
                            // the gradient brush is released by its using.
                            p.Dispose();
                        }
                    }
                    else
                    {
                        // This is the same box turned for side-by-side panels: 60 pixels along the
                        // splitter's height, fading horizontally to white across its width.
                        using (LinearGradientBrush g = new LinearGradientBrush(new Rectangle(SplitterRectangle.X,
                                                                                 SplitterRectangle.Height / 2 - highlightSize, SplitterRectangle.Width - 1, 60),
                                                                                 HighlightColor, Color.White,
                                                                                 LinearGradientMode.Horizontal))
                        {
                            e.Graphics.FillRectangle(g, new Rectangle(SplitterRectangle.X,
                                                                                 SplitterRectangle.Height / 2 - highlightSize, SplitterRectangle.Width - 1, 60));
                            Pen p = new Pen(SystemBrushes.ControlDarkDark);
                            e.Graphics.DrawRectangle(p, new Rectangle(SplitterRectangle.X,
                                                                                 SplitterRectangle.Height / 2 - highlightSize, SplitterRectangle.Width - 1, 60));
                            p.Dispose();
                        }
                    }
                    
                }
                if (Orientation == Orientation.Horizontal)
                {
                    // The triangle points down when a click will move the splitter down, which
                    // happens when Panel1 is collapsed and will reopen or when Panel2 is open and
                    // will collapse. Otherwise it points up. Its half-width follows the splitter
                    // thickness, so with a thickness of 4 the base is about 5 pixels wide.
                    if ((PanelToCollapse == Panel1 && IsCollapsed) || (PanelToCollapse == Panel2 && !IsCollapsed))
                        e.Graphics.FillPolygon(SystemBrushes.FromSystemColor(ArrowColor), new System.Drawing.PointF[] {
                            new PointF(SplitterRectangle.Width / 2, SplitterRectangle.Bottom - 1), 
                            new PointF(SplitterRectangle.Width / 2- SplitterRectangle.Height / 2, SplitterRectangle.Top+1), 
                            new PointF(SplitterRectangle.Width / 2 + SplitterRectangle.Height / 2 + 1, SplitterRectangle.Top)});
                    else
                        e.Graphics.FillPolygon(SystemBrushes.FromSystemColor(ArrowColor), new System.Drawing.PointF[] {
                            new PointF(SplitterRectangle.Width / 2, SplitterRectangle.Top), 
                            new PointF(SplitterRectangle.Width / 2- SplitterRectangle.Height / 2 - 1, SplitterRectangle.Bottom - 1), 
                            new PointF(SplitterRectangle.Width / 2 + SplitterRectangle.Height / 2 + 1, SplitterRectangle.Bottom - 1)});
                }
                else
                {
                    // In side-by-side layout the same rule gives a right-pointing triangle, apex
                    // at Right - 1, when the click moves the splitter right, and a left-pointing
                    // one otherwise.
                    if ((PanelToCollapse == Panel1 && IsCollapsed) || (PanelToCollapse == Panel2 && !IsCollapsed))
                        e.Graphics.FillPolygon(SystemBrushes.FromSystemColor(ArrowColor), new System.Drawing.PointF[] {
                            new PointF(SplitterRectangle.Right- 1, SplitterRectangle.Height / 2), 
                            new PointF(SplitterRectangle.Left + 1, SplitterRectangle.Height / 2- SplitterRectangle.Width / 2 - 1), 
                            new PointF(SplitterRectangle.Left, SplitterRectangle.Height / 2 + SplitterRectangle.Width / 2 + 1)});
                    else
                        e.Graphics.FillPolygon(SystemBrushes.FromSystemColor(ArrowColor), new System.Drawing.PointF[] {
                            new PointF(SplitterRectangle.Left + 1, SplitterRectangle.Height / 2), 
                            new PointF(SplitterRectangle.Right - 1, SplitterRectangle.Height / 2 - SplitterRectangle.Width / 2 - 1), 
                            new PointF(SplitterRectangle.Right - 1, SplitterRectangle.Height / 2 + SplitterRectangle.Width / 2 + 1)});
                }
            }
            else
            {
                // This is reached when CustomDraw is off, so the standard SplitContainer painting
                // is used.
                base.OnPaint(e);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Only the base handling runs. lastPosition is not rescaled on resize, so reopening
            // after a resize restores the distance saved before it.
            base.OnSizeChanged(e);
        }
        
        
        #endregion
    }
}
