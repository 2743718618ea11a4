using System;
using System.Windows.Forms;
using System.Globalization;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Summary description for NumericTextBox.
	/// </summary>
	public class NumericTextBox : System.Windows.Forms.TextBox
	{
		private bool allowSpace;

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress (e);
			NumberFormatInfo numInfo = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat;
			string decimalSeparator = numInfo.NumberDecimalSeparator;
			string groupSeparator = numInfo.NumberGroupSeparator;
			string negativeSymbol = numInfo.NegativeSign;
			string keyInput = e.KeyChar.ToString();
 
			// Only digits and backspace pass through. Every other character, including separators,
			// signs and spaces, is marked handled and never reaches the text.
			if (Char.IsDigit(e.KeyChar))
			{
				// Digits are OK
			}
			else if (e.KeyChar == '\b')
			{
				// Backspace key is OK
			}
			else
			{
				// Consume this invalid key. Do not deal with event.
				e.Handled = true;
			}
		}
 
		public int IntValue
		{
			// int.Parse throws on empty text or on digit strings that overflow Int32.
			get { return int.Parse(this.Text); }
		}

		public decimal DecimalValue
		{
			// decimal.Parse uses the current culture and throws on empty text.
			get { return decimal.Parse(this.Text); }
		}

		public bool AllowSpace
		{
			set { allowSpace = value; }
			get { return allowSpace; }
		}
	}
}
