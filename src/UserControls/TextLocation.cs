namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Where a side bar button draws its title relative to its icon.
	/// </summary>
	public enum TextLocation
	{
		Bottom,
		Top,
		Right,
		Left
	}
}
