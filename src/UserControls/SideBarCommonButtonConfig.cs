/*
 * Holds appearance settings shared by side bar buttons: a base colour, five state colours derived
 * from it, and a title colour, title font and back colour. Each state colour is the base colour
 * with its own alpha. Setting BaseColor recomputes all five state colours and keeps their alphas.
 * Clone copies every value but shares the title font object.
 */
namespace Ralvelia.AppScan.Gui.UserControls {
	using System;
	using System.Drawing;

	/// <summary>
	/// common user control config
	/// </summary>
	public class SideBarCommonButtonConfig : ICloneable {
		/// <summary>
		/// ctor
		/// </summary>
		public SideBarCommonButtonConfig() {
			// The base colour is set before the alphas, because each alpha setter builds its
			// colour from baseColor.
			BaseColor = Color.FromArgb(10,36,140);

			ClickedColorAlpha = 50;
			SelectedColorAlpha = 100;
			MouseOverColorAlpha = 30;
			SelectedBorderColorAlpha = 255;
			MouseOverBorderColorAlpha = 255;
			UpdateColors();

			titleColor = Color.FromArgb(10,36,106);
			titleFont = new Font("Verdana", 9);
		}
		
		private Color mouseOverBorderColor;
		private Color selectedColor;
		private Color selectedBorderColor;
		private Color mouseOverColor;
		private Color clickedColor;
		private Color baseColor;
		private Color titleColor;
		private Font titleFont;
		private Color backColor;

		private void UpdateColors() {
			// Re-reads each alpha from the current colour and combines it with the new base. For
			// example, with alpha 100 and a base of (10,36,140), the selected colour becomes
			// ARGB(100,10,36,140).
			clickedColor = Color.FromArgb(ClickedColorAlpha, baseColor);
			selectedColor = Color.FromArgb(SelectedColorAlpha, baseColor);
			mouseOverColor = Color.FromArgb(MouseOverColorAlpha, baseColor);
			selectedBorderColor = Color.FromArgb(SelectedBorderColorAlpha, baseColor);
			mouseOverBorderColor = Color.FromArgb(MouseOverBorderColorAlpha, baseColor);
		}

		public Color MouseOverBorderColor{get{return mouseOverBorderColor;}}
		public Color SelectedColor{get{return selectedColor;}}
		public Color SelectedBorderColor{get{return selectedBorderColor;}}
		public Color MouseOverColor{get{return mouseOverColor;}}
		public Color ClickedColor{get{return clickedColor;}}

		/// <summary>
		/// Values outside 0 to 255 make Color.FromArgb throw ArgumentException.
		/// </summary>
		public int MouseOverBorderColorAlpha {
			get{return mouseOverBorderColor.A;}
			set {mouseOverBorderColor = Color.FromArgb(value,baseColor);	}
		}
		public int SelectedColorAlpha {
			get{return selectedColor.A;}
			set {selectedColor = Color.FromArgb(value,baseColor);	}
		}
		public int SelectedBorderColorAlpha {
			get{return selectedBorderColor.A;}
			set {selectedBorderColor = Color.FromArgb(value,baseColor);	}
		}
		public int MouseOverColorAlpha {
			get{return mouseOverColor.A;}
			set {mouseOverColor = Color.FromArgb(value,baseColor);	}
		}
		public int ClickedColorAlpha {
			get{return clickedColor.A;}
			set {clickedColor = Color.FromArgb(value,baseColor);	}
		}
		public Color BaseColor {
			get{return baseColor;}
			set {baseColor = value; UpdateColors();	}
		}
		public Color TitleColor {
			get{return titleColor;}
			set {titleColor = value;}
		}
		public Font TitleFont {
			get{return titleFont;}
			set {titleFont = value;}
		}
		public Color BackColor {
			get{return backColor;}
			set {backColor = value;}
		}

		#region ICloneable Members

		public object Clone() {
			SideBarCommonButtonConfig conf = new SideBarCommonButtonConfig();
			conf.MouseOverBorderColorAlpha = this.MouseOverBorderColorAlpha;
			conf.SelectedColorAlpha = this.SelectedColorAlpha;
			conf.SelectedBorderColorAlpha = this.SelectedBorderColorAlpha;
			conf.MouseOverColorAlpha = this.MouseOverColorAlpha;
			conf.ClickedColorAlpha = this.ClickedColorAlpha;
			// Copying BaseColor after the alphas is harmless, because its setter keeps the alphas
			// already set.
			conf.BaseColor = this.BaseColor;
			
			conf.TitleColor = this.TitleColor;
			// Disposes the font the new instance made in its constructor, then takes this
			// instance's font, so both configs share one Font object.
			conf.TitleFont.Dispose();
			conf.TitleFont = this.TitleFont;
			conf.BackColor = this.BackColor;

			return conf;
		}

		#endregion
	}
}
