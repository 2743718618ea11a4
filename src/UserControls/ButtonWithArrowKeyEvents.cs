/*
 * A button that reports the four plain arrow keys as input keys, so they reach its key events.
 */
namespace Ralvelia.AppScan.Gui.UserControls
{
	using System.ComponentModel;
	using System.Windows.Forms;

	public class ButtonWithArrowKeyEvents : System.Windows.Forms.Button
	{
		private System.ComponentModel.Container components = null;

		public ButtonWithArrowKeyEvents()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
		{
			bool result = base.IsInputKey (keyData);
			// Only adds to the base answer. A combination such as Shift+Right isn't equal to
			// Keys.Right, so it keeps the base result.
			if (result == false)
			{
				if ((keyData == Keys.Right) || (keyData == Keys.Left) ||
					(keyData == Keys.Up) || (keyData == Keys.Down))
				{
					return true;
				}
			}
			return result;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container ();
		}
		#endregion
	}
}
