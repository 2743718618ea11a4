/*
 * Wraps a SpliterEx split container so that one chosen panel can be collapsed and expanded by
 * clicking an arrow image. The arrow sits in a narrow strip, panelHighlight, which shares
 * panelFull with panelContainer. PanelToCollapse places panelFull in the side opposite the
 * collapsible panel, so the strip stays visible while that panel is collapsed. Panel1 and Panel2
 * hand out panelContainer for that side, so callers put content beside the strip instead of under
 * it. PanelToCollapse and Orientation each dock the strip using the other's value. Every change,
 * click or hover ends in SetImage, which picks the arrow from orientation, collapse state and
 * hover.
 */
namespace Ralvelia.AppScan.Gui.UserControls
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class SplitContainerEx : System.Windows.Forms.UserControl
    {
        #region Constants
        // these constants represents the different icons
        private const int VerticalLeft  = 1;
        /// <summary>
        /// These are indexes into the image lists. SetImage picks 1 or 0 from the collapse state,
        /// then may add HighlightDelta, so each list needs images 0 to 3.
        /// </summary>
        private const int VerticalRight = 0;
        private const int HorizontalUp   = 1;
        private const int HorizontalDown = 0;
        /// <summary>
        /// This is the offset from an arrow image to its hover image; for example, index 1 becomes
        /// 3 while the mouse is over the arrow.
        /// </summary>
        private const int HighlightDelta = 2;
        #endregion Constants
        #region Controls Declarations
        /// <summary>
        /// The two image lists are created with this container, so disposing it disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Exposed to callers as a plain SplitContainer through the SplitContainer property.
        /// </summary>
        private SpliterEx                        splitContainer1;
        /// <summary>
        /// This strip is docked on the edge of panelFull that faces the collapsible panel, and it
        /// holds the arrow picture box.
        /// </summary>
        private System.Windows.Forms.Panel       panelHighlight;
        /// <summary>
        /// Docked to fill the rest of panelFull. Panel1 or Panel2 returns it for whichever side
        /// hosts panelFull.
        /// </summary>
        private System.Windows.Forms.Panel       panelContainer;
        /// <summary>
        /// PanelToCollapse moves this panel between the two split panels.
        /// </summary>
        private System.Windows.Forms.Panel       panelFull;
        /// <summary>
        /// Clicking it toggles collapse, and entering or leaving it switches between normal and
        /// hover images.
        /// </summary>
        private System.Windows.Forms.PictureBox  pictureBox1;
        /// <summary>
        /// SetImage reads these vertical arrow images, and SetPictureBoxLocation reads their
        /// height.
        /// </summary>
        private System.Windows.Forms.ImageList   imageListVirtical;
        /// <summary>
        /// SetImage reads these horizontal arrow images, and SetPictureBoxLocation reads their
        /// width.
        /// </summary>
        private System.Windows.Forms.ImageList   imageListHorizantal;
        #endregion Controls Declarations

        #region Class Members
        /// <summary>
        /// Its default of Panel1 matches the designer layout, which puts panelFull in Panel2.
        /// </summary>
        private SpliterPanels  panelToCollapse;
        /// <summary>
        /// True while the mouse is over the arrow. SetImage then adds HighlightDelta.
        /// </summary>
        private bool           mouseEnter;
        private bool           hideCollapseIcon;
        #endregion Class Members

        #region Dispose Methods
        /// <summary>
        /// release all resources used by this control
        /// </summary>
        protected override void Dispose( bool disposing)
        {
            if (disposing)
            {
                if(components != null)
                {
                    // The image lists go with components. Child controls are disposed by
                    // base.Dispose.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose Methods

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplitContainerEx));
            this.imageListVirtical = new System.Windows.Forms.ImageList(this.components);
            this.imageListHorizantal = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new SpliterEx();
            this.panelFull = new System.Windows.Forms.Panel();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.panelHighlight = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelFull.SuspendLayout();
            this.panelHighlight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListVirtical
            // 
            this.imageListVirtical.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListVirtical.ImageStream")));
            this.imageListVirtical.TransparentColor = System.Drawing.Color.Lime;
            this.imageListVirtical.Images.SetKeyName(0, "Splitter_Vertical_f01.png");
            this.imageListVirtical.Images.SetKeyName(1, "Splitter_Vertical_f02.png");
            this.imageListVirtical.Images.SetKeyName(2, "Splitter_Vertical_f03.png");
            this.imageListVirtical.Images.SetKeyName(3, "Splitter_Vertical_f04.png");
            // 
            // imageListHorizantal
            // 
            this.imageListHorizantal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHorizantal.ImageStream")));
            this.imageListHorizantal.TransparentColor = System.Drawing.Color.Lime;
            this.imageListHorizantal.Images.SetKeyName(0, "Splitter_Horizontal_f01.png");
            this.imageListHorizantal.Images.SetKeyName(1, "Splitter_Horizontal_f02.png");
            this.imageListHorizantal.Images.SetKeyName(2, "Splitter_Horizontal_f03.png");
            this.imageListHorizantal.Images.SetKeyName(3, "Splitter_Horizontal_f04.png");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelFull);
            this.splitContainer1.Size = new System.Drawing.Size(366, 278);
            this.splitContainer1.SplitterDistance = 126;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 0;
            // 
            // panelFull
            // 
            this.panelFull.Controls.Add(this.panelContainer);
            this.panelFull.Controls.Add(this.panelHighlight);
            this.panelFull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFull.Location = new System.Drawing.Point(0, 0);
            this.panelFull.Name = "panelFull";
            this.panelFull.Size = new System.Drawing.Size(237, 278);
            this.panelFull.TabIndex = 0;
            // 
            // panelContainer
            // 
            this.panelContainer.BackColor = System.Drawing.SystemColors.Control;
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(8, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(229, 278);
            this.panelContainer.TabIndex = 1;
            // 
            // panelHighlight
            // 
            this.panelHighlight.BackColor = System.Drawing.SystemColors.Control;
            this.panelHighlight.Controls.Add(this.pictureBox1);
            this.panelHighlight.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelHighlight.Location = new System.Drawing.Point(0, 0);
            this.panelHighlight.Name = "panelHighlight";
            this.panelHighlight.Size = new System.Drawing.Size(8, 278);
            this.panelHighlight.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(0, 111);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(8, 70);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // SplitContainerEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "SplitContainerEx";
            this.Size = new System.Drawing.Size(366, 278);
            this.SizeChanged += new System.EventHandler(this.SpliterPanelEx_SizeChanged);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelFull.ResumeLayout(false);
            this.panelHighlight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region Members
        /// <summary>
        /// ability to hide and show the highlight panel 
        /// </summary>
        public bool HideCollapseIcon
        {
            get {return hideCollapseIcon;}
            set
            {
                hideCollapseIcon = value;
                // With the strip hidden, panelContainer, docked to fill, takes its space.
                panelHighlight.Visible = !value;
            }
        }

        /// <summary>
        /// ability to fixed the spliter left panel size
        /// </summary>
        public bool IsSplitterFixed
        {
            get { return splitContainer1.IsSplitterFixed; }
            set 
            {
                // Keeps SpliterType in step: None while the splitter is fixed, Split otherwise.
                splitContainer1.IsSplitterFixed = value;
                if (value)
                    splitContainer1.SpliterType = SpliterEx.SpliterTypes.None;
                else
                    splitContainer1.SpliterType = SpliterEx.SpliterTypes.Split;
            }
        }

        /// <summary>
        /// the real splitcontainer object
        /// </summary>
        public System.Windows.Forms.SplitContainer SplitContainer
        {
            // Changes made through this object, such as collapsing a panel, don't refresh the
            // arrow image until SetImage next runs.
            get { return splitContainer1; }
        }

        /// <summary>
        /// The spliter Panel1
        /// </summary>
        [DefaultValue("")]
        [Description("Gets the spliter Panel1")]
        [Category("Spliter Panels")]
        [Bindable(true)]
        public System.Windows.Forms.Panel Panel1
        {
            get
            {
                // Only one side hosts panelFull. For that side the inner panelContainer is
                // returned so content doesn't cover the strip; the other side returns the raw
                // split panel.
                if (splitContainer1.Panel1.Controls.Contains(panelFull))
                    return panelContainer;
                else
                    return splitContainer1.Panel1;
            }
        }

        /// <summary>
        /// The spliter Panel2
        /// </summary>
        [Bindable(true)]
        [Description("Gets the spliter Panel2")]
        [Category("Spliter Panels")]
        [DefaultValue("")]
        public System.Windows.Forms.Panel Panel2
        {
            get
            {
                // Same rule as Panel1. With the default PanelToCollapse of Panel1, panelFull is in
                // Panel2, so this returns panelContainer.
                if (splitContainer1.Panel2.Controls.Contains(panelFull))
                    return panelContainer;
                else
                    return splitContainer1.Panel2;
            }
        }

        /// <summary>
        /// the location of the spliter
        /// </summary>
        [Description("Gets or Sets the location of the spliter")]
        [Category("Spliter Options")]
        [DefaultValue("")]
        [Bindable(true)]
        public int SpliterPosition
        {
            get {return splitContainer1.SplitterDistance;}
            set 
            {
                // Passed straight to SplitterDistance, which is measured from the left or top edge
                // depending on Orientation.
                splitContainer1.SplitterDistance = value;
            }
        }

        /// <summary>
        /// Defines the panel that the splitter will collapse
        /// </summary>
        [DefaultValue("")]
        [Description("The panel that the splitter will collapse")]
        [Category("Spliter Options")]
        [Bindable(true)]
        public SpliterPanels PanelToCollapse
        {
            get { return this.panelToCollapse;}
            set 
            {
                // Only a real change re-parents panelFull. SetImage below still runs on every set.
                if (value != this.panelToCollapse)
                {
                    // while set new panel the layout suspended to prevent blink while operation is done
                    this.splitContainer1.SuspendLayout();
                    this.panelToCollapse = value;
                    // Both sides are expanded first, so a panel collapsed under the old setting
                    // doesn't stay hidden.
                    this.splitContainer1.Panel1Collapsed = false;
                    this.splitContainer1.Panel2Collapsed = false;
                    if (value == SpliterPanels.Panel1)
                    {
                        // panelFull leaves the side that becomes collapsible before it is added to
                        // the other side.
                        if (this.splitContainer1.Panel1.Controls.Contains(this.panelFull))
                            this.splitContainer1.Panel1.Controls.Remove(this.panelFull);
                        // The strip faces Panel1: on the left when the panels sit side by side, on
                        // top when they are stacked.
                        if (this.Orientation == Orientation.Vertical)
                            this.panelHighlight.Dock = DockStyle.Left;
                        else
                            this.panelHighlight.Dock = DockStyle.Top;
                        this.splitContainer1.Panel2.Controls.Add(this.panelFull);
                    }
                    else
                    {
                        if (this.splitContainer1.Panel2.Controls.Contains(this.panelFull))
                            this.splitContainer1.Panel2.Controls.Remove(this.panelFull);
                        // Mirror case: the strip faces Panel2, on the right or at the bottom.
                        if (this.Orientation == Orientation.Vertical)
                            this.panelHighlight.Dock = DockStyle.Right;
                        else
                            this.panelHighlight.Dock = DockStyle.Bottom;
                        this.splitContainer1.Panel1.Controls.Add(this.panelFull);
                    }
                    // ResumeLayout(true) lays out at once with panelFull in its new parent.
                    this.splitContainer1.ResumeLayout(true);
                }
                this.SetImage();
            }
        }

        /// <summary>
        /// the orientation of the spliter
        /// </summary>
        [Bindable(true)]
        [DefaultValue("")]
        [Description("The orientation of the spliter")]
        [Category("Spliter Options")]
        public Orientation Orientation
        {
            get {return this.orientation;}
            set 
            {
                // The strip is re-docked only when the value changes. The picture box is still
                // re-placed and the image reset on every set.
                if (this.orientation != value)
                {
                    this.orientation = value;
                    this.splitContainer1.SuspendLayout();
                    if (this.orientation == Orientation.Vertical)
                    {
                        // The strip becomes 10 pixels across, wider than the designer's 8, while
                        // the picture box stays 8 pixels thick.
                        this.panelHighlight.Width = 10;
                        // The dock side follows PanelToCollapse by the same rule as that
                        // property's setter, so the two properties can be set in either order.
                        if (this.PanelToCollapse == SpliterPanels.Panel1)
                            this.panelHighlight.Dock = DockStyle.Left;
                        else
                            this.panelHighlight.Dock = DockStyle.Right;
                    }
                    else
                    {
                        this.panelHighlight.Height = 10;
                        if (this.PanelToCollapse == SpliterPanels.Panel1)
                            this.panelHighlight.Dock = DockStyle.Top;
                        else
                            this.panelHighlight.Dock = DockStyle.Bottom;
                    }
                    // The container's orientation changes only after the strip is re-docked, while
                    // layout is still suspended.
                    this.splitContainer1.Orientation = this.orientation;
                    this.splitContainer1.ResumeLayout(true);
                }
                // Swaps the picture box between 8 by 70 and 70 by 8 for the new orientation.
                this.SetPictureBoxLocation();
                this.SetImage();
            }
        }
        #endregion Members
        /// <summary>
        /// Starts as Vertical, matching the designer's left-docked strip. Field initializers run
        /// before the constructor calls InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Orientation orientation = Orientation.Vertical;

        /// <summary>
        /// The splitcontainer constructor
        /// </summary>
        public SplitContainerEx()
        {
            // This must run first, because the setters and helpers below use the controls it
            // creates.
            this.InitializeComponent();
            // panelToCollapse already defaults to Panel1, so this doesn't re-parent panelFull; it
            // only runs SetImage.
            this.PanelToCollapse = SpliterPanels.Panel1;
            // Sets Split directly, the same state that setting IsSplitterFixed to false gives.
            this.splitContainer1.SpliterType = SpliterEx.SpliterTypes.Split;
            this.SetPictureBoxLocation();
            this.SetImage();
        }

        private void SpliterPanelEx_SizeChanged(object sender, System.EventArgs e)
        {
            // change the highlighter location if the control  has changed its size
            this.SetPictureBoxLocation();
        }

        /// <summary>
        /// Centres the arrow along the strip, using half the strip's length minus half the image's
        /// length. For example, a 278-pixel-tall strip with 70-pixel-high images gives a top of 139
        /// - 35 = 104.
        /// </summary>
        private void SetPictureBoxLocation()
        {
            // design und calculate to set the location of the highlight 
            // based on the orientation 
            if (this.Orientation == Orientation.Vertical)
            {
                int TopDelta = this.imageListVirtical.ImageSize.Height / 2;
                this.pictureBox1.Location = new Point(0, (panelHighlight.Height / 2) - TopDelta);
                // The box size is fixed, whatever size the image list reports.
                this.pictureBox1.Size = new Size(8, 70);
            }
            else
            {
                // In the horizontal case the strip runs across, so the box is centred on x with y
                // at 0.
                int LeftDelta = this.imageListHorizantal.ImageSize.Width / 2;
                this.pictureBox1.Location = new Point((panelHighlight.Width / 2) - LeftDelta, 0);
                this.pictureBox1.Size = new Size(70, 8);
            }
        }

        private void pictureBox1_MouseEnter(object sender, System.EventArgs e)
        {
            // The cursor is set on this whole control and goes back to Default on leave.
            this.Cursor = Cursors.Hand;
            this.mouseEnter = true;
            this.SetImage();
        }

        private void pictureBox1_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Default;
            this.mouseEnter = false;
            this.SetImage();
        }

        /// <summary>
        /// Both branches apply the same rule, each to its own image list. Any exception, such as an
        /// index beyond a list with fewer than four images, is swallowed, and the previous image
        /// stays.
        /// </summary>
        private void SetImage()
        {
            // this function use to set which image should show
            // based on the orientation , and on the mouse over
            try
            {
                int ImageIndex = VerticalLeft; 
                if (this.Orientation == Orientation.Vertical)
                {
                    // Index 1 is chosen when Panel1 is collapsible and still open, or when Panel2
                    // is collapsible and already collapsed; otherwise index 0. For example,
                    // vertical with Panel1 open and hovered gives 1 + 2 = 3.
                    if ((this.PanelToCollapse == SpliterPanels.Panel1 && !this.splitContainer1.Panel1Collapsed)||
                        (this.PanelToCollapse == SpliterPanels.Panel2 && this.splitContainer1.Panel2Collapsed))
                        ImageIndex = VerticalLeft;
                    else
                        ImageIndex = VerticalRight;
                    if (this.mouseEnter)
                        ImageIndex += HighlightDelta;
                    this.pictureBox1.Image = this.imageListVirtical.Images[ImageIndex];
                }
                else
                {
                    if ((this.PanelToCollapse == SpliterPanels.Panel1 && !this.splitContainer1.Panel1Collapsed)||
                        (this.PanelToCollapse == SpliterPanels.Panel2 && this.splitContainer1.Panel2Collapsed))
                        ImageIndex = HorizontalUp;
                    else
                        ImageIndex = HorizontalDown;
                    if (this.mouseEnter)
                        ImageIndex += HighlightDelta;
                    this.pictureBox1.Image = this.imageListHorizantal.Images[ImageIndex];
                }
            }
            catch
            {}
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            // this function is use to collapse or expand a panel while 
            // user click on the highlight image
            if (this.PanelToCollapse == SpliterPanels.Panel1)
                this.splitContainer1.Panel1Collapsed = !this.splitContainer1.Panel1Collapsed;
            else
                this.splitContainer1.Panel2Collapsed = !this.splitContainer1.Panel2Collapsed;
            // SetImage reads the toggled state, so the arrow changes. For example, vertical with
            // Panel1 hovered goes from index 3 to 0 + 2 = 2.
            this.SetImage();
        }

        private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        #region Panels Collapse
        /// <summary>
        /// Names the two sides of the splitter, with Panel1 on the left or at the top.
        /// </summary>
        public enum SpliterPanels
        {
            Panel1,
            Panel2,
        }
        #endregion Panels Collapse
    }
}
