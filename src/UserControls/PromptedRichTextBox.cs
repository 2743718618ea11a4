using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// A standard rich text box control that displays a prompt message.
	/// </summary>
	public class PromptedRichTextBox : System.Windows.Forms.RichTextBox
	{
		#region Constants
		private const int WM_SETFOCUS   = 0x0007;
		private const int WM_KILLFOCUS  = 0x0008;
		private const int WM_ERASEBKGND = 0x0014;
		private const int WM_PAINT      = 0x000F;

		#region Allow Tabs (1 of 2)
		/// <summary>
		/// Sets the event mask for this control.
		/// </summary>
		private const int EM_SETEVENTMASK = 0x0400 + 69;
		#endregion Allow Tabs (1 of 2)

		/// <summary>
		/// Retrieves the paragraph formatting of the current selection.
		/// </summary>
		private const int EM_GETPARAFORMAT = 0x0400 + 61;

		/// <summary>
		/// Sets the paragraph formatting properties for the selected text. 
		/// </summary>
		private const int EM_SETPARAFORMAT = 0x0400 + 71;

		private const int EM_SETTYPOGRAPHYOPTIONS = 0x400 + 202;

		private const int WM_SETREDRAW = 0x000B;

		private const int TO_ADVANCEDTYPOGRAPHY = 0x0001;

		private const int PFM_ALIGNMENT = 0x00000008;
		private const int SCF_SELECTION = 0x1;
		#endregion Constants
        #region Native
     
        /// <summary>
        /// Contains information about paragraph attributes in a rich edit control.
        /// </summary>
        private struct PARAFORMAT
        { 
            /// <summary>
            /// Passed by reference to the native control, so field order, types and the 32-entry
            /// tab array must match the native layout. cbSize tells the control how much of the
            /// structure it may use.
            /// </summary>
            public int  cbSize; 
            public uint dwMask; 
            public short  wNumbering; 
            public short  wReserved; 
            public int dxStartIndent; 
            public int dxRightIndent; 
            public int dxOffset; 
            public short wAlignment; 
            public short cTabCount; 
            [ MarshalAs( UnmanagedType.ByValArray, SizeConst = 32 ) ] 
            public int[]  rgxTabs; 
            public int dySpaceBefore; 
            public int dySpaceAfter; 
            public int dyLineSpacing; 
            public short sStyle; 
            public byte  bLineSpacingRule; 
            public byte  bOutlineLevel; 
            public short wShadingWeight; 
            public short wShadingStyle; 
            public short wNumberingStart; 
            public short wNumberingStyle; 
            public short wNumberingTab; 
            public short wBorderSpace; 
            public short wBorderWidth; 
            public short wBorders; 
        }

        [DllImport( "user32", CharSet=CharSet.Auto )]
        private static extern int SendMessage( HandleRef hWnd, int msg, int wParam, int lParam );

		[DllImport("user32", CharSet=CharSet.Auto)]
        private static extern int SendMessage( HandleRef hWnd, int msg, int wParam, ref PARAFORMAT lp );
		#endregion Native

		#region Members
		private System.Drawing.Font _promptFont;		
		private bool _focusSelect = true;
		private bool _drawPrompt = true;
		private string _promptText = string.Empty;
		private string _emptyPromptText = string.Empty;
		private System.Drawing.Color _promptColor = SystemColors.GrayText;
		/// <summary>
		/// Set by DrawTextPrompt(Graphics, string) to whether its last drawn string was non-empty.
		/// The space string counts as non-empty.
		/// </summary>
		private bool prompTextDisplayed = false;
		#endregion Members

		#region Constructors
		/// <summary>
		/// PromptFont keeps the Font object present at construction. Later Font changes do not
		/// update it.
		/// </summary>
		public PromptedRichTextBox()
		{		
			// By default the prompt font should match the containing control's font.
			this.PromptFont = this.Font;
		}
		#endregion Constructors

		#region Public Properties
		/// <summary>
		/// The prompt text to display when there is nothing in the Text property.
		/// </summary>
		[Category("Appearance")]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Description("The prompt text to display when there is nothing in the Text property.")]
		public string PromptText 
		{
			get
			{
				return _promptText;
			}
			set
			{
				// A null value throws NullReferenceException here. Leading and trailing white
				// space is dropped.
				_promptText = value.Trim();
				this.Invalidate();
				// Builds a run of spaces as long as the trimmed prompt, used to paint over it.
				// Example: "Search" has 6 characters, so the format becomes "{0,-6}" and yields
				// six spaces. An empty prompt yields an empty string, which DrawTextPrompt skips.
				_emptyPromptText = string.Format("{0,-" + _promptText.Length + "}", "");
			}
		}

		/// <summary>
		/// The ForeColor to use when displaying the PromptText.
		/// </summary>
		[Description("The ForeColor to use when displaying the PromptText.")]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Browsable(true)]
		[Category("Appearance")]
		public Color PromptForeColor 
		{
			get
			{
				return _promptColor;
			}
			set 
			{
				_promptColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// The Font to use when displaying the PromptText.
		/// </summary>
		[Description("The Font to use when displaying the PromptText.")]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Browsable(true)]
		[Category("Appearance")]
		public Font PromptFont 
		{
			get
			{
				return _promptFont;
			}
			set 
			{
				_promptFont = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Whether or not to select the text automatically when the control receives the focus.
		/// </summary>
		[Category("Behavior")]
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[Description("Automatically select the text when control receives the focus.")]
		public bool FocusSelect 
		{
			get
			{
				return _focusSelect;
			}
			set 
			{
				_focusSelect = value;
			}
		}
		#endregion Public Properties

		#region Event Handlers		
		/// <summary>
		/// Raises the Enter event
		/// </summary>		
		/// <param name="e">Provides data for the enter event</param>
		protected override void OnEnter(EventArgs e)
		{
			// Make sure there is text before selecting it.
			if (this.Text.Length > 0 && true == _focusSelect)
				this.SelectAll();	
			base.OnEnter(e);
			if(true == prompTextDisplayed)
				DrawTextPrompt(_emptyPromptText);			
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			if(this.Text.Length == 0)
				DrawTextPrompt(_promptText);
		}
	
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if(true == prompTextDisplayed)
				DrawTextPrompt(_emptyPromptText);
		}
	

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			
		}

		/// <summary>
		/// Fire before this control processes the passed in message
		/// </summary>
		/// <param name="m">A Windows System.Windows.Forms.Message, passed by reference.</param>
		protected override void WndProc(ref Message m) 
		{
			switch (m.Msg)
			{
				// Stop drawing the prompt until after the control has processed the WM_KILLFOCUS.
				// This is necessary because the base control would otherwise draw over the prompt
				// when it is time ot make it visible.
				case WM_SETFOCUS:
					_drawPrompt = false;
					break;
				case WM_KILLFOCUS:
					_drawPrompt = true;
					break;
			}
		
			// Let the base class process the message first, otherwise
			// the prompt would be drawn before anything has been set up.
			base.WndProc(ref m);
		
			// Draw the prompt.
			if (m.Msg == WM_PAINT && _drawPrompt && this.Text.Length == 0 && !this.GetStyle(ControlStyles.UserPaint))
			{
				// Drawn only after the base has painted, while unfocused and empty. With UserPaint
				// set, no prompt is drawn here.
				DrawTextPrompt(_promptText);
			}
		}

		#endregion Event Handlers 

		#region Non-Public Methods
		/// <summary>
		/// Has to be called when prompt is required to be shown in Rich Control
		/// </summary>
		/// <param name="textToDraw">Text to show when control is in prompt mode, if text in Rich Text Box is 
		/// non-existent</param>
		protected virtual void DrawTextPrompt(string textToDraw)
		{
			// An empty string draws nothing and leaves prompTextDisplayed unchanged.
			if (textToDraw == String.Empty)
				return;
		
			// Draw the prompt text using the appropriate font and colors.
			using( Graphics g = this.CreateGraphics() )
			{
				DrawTextPrompt(g, textToDraw);
			}
		}

		#region Selection Methods
		public RichTextBoxTextAlign SelectionAlignment
		{
			get 
			{
                PARAFORMAT cf = new PARAFORMAT(); 
                cf.cbSize = Marshal.SizeOf(cf); 
                
				SendMessage( new HandleRef(this, this.Handle), EM_GETPARAFORMAT, SCF_SELECTION, ref cf );
                if ( (cf.dwMask & PFM_ALIGNMENT) == 0 ) 
				{
					// When the dwMask == 0, the current paragraph's alignment consists of mixed values.
					return RichTextBoxTextAlign.Left;
				}
				else
				{
					// The cast takes RichTextBoxTextAlign's member values to equal the native
					// alignment codes in wAlignment.
					return (RichTextBoxTextAlign)cf.wAlignment;
				}
			}
			set
			{
				// Provide a native PARAFORMAT structure for communicating with the control.
                PARAFORMAT paraFormat = new PARAFORMAT(); 
                paraFormat.cbSize = Marshal.SizeOf( paraFormat );
				// Only PFM_ALIGNMENT is set in the mask, so every other paragraph attribute of the
				// selection is left unchanged.
				paraFormat.dwMask = PFM_ALIGNMENT;
				paraFormat.wAlignment = (short)value;
				SendMessage( new HandleRef(this, this.Handle), EM_SETPARAFORMAT, SCF_SELECTION, ref paraFormat );

				return;
			}
		}
		#endregion Selection Methods

		/// <summary>
		/// Separated for overridable purpose, if derived classes want to
		/// change the text prompting behaviour.
		/// </summary>
		/// <param name="g"></param>
		/// <param name="textToDraw"></param>
		protected virtual void DrawTextPrompt( Graphics g, string textToDraw )
		{
			// EndEllipsis shortens a prompt too wide for the control. NoPadding drops the side
			// padding that TextRenderer otherwise adds.
			TextFormatFlags flags = 
				TextFormatFlags.EndEllipsis | 
				TextFormatFlags.NoPadding;

			Rectangle rc = this.ClientRectangle;
			// Any other alignment gets no flag and no offset, so the prompt is drawn from the
			// client rectangle's top-left. TextFormatFlags.Left is zero anyway.
			switch( SelectionAlignment )
			{
				case RichTextBoxTextAlign.Center:
					flags |= TextFormatFlags.HorizontalCenter;
					rc.Offset(0,1);
					break;
				case RichTextBoxTextAlign.Left:
					flags |= TextFormatFlags.Left;
					rc.Offset(1,1);
					break;
				case RichTextBoxTextAlign.Right:
					flags |= TextFormatFlags.Right;
					rc.Offset(0,1);
					break;
			}
			// BackColor as background lets the space string cover an earlier prompt. The drawing
			// is not kept: the next WM_PAINT repaints the control, and WndProc draws the prompt
			// again while the text is empty.
			TextRenderer.DrawText(g, textToDraw, this._promptFont, rc, this._promptColor, this.BackColor, flags);			
			
			if(textToDraw == string.Empty)
				prompTextDisplayed = false;
			else
				prompTextDisplayed = true;
		}
		#endregion Non-Public Methods
		
	}
}
