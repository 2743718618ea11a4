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
			NumberFormatInfo numInfo = CultureInfo.CurrentCulture.NumberFormat;
			string decimalSeparator = numInfo.NumberDecimalSeparator;
			string groupSeparator = numInfo.NumberGroupSeparator;
			string negativeSymbol = numInfo.NegativeSign;
			string keyInput = e.KeyChar.ToString();
 
			// Digits, backspace, the culture's separators and negative sign pass through, and a
			// space when AllowSpace is set. Every other character is marked handled.
			if (Char.IsDigit(e.KeyChar))
			{
				// Digits are OK
			}
			else if (keyInput.Equals(decimalSeparator) || keyInput.Equals(groupSeparator) ||
				keyInput.Equals(negativeSymbol))
			{
				// Decimal separator, group separator and negative sign are OK
			}
			else if (e.KeyChar == ' ' && allowSpace)
			{
				// Space is OK when AllowSpace is set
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
