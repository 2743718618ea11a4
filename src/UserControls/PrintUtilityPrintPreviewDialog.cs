/*
 * Sets up a print preview dialog for a given document, with a caller-chosen width and height, no
 * icon, centred on its parent.
 */
namespace Ralvelia.AppScan.Gui.UserControls
{
	using System.Windows.Forms;
	using System.Drawing.Printing;
	using System.Resources;

	internal class PrintUtilityPrintPreviewDialog : PrintPreviewDialog
	{
		public PrintUtilityPrintPreviewDialog(PrintDocument doc, int ppWidth, int ppHeight)
		{
			this.Document = doc;
			this.ShowIcon = false;
			this.Width = ppWidth;
			this.Height = ppHeight;
			this.FindForm().StartPosition = FormStartPosition.CenterParent;
		}
	}
}
