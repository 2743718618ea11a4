/*
 * Wraps a docked PictureBox that shows an assigned image zoomed to fit while keeping its aspect
 * ratio. Setting PBImage stores a newly drawn bitmap rather than the given image. That bitmap is
 * scaled down only when a side exceeds 10000 pixels.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Ralvelia.AppScan.Gui.UserControls {
	public partial class PictureBoxWithProportion : UserControl {
		public PictureBoxWithProportion() {
			InitializeComponent();
		}

		[Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("Gets the ContextMenuStripRightClick")]
		public System.Drawing.Image PBImage {
			get {
				return pictureBox1.Image;
			}
			set {
				pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
				pictureBox1.Image = value == null ? null : ResizeBitmap(value, 10000, 10000);
			}
		}

		private Image ResizeBitmap(Image bmpTooBig, float maxWidth, float maxHeight) {
			float nScale;
			float nScaleWidth;
			float nScaleHeight;

			if (bmpTooBig.Width > maxWidth)
				nScaleWidth = maxWidth/bmpTooBig.Width;
			else nScaleWidth = 1.0f;
			if (bmpTooBig.Height > maxHeight)
				nScaleHeight = maxHeight/bmpTooBig.Height;
			else nScaleHeight = 1.0f;

			// Takes the smaller factor so that both sides fit. For example, a 20000×5000 image
			// gives factors 0.5 and 1, so it becomes 10000×2500.
			if (nScaleWidth < nScaleHeight)
				nScale = nScaleWidth;
			else
				nScale = nScaleHeight;
			Image bmpResized = new Bitmap((int)(bmpTooBig.Width*nScale), (int)(bmpTooBig.Height*nScale));
			Graphics grp = Graphics.FromImage(bmpResized);
			grp.DrawImage(bmpTooBig, 0, 0, bmpResized.Width + 1, bmpResized.Height + 1);
			grp.Dispose();
			return bmpResized;
		}
	}
}
