// Stand-in for the ActiproSoftware WinUICore scroll bar: a Windows Forms scroll bar of either
// orientation that reports value changes and thumb drags.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ActiproSoftware.WinUICore
{
	public class ScrollBar : Control, ISupportInitialize
	{
		private System.Windows.Forms.ScrollBar bar;
		private Orientation orientation;

		public event EventHandler ValueChanged;
		public event EventHandler ThumbScrolling;
		public event EventHandler ThumbScrolled;

		public ScrollBar()
		{
			Orientation = Orientation.Horizontal;
		}

		public Orientation Orientation
		{
			get { return orientation; }
			set
			{
				int current = bar == null ? 0 : bar.Value;
				orientation = value;
				if (bar != null)
					Controls.Remove(bar);
				bar = value == Orientation.Vertical ? (System.Windows.Forms.ScrollBar)new VScrollBar() : new HScrollBar();
				bar.Dock = DockStyle.Fill;
				bar.Value = current;
				bar.ValueChanged += new EventHandler(OnBarValueChanged);
				bar.Scroll += new ScrollEventHandler(OnBarScroll);
				Controls.Add(bar);
			}
		}

		public int Value
		{
			get { return bar.Value; }
			set { bar.Value = value; }
		}

		public int Maximum
		{
			get { return bar.Maximum; }
			set { bar.Maximum = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		private void OnBarValueChanged(object sender, EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		private void OnBarScroll(object sender, ScrollEventArgs e)
		{
			if (e.Type == ScrollEventType.ThumbTrack && ThumbScrolling != null)
				ThumbScrolling(this, EventArgs.Empty);
			else if (e.Type == ScrollEventType.ThumbPosition && ThumbScrolled != null)
				ThumbScrolled(this, EventArgs.Empty);
		}
	}
}
