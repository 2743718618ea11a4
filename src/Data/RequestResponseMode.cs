namespace Ralvelia.AppScan.Data.Gui.UIBase.DTOs
{
	/// <summary>
	/// Which sides a request-response container shows.
	/// </summary>
	public enum RequestResponseMode
	{
		TestAndOriginalRequest,
		OriginalRequest,
		TestRequest
	}
}
