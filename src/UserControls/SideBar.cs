using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// A bar that contains several buttons. Can expand and show more buttons
	/// </summary>
	[DefaultProperty("Appearance"), ToolboxBitmap(typeof(SideBar))]
	[Designer(typeof(SideBarDesigner))]
	public class SideBar : UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// The collection of buttons in the side bar
		/// </summary>
		protected SideBarButtonCollection myButtons;
		/// <summary>
		/// Indicates if we show the title
		/// </summary>
		private bool showTitle;
		/// <summary>
		/// The panel that holds the buttons
		/// </summary>
		private System.Windows.Forms.Panel sidePannel;
		private System.Windows.Forms.Label titleLabel;

		/// <summary>
		/// Construct a sidebar with all of the parameters
		/// </summary>
		public SideBar() 
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The collection is created after InitializeComponent, so the panel exists before any
			// button insert handler runs.
			myButtons = new SideBarButtonCollection();
			myButtons.ButtonSelected += new SideBarButtonCollection.ButtonSelectedDelegate(OnButtonSelected);

			showTitle = true;

			myButtons.Clearing += new CollectionClear(OnClearingButtons);
			myButtons.Cleared += new CollectionClear(OnClearedButtons);
			myButtons.Inserting += new CollectionChange(OnInsertingButton);
			myButtons.Inserted += new CollectionChange(OnInsertedButton);
			myButtons.Removing += new CollectionChange(OnRemovingButton);
			myButtons.Removed += new CollectionChange(OnRemovedButton);
		}

		/// <summary>
		/// This method calls the click event for the button that is selected
		/// </summary>
		public void Init()
		{
			// Re-raises Click on every button already marked selected, because setting Selected
			// before any handler was attached raises nothing.
			for (int i = 0; i < myButtons.Count; i++)
			{
				if (myButtons[i].Selected)
				{
					myButtons[i].PerformClick(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Delegate that handles button selected events.
		/// </summary>
		public delegate void ButtonSelectedDelegate(SideBarButton sideBarButton);

		/// <summary>
		/// Event handler for button selection events.
		/// </summary>
		public event ButtonSelectedDelegate ButtonSelected;

		/// <summary>
		/// Protected function to raise a button selected event
		/// </summary>
		protected virtual void OnButtonSelected(SideBarButton but)
		{
			if (null != ButtonSelected)
			{
				ButtonSelected(but);
			}
		}

		protected virtual void OnClearingButtons()
		{
			sidePannel.Refresh();
		}

		protected virtual void OnClearedButtons()
		{
			sidePannel.Refresh();
		}

		protected virtual void OnInsertingButton(int index, object value)
		{
			SideBarButton button = value as SideBarButton;
			// The button is added to the panel before the collection stores it, so it is already
			// parented when Inserted runs.
			sidePannel.Controls.Add(button);
			sidePannel.Refresh();
		}

		protected virtual void OnInsertedButton(int index, object value)
		{
			SideBarButton button = value as SideBarButton;
			// Buttons dock Top. Bringing each new one to the front makes it dock last, so it
			// appears below the earlier buttons.
			button.BringToFront();
			sidePannel.Refresh();
		}

		protected virtual void OnRemovingButton(int index, object value)
		{
			sidePannel.Controls.Remove(value as SideBarButton);
		}

		protected virtual void OnRemovedButton(int index, object value)
		{
			sidePannel.Refresh();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The collection is cleared only when disposing, never from the finalizer.
				myButtons.Clear();
			}
			base.Dispose(disposing);
		}
		

		/// <summary>
		/// Gets a reference to the myButtons array
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SideBarButtonCollection Buttons
		{
			get 
			{ 
				return myButtons;
			}
		}
		/// <summary>
		/// Gets/Sets the text of the title label
		/// </summary>
		public string TitleLabelText
		{
			get
			{
				return titleLabel.Text;
			}
			set
			{
				titleLabel.Text = value;
				Refresh();
			}
		}
		/// <summary>
		/// Gets/Sets if the title should be displayed
		/// </summary>
		public bool ShowTitle
		{
			set
			{
				// The title label and separator are always hidden or shown together. The flag is
				// updated last so the comparison uses the old state.
				if(showTitle)
				{
					if(!value)
					{
						titleLabel.Hide();
						separator.Hide();
					}
				}
				else
				{
					if(value)
					{
						titleLabel.Show();
						separator.Show();
					}
				}
				showTitle = value;
			}
			get
			{
				return showTitle;
			}
		}
		/// <summary>
		/// Gets/Sets the title separator color
		/// </summary>
		public Color TitleSeparatorColor
		{
			set
			{
				// Forwards to the etched line, which repaints itself on change.
				separator.LineColor = value;
			}
			get
			{
				return separator.LineColor;
			}
		}
		/// <summary>
		/// Gets/Sets the title separator width
		/// </summary>
		public float TitleSeparatorWidth
		{
			set
			{
				separator.LineWidth = value;
			}
			get
			{
				return separator.LineWidth;
			}
		}

		#region Component Designer generated code
		private Ralvelia.AppScan.Gui.UserControls.EtchedLine separator;
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.titleLabel = new System.Windows.Forms.Label();
            this.sidePannel = new System.Windows.Forms.Panel();
            this.separator = new Ralvelia.AppScan.Gui.UserControls.EtchedLine();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabel.Location = new System.Drawing.Point(0, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(88, 24);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "TitleLabel";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // sidePannel
            this.sidePannel.AutoScroll = true;
            this.sidePannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePannel.Location = new System.Drawing.Point(0, 24);
            this.sidePannel.Name = "sidePannel";
            this.sidePannel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.sidePannel.Size = new System.Drawing.Size(88, 493);
            this.sidePannel.TabIndex = 2;
            // 
            // separator
            // 
            this.separator.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator.LineColor = System.Drawing.Color.Black;
            this.separator.LineWidth = 1F;
            this.separator.Location = new System.Drawing.Point(0, 24);
            this.separator.Name = "separator";
            this.separator.Size = new System.Drawing.Size(88, 3);
            this.separator.TabIndex = 3;
            this.separator.Text = "Separator";
            // 
            // SideBar
            this.Controls.Add(this.separator);
            this.Controls.Add(this.sidePannel);
            this.Controls.Add(this.titleLabel);
            this.Name = "SideBar";
            this.Size = new System.Drawing.Size(88, 517);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
