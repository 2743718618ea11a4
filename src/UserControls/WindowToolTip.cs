using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// This is a form that is supposed to act like a mono-like tooltip.
	/// </summary>
	public class WindowToolTip : System.Windows.Forms.Form
	{
		/// <summary>
		/// Milliseconds between fade-in steps. At 0.05 opacity per step, going from 0 to 1 takes
		/// about 20 ticks, roughly 600 ms.
		/// </summary>
		private const int TIMER_INTERVAL = 30;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelText;
		private Ralvelia.AppScan.Gui.UserControls.PanelEx panelEx1;
		private System.Windows.Forms.Timer timer1;
		private bool isLoaded;
		private double opacityIncrement = 0.05;
		/// <summary>
		/// Horizontal padding added to the label's preferred width. It is also subtracted from the
		/// form's maximum width when clamping.
		/// </summary>
		private int labelWidthMargin = 24;
		/// <summary>
		/// Vertical padding added to the computed text height.
		/// </summary>
		private int labelHeightMargin = 15;

		public WindowToolTip()
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Start fully transparent so the timer can fade the window in after Load.
			Opacity = 0d;
			timer1.Interval = TIMER_INTERVAL;
			timer1.Tick +=new EventHandler(timer1_Tick);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panelEx1 = new Ralvelia.AppScan.Gui.UserControls.PanelEx();
			this.labelText = new System.Windows.Forms.Label();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelEx1
			// 
			this.panelEx1.ColorHigh = System.Drawing.Color.FromArgb(255, 255, 225);
			this.panelEx1.ColorLow = System.Drawing.Color.FromArgb(255, 230, 115);
			this.panelEx1.Controls.Add(this.labelText);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.PenBottomColcor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.panelEx1.PenLeftColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.panelEx1.PenRightColcor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.panelEx1.PenTopColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.panelEx1.Size = new System.Drawing.Size(151, 32);
			this.panelEx1.TabIndex = 2;
			// 
			// labelText
			// 
			this.labelText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelText.BackColor = System.Drawing.Color.Transparent;
			this.labelText.Location = new System.Drawing.Point(12, 9);
			this.labelText.MaximumSize = new System.Drawing.Size(500, 1000);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(127, 17);
			this.labelText.TabIndex = 1;
			this.labelText.Text = "labelText\r\n";
			// 
			// WindowToolTip
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.Info;
			this.ClientSize = new System.Drawing.Size(151, 32);
			this.ControlBox = false;
			this.Controls.Add(this.panelEx1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximumSize = new System.Drawing.Size(600, 1500);
			this.Name = "WindowToolTip";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "WindowToolTip";
			this.VisibleChanged += new System.EventHandler(this.WindowToolTip_VisibleChanged);
			this.Load += new System.EventHandler(this.WindowToolTip_Load);
			this.panelEx1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Fading in of the form
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// A non-positive increment disables the fade, and the window then stays at whatever
			// opacity it has.
			if(opacityIncrement > 0)
			{
				if(Opacity < 1)
				{
					// Opacity stops climbing at 1, and the next tick then stops the timer.
					Opacity += opacityIncrement;
				}
				else
				{
					timer1.Stop();
				}
			}
		}

		/// <summary>
		/// Gets/Sets the text shown in the tooltip.
		/// </summary>
		public string ToolTipText
		{
			get
			{
				return labelText.Text;
			}
			set
			{
				labelText.Text = value;
			}
		}

		private void WindowToolTip_Load(object sender, System.EventArgs e)
		{
			timer1.Start();

			//Compute the width
			int totalWidth = labelText.PreferredWidth + labelWidthMargin;

			// Clamp to the form's maximum width minus the margin. With the designer's 600 maximum,
			// the cap is 576, so text with a preferred width of 200 gives a 224-pixel window.
			int maxWidth = Math.Min(totalWidth, this.MaximumSize.Width - labelWidthMargin);
			this.Width = maxWidth;

			//Compute the height
			int numOfLines = 1;
			int rem;
			// Text wider than the label wraps, so estimate how many label-widths it needs.
			if(labelText.PreferredWidth > labelText.Width)
			{
				// Example: preferred width 300 and label width 127 give 2 full lines with a
				// remainder of 46. That rounds up to 3 lines.
				numOfLines = (int)(labelText.PreferredWidth/labelText.Width);
				rem = labelText.PreferredWidth - (numOfLines*labelText.Width);
				if(rem > 0)
				{
					numOfLines++;
				}

				// Cap the height at 16 lines regardless of text length.
				if(numOfLines > 16)
				{
					numOfLines = 16;
				}
			}

			if(numOfLines == 1)
			{
				this.Height = labelText.PreferredHeight + labelHeightMargin;
			}
			else 
			{
				// The label's current height is used as the unit height of one line, and a line
				// takes at least one unit.
				int unitHeight = labelText.Height;
				int numOfUnits = Math.Max(1, labelText.PreferredHeight/unitHeight);
				int totalHeight = numOfLines*numOfUnits*unitHeight;

				this.Height = totalHeight + labelHeightMargin;
			}

			// Marks the first load as done, so later showings, once the fade is over, skip it.
			isLoaded = true;
		}

		/// <summary>
		/// When the form becomes visible again after it was loaded it is shown fully opaque
		/// </summary>
		private void WindowToolTip_VisibleChanged(object sender, System.EventArgs e)
		{
			// Only re-showings after Load jump straight to opaque. The first showing is left to
			// the fade-in timer, which is still running then.
			if(Visible && isLoaded && !timer1.Enabled)
			{
				Opacity = 1;
			}
		}
	}
}
