/*
 * Label that shows TextOriginal cut to fit its width with a trailing ellipsis: the setter stores
 * the full text, and each paint measures it and rewrites Text before the base label draws.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Summary description for LabelEx.
	/// </summary>
	public class LabelEx : System.Windows.Forms.Label
	{
		private string textOriginal = string.Empty;

		public LabelEx()
		{
			AutoSize = false;
		}

		[Description("gets/sets the original text property of the label")]
		[Category("Appearance")]
		public string TextOriginal
		{
			get
			{
				return this.textOriginal;
			}

			set
			{
				this.textOriginal = value;
				this.Text = value;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// With AutoSize on, or an empty TextOriginal, Text is drawn as it stands.
			if (AutoSize==false && textOriginal != null && textOriginal.Length > 0)
			{
				SizeF textSize = e.Graphics.MeasureString(textOriginal, this.Font);

				if (textSize.Width > this.Width)
				{
					// The loop starts from the text with the ellipsis already on, so its first
					// passes strip those dots before any letter; each pass drops one character and
					// measures again until the remainder plus one ellipsis width fits.
					string truncatedText = textOriginal + "...";
					SizeF truncateSize = e.Graphics.MeasureString("...", this.Font);
					while (truncatedText.Length > 0 && (textSize.Width + truncateSize.Width) > this.Width)
					{
						truncatedText = truncatedText.Substring(0, truncatedText.Length-1);
						textSize = e.Graphics.MeasureString(truncatedText, this.Font);
					}

					this.Text = truncatedText + "...";		
				}
				else
					this.Text =  textOriginal;
			}

			base.OnPaint(e);
		}
	}
}
