namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
	/// <summary>
	/// The kinds of highlighted section in a request-response view.
	/// </summary>
	public enum HighlightSectionTypes
	{
		HighlightValidation,
		RequestModification,
		RequestDeletion,
		CustomHighlight,
		ErrorMessage
	}

	/// <summary>
	/// The part of an HTTP transaction that a text segment covers.
	/// </summary>
	public enum HTTPSegmentTypes
	{
		Unknown,
		Request,
		ResponseContent
	}
}
