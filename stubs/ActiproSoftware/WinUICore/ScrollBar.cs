// Stand-in for the ActiproSoftware WinUICore scroll bar: a plain Windows Forms scroll bar.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ActiproSoftware.WinUICore
{
	public class ScrollBar : Control, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
