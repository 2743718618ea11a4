namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Paragraph alignment of a rich edit control, by the native PFA_ values.
	/// </summary>
	public enum RichTextBoxTextAlign
	{
		Left = 1,
		Right = 2,
		Center = 3,
		Justify = 4
	}
}
