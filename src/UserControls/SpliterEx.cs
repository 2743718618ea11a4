/*
 * Paints a grip of small embossed marks across the middle of a SplitContainer's splitter bar,
 * either as one run or as two runs split by a gap. While the user drags the splitter the grip is
 * hidden: the first SplitterMoving event clears the draw flag and repaints once, and SplitterMoved
 * sets it again. When the parent is a SplitContainerEx whose PanelToCollapse is Panel2, the grip
 * is shifted toward the other side of the splitter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	public class SpliterEx : SplitContainer
    {
        /// <summary>
        /// None paints nothing extra; Single paints 15 marks in a row; Split paints 7 marks, a gap,
        /// then 7 more.
        /// </summary>
        public enum SpliterTypes
        {
            None,
            Single,
            Split
        }
        /// <summary>
        /// Length in pixels of the grip run along the splitter; half of it is subtracted to centre
        /// the run.
        /// </summary>
        private const int drawHeight = 66;
        private const int drawWidth = 66;
        
        /// <summary>
        /// False only between the first SplitterMoving event and the SplitterMoved event; while
        /// false, OnPaint and OnSizeChanged skip the grip.
        /// </summary>
        private bool drawSplitter;
        /// <summary>
        /// Ensures that a drag causes one Refresh, on its first moving event, instead of one per
        /// mouse move.
        /// </summary>
        private bool startMoving;
        private SpliterTypes spliterType;

        public SpliterTypes SpliterType
        {
            get { return spliterType; }
            set { spliterType = value; }
        }
        
        public SpliterEx()
        {
            drawSplitter = true;
            SplitterMoving += new SplitterCancelEventHandler(SpliterEx_SplitterMoving);
            SplitterMoved += new SplitterEventHandler(SpliterEx_SplitterMoved);
            spliterType = SpliterTypes.Single;
            
        }

        private void SpliterEx_SplitterMoved(object sender, SplitterEventArgs e)
        {
            startMoving = false;
            drawSplitter = true;
        }

        private void SpliterEx_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            drawSplitter = false;
            // The single repaint here runs with drawSplitter already false, so the grip is wiped
            // before the drag continues.
            if (!startMoving)
            {
                startMoving = true;
                Refresh();
            }
            
        }

        /// <summary>
        /// Resizing moves the splitter's centre, so the grip is redrawn, except while a drag is
        /// hiding it.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (drawSplitter)
            {                
                Refresh();
            }
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            // When the grip is drawn, base.OnPaint is not called; every drawing branch below
            // returns without it.
            if (drawSplitter && spliterType != SpliterTypes.None)
            {
                float x, y;
                int panel;
                SplitContainerEx parent;
                if (Orientation == Orientation.Vertical)
                {
                    panel = 1;
                    // The sign of panel decides which way the half-width offset below goes.
                    if (Parent is SplitContainerEx)
                    {
                        parent = (Parent as SplitContainerEx);
                        if (parent.PanelToCollapse == SplitContainerEx.SpliterPanels.Panel2)
                        {
                            panel = -1;
                        }
                    }
                    // Example: with SplitterRectangle.X 200 and SplitterWidth 4, panel 1 gives x
                    // 202 and panel -1 gives x 198.
                    x = SplitterRectangle.X + SplitterWidth / 2f * panel;
                    // Subtracting half of drawHeight (33) centres a 66-pixel run on the splitter's
                    // height, e.g. height 400 gives y = 167.
                    y = SplitterRectangle.Height / 2f - drawHeight / 2;
                    if (spliterType == SpliterTypes.Single)
                    {
                        // i runs 8, 12, …, 64, which is 15 marks. Each mark is a light 3x2
                        // rectangle offset by one pixel, with a dark one drawn over it, so only a
                        // light edge at the lower right shows.
                        for (int i = 8; i < 68; i += 4)
                        {
                            e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, x + 1, y + 1 + i, 3, 2);
                            e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, x, y + i, 3, 2);
                        }
                        return;
                    }
                    else if (spliterType == SpliterTypes.Split)
                    {
                        // i runs 0 to 24 (7 marks), leaving the band from 28 to 38 empty before
                        // the second run.
                        for (int i = 0; i < 28; i += 4)
                        {
                            e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, x + 1, y + 1 + i, 3, 2);
                            e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, x, y + i, 3, 2);
                        }
                        // i runs 38 to 62, another 7 marks, with the last ending at pixel 64 of
                        // the 66-pixel run.
                        for (int i = 38; i < drawHeight; i += 4)
                        {
                            e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, x + 1, y + 1 + i, 3, 2);
                            e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, x, y + i, 3, 2);
                        }
                        return;
                    }
                }
                else
                {
                    // Same centring as the vertical case, along the width. A width of 400 gives x
                    // 167.
                    x = SplitterRectangle.Width / 2f - drawWidth / 2;
                    panel = 1;
                    if (Parent is SplitContainerEx)
                    {
                        parent = (Parent as SplitContainerEx);
                        if (parent.PanelToCollapse == SplitContainerEx.SpliterPanels.Panel2)
                        {
                            panel = -1;
                        }
                    }
                    // Here SplitterRectangle.Height is the splitter's thickness, so panel moves y
                    // by half of it, either way from the top edge.
                    y = SplitterRectangle.Y + SplitterRectangle.Height / 2f * panel;
                    if (spliterType == SpliterTypes.Single)
                    {
                        for (int i = 8; i < 68; i += 4)
                        {
                            e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, x + 1 + i, y + 1, 2, 3);
                            e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, x + i, y, 2, 3);
                        }
                        return;
                    }
                    else if (spliterType == SpliterTypes.Split)
                    {
                        for (int i = 0; i < 28; i += 4)
                        {
                            e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, x + 1 + i, y + 1, 2, 3);
                            e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, x + i, y, 2, 3);
                        }
                        for (int i = 38; i < drawWidth; i += 4)
                        {
                            e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, x + 1 + i, y + 1, 2, 3);
                            e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, x + i, y, 2, 3);
                        }
                        return;
                    }

                }
            }
            else
            {
                // With None or during a drag, only the standard SplitContainer painting runs.
                base.OnPaint(e);
            }
        }
    }
}
