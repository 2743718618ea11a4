using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralvelia.AppScan.Gui.UserControls;
using Ralvelia.AppScan.Data.Gui.UIBase.DTOs;
using Ralvelia.AppScan.Data;
using ActiproSoftware.SyntaxEditor;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
	/// <summary>
	/// Container class for two <see cref="RequestResponseSyntaxEditorUserControl"/> to visualize 
	/// different <see cref="HttpTransactionList"/> objects. One for the original 
	/// <see cref="HttpTransactionList"/> (being something like a browsing session) and another 
	/// for a possible test <see cref="HttpTransactionList"/> which could become
	/// or become a variation of the original request/response.
	/// </summary>
	public class RequestResponseSyntaxEditorUserControlContainer : System.Windows.Forms.UserControl
	{
		#region Form Controls Definitions
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Panel1 holds the test editor. Panel2 holds the original editor and the shared vertical
		/// scroll bar docked to its right.
		/// </summary>
		private System.Windows.Forms.SplitContainer splitContainer1;
		private RequestResponseSyntaxEditorUserControl requestResponseSyntaxEditorUserControlTestRequest;
		private RequestResponseSyntaxEditorUserControl requestResponseSyntaxEditorUserControlOriginalRequest;
		private ActiproSoftware.WinUICore.ScrollBar vScrollBar;
		#endregion
		#region Data Members
		/// <summary>
		/// Starts at the enum's default value. ControlMode ignores an unchanged value, so assigning
		/// that value first runs none of the layout or padding code. The designer layout then
		/// stays: both panels shown, both editors set to NoneToUse, and the shared scroll bar
		/// visible.
		/// </summary>
		private RequestResponseMode requestResponseMode;
		#endregion
		#region Constructors
		/// <summary>
		/// Control constructor which builds a container for two syntax editors.
		/// </summary>
		public RequestResponseSyntaxEditorUserControlContainer()
		{
			InitializeComponent();

			// Only the test editor's content changes are passed on as this container's
			// ContentUpdated. The original editor's changes are not forwarded.
			this.requestResponseSyntaxEditorUserControlTestRequest.ContentUpdated += new System.EventHandler(this.requestResponseSyntaxEditorUserControlTestRequest_ContentUpdated);
			
			// Navigation is offered only for the marks each view is given by this container:
			// deletions go to the original editor, modifications and validations go to the test
			// editor.
			this.requestResponseSyntaxEditorUserControlOriginalRequest.toolStripMenuItemShowNextValidation.Enabled = false;
			this.requestResponseSyntaxEditorUserControlOriginalRequest.toolStripMenuItemShowNextModification.Enabled = false;
			this.requestResponseSyntaxEditorUserControlTestRequest.toolStripMenuItemShowNextDeletion.Enabled = false;

			this.requestResponseSyntaxEditorUserControlOriginalRequest.ViewVerticalScroll += new EventHandler(requestResponseSyntaxEditorUserControlOriginalRequest_ViewVerticalScroll);
			this.requestResponseSyntaxEditorUserControlTestRequest.ViewVerticalScroll += new EventHandler(requestResponseSyntaxEditorUserControlTestRequest_ViewVerticalScroll);
		}
		#endregion

		#region Control Utilities
		/// <summary>
		/// Synchronizes the line contents of both <see cref="RequestResponseSyntaxEditorUserControl"/> 
		/// to the highest amount of lines contained by one of the editors. Empty
		/// <see cref="SyntaxEditorLine"/> will be added to the other editor. 
		/// </summary>
		public void PrepareVirtualSpace()
		{
			// In the dual view both editors are padded to the same number of lines, because the
			// shared scroll bar gives both the same first visible display line. Example: original
			// 120 lines, test 95 lines, so the test editor gets 25 virtual lines. Equal counts add
			// nothing.
			if (this.requestResponseMode == RequestResponseMode.TestAndOriginalRequest)
			{	
				if (requestResponseSyntaxEditorUserControlOriginalRequest.LinesCount > requestResponseSyntaxEditorUserControlTestRequest.LinesCount) 
				{
					requestResponseSyntaxEditorUserControlTestRequest.AddVirtualLines(requestResponseSyntaxEditorUserControlOriginalRequest.LinesCount - requestResponseSyntaxEditorUserControlTestRequest.LinesCount);
				}
				else if (requestResponseSyntaxEditorUserControlOriginalRequest.LinesCount < requestResponseSyntaxEditorUserControlTestRequest.LinesCount) 
				{
					requestResponseSyntaxEditorUserControlOriginalRequest.AddVirtualLines(requestResponseSyntaxEditorUserControlTestRequest.LinesCount - requestResponseSyntaxEditorUserControlOriginalRequest.LinesCount);
				}
				this.vScrollBar.Maximum = requestResponseSyntaxEditorUserControlTestRequest.LinesCount - 1;
			}
			else
			{
				// Outside the dual view there is no other editor to line up with. Only the visible
				// editor drops its padding, and the hidden one keeps whatever virtual lines it
				// had.
				if (requestResponseMode == RequestResponseMode.OriginalRequest)
				{
					requestResponseSyntaxEditorUserControlOriginalRequest.RemoveVirtualLines();
				}
				else if (requestResponseMode == RequestResponseMode.TestRequest)
				{
					requestResponseSyntaxEditorUserControlTestRequest.RemoveVirtualLines();
				}
			}
		}
		#endregion

		#region Control Data Accessor Operations
		/// <summary>
		/// Properties to modify behaviour of the syntax editor to show 
		/// the test and/or original request/response as well as different editors.
		/// </summary>
		public RequestResponseMode ControlMode
		{
			get { return this.requestResponseMode; }
			set
			{
				// An unchanged value returns at once without touching the layout or the padding.
				// After new content is loaded, PrepareVirtualSpace has to be called directly,
				// because reassigning the same mode will not re-pad.
				if (this.requestResponseMode != value)
				{
					// synchronize line count for the different editors
					this.requestResponseMode = value;

					// Both panels must be shown, since each holds one editor. The editors' own
					// scroll bars are switched off and the shared one takes over.
					if (requestResponseMode == RequestResponseMode.TestAndOriginalRequest)
					{
						splitContainer1.Panel1Collapsed = false;
						splitContainer1.Panel2Collapsed = false;
						requestResponseSyntaxEditorUserControlOriginalRequest.ScrollBarType = ScrollBarType.NoneToUse;
						requestResponseSyntaxEditorUserControlTestRequest.ScrollBarType = ScrollBarType.NoneToUse;
						this.vScrollBar.Visible = true;
					}
					else if (requestResponseMode == RequestResponseMode.OriginalRequest) 
					{
						// Collapsing Panel1 hides the test editor. The original editor's scroll
						// bar type goes back to the enum's default value, and the collapsed test
						// editor's setting is left as it was.
						splitContainer1.Panel1Collapsed = true;
						splitContainer1.Panel2Collapsed = false;
						requestResponseSyntaxEditorUserControlOriginalRequest.ScrollBarType = default(ScrollBarType);
						this.vScrollBar.Visible = false;
					}
					else if (requestResponseMode == RequestResponseMode.TestRequest) 
					{
						// Collapsing Panel2 hides the original editor and the shared scroll bar
						// with it.
						splitContainer1.Panel1Collapsed = false;
						splitContainer1.Panel2Collapsed = true;
						requestResponseSyntaxEditorUserControlTestRequest.ScrollBarType = default(ScrollBarType);
						this.vScrollBar.Visible = false;
					}
					

					// Runs after panels and scroll bars are set, so the padding matches the new
					// mode. Padding is added in the dual view and removed from the single visible
					// editor otherwise.
					PrepareVirtualSpace();
				}
			}
		}

		/// <summary>
		/// <see cref="ScrollBarType"/> for the original request <see cref="SyntaxEditorControl"/>.
		/// </summary>
		public ScrollBarType ScrollBarTypeOriginal 
		{
			// Forwards to the original editor only. ControlMode overwrites this whenever the mode
			// changes: NoneToUse in the dual view, the enum's default in the original-only view.
			get {
				return requestResponseSyntaxEditorUserControlOriginalRequest.ScrollBarType;
			}
			set { 
				requestResponseSyntaxEditorUserControlOriginalRequest.ScrollBarType = value;
			}
		}
		/// <summary>
		/// Proxies the <see cref="ArrayList"/> of requests which are marked as deleted inside the
		/// original request data, to <see cref="RequestResponseSyntaxEditorUserControl.requestDeletionArrayList"/> 
		/// of the original request view.
		/// </summary>
		public ArrayList RequestDeletionArrayListOriginal 
		{
			// The container holds no list state of its own. This and the following properties each
			// read and write the like-named property of one inner editor.
			get { 
				return requestResponseSyntaxEditorUserControlOriginalRequest.RequestDeletionArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlOriginalRequest.RequestDeletionArrayList = value;
			}
		}
		/// <summary>
		/// Sets the inner <see cref="ArrayList"/> for all request headers which are marked as modified
		/// into <see cref="RequestResponseSyntaxEditorUserControl.requestDeletionArrayList"/> of 
		/// the test request view.
		/// </summary>
		public ArrayList RequestModificationArrayListTest 
		{
			get { 
				return requestResponseSyntaxEditorUserControlTestRequest.RequestModificationArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlTestRequest.RequestModificationArrayList = value;
			}
		}
		/// <summary>
		/// Sets the inner <see cref="ArrayList"/> for the line numbers where a response is available,
		/// so that <see cref="RequestResponseSyntaxEditorUserControl.HighlightValidationArrayList"/> for 
		/// test request view <see cref="RequestResponseSyntaxEditorUserControl.HighlightValidationArrayList"/>
		/// will contain response-related lines.
		/// </summary>
		public ArrayList HighlightValidationArrayListTest 
		{
			get { 
				return requestResponseSyntaxEditorUserControlTestRequest.HighlightValidationArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlTestRequest.HighlightValidationArrayList = value;
			}
		}
		/// <summary>
		/// Sets the inner <see cref="ArrayList"/> for all <see cref="HttpTransaction"/> objects
		/// present in a <see cref="HttpTransactionList"/> to the <see cref="RequestResponseSyntaxEditorUserControl"/> 
		/// object for test requests ( <see cref="RequestResponseSyntaxEditorUserControl.requestsArrayList"/>).
		/// This value should be separately set when accessing a manual rescan/test view such that 
		/// we have a different <see cref="HttpTransactionList"/> object contained in 
		/// the currently active <see cref="ManualScanContainerForm.httpTransactionListTemp"/>.
		/// </summary>
		public ArrayList RequestsArrayListTest 
		{
			get {
				return requestResponseSyntaxEditorUserControlTestRequest.RequestsArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlTestRequest.RequestsArrayList = value;
			}
		}
		/// <summary>
		/// Sets the inner <see cref="ArrayList"/> for all <see cref="HttpTransaction"/> objects
		/// present in a <see cref="HttpTransactionList"/> to the <see cref="RequestResponseSyntaxEditorUserControl"/> 
		/// object for original requests ( <see cref="RequestResponseSyntaxEditorUserControl.requestsArrayList"/>).
		/// </summary>
		public ArrayList RequestsArrayListOriginal 
		{
			get {
				return requestResponseSyntaxEditorUserControlOriginalRequest.RequestsArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlOriginalRequest.RequestsArrayList = value;
			}
		}
		/// <summary>
		/// Sets the inner <see cref="ArrayList"/> for all available <see cref="Response"/> objects
		/// to the <see cref="RequestResponseSyntaxEditorUserControl"/> object for test request responses
		/// ( <see cref="RequestResponseSyntaxEditorUserControl.responseArrayList"/>).
		/// </summary>
		public ArrayList ResponseArrayListTest 
		{
			get { 
				return requestResponseSyntaxEditorUserControlTestRequest.ResponseArrayList;
			}
			set{ 
				requestResponseSyntaxEditorUserControlTestRequest.ResponseArrayList = value;
			}
		}
		/// <summary>
		/// Sets the inner <see cref="ArrayList"/> for all available <see cref="Response"/> objects
		/// to the <see cref="RequestResponseSyntaxEditorUserControl"/> object for original request responses
		/// ( <see cref="RequestResponseSyntaxEditorUserControl.responseArrayList"/>).
		/// </summary>
		public ArrayList ResponseArrayListOriginal 
		{
			get { 
				return requestResponseSyntaxEditorUserControlOriginalRequest.ResponseArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlOriginalRequest.ResponseArrayList = value;
			}
		}
		/// <summary>
		/// Sets the inner <see cref="ArrayList"/> for all available request lines to highlight
		/// in the <see cref="RequestResponseSyntaxEditorUserControl"/> for test requests object 
		/// ( <see cref="RequestResponseSyntaxEditorUserControl.requestLinesArrayList"/>).
		/// </summary>
		public ArrayList RequestLinesArrayListTest 
		{
			get {
				return requestResponseSyntaxEditorUserControlTestRequest.RequestLinesArrayList;
			}
			set {
				requestResponseSyntaxEditorUserControlTestRequest.RequestLinesArrayList = value;
			}
		}
		/// <summary>
		/// Sets the inner <see cref="ArrayList"/> for all available request lines to highlight
		/// in the <see cref="RequestResponseSyntaxEditorUserControl"/> for original requests object 
		/// ( <see cref="RequestResponseSyntaxEditorUserControl.requestLinesArrayList"/>).
		/// </summary>
		public ArrayList RequestLinesArrayListOriginal 
		{
			get { 
				return requestResponseSyntaxEditorUserControlOriginalRequest.RequestLinesArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlOriginalRequest.RequestLinesArrayList = value;
			}
		}
		/// <summary>
		/// Addition-only accessor operation to preserve state of the two response lines, 
		/// since the response text will be edited with highlighting information and 
		/// needs to be overwritten. This should therefore not be changed outside the
		/// class but internally.
		/// </summary>
		public ArrayList ResponseStatusLinesArrayListTest 
		{
			get { 
				return requestResponseSyntaxEditorUserControlTestRequest.ResponseStatusLinesArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlTestRequest.ResponseStatusLinesArrayList = value;
			}
		}
		/// <summary>
		/// Addition-only accessor operation to preserve state of the two response lines, 
		/// since the response text will be edited with highlighting information and 
		/// needs to be overwritten. This should therefore not be changed outside the
		/// class but internally.
		/// </summary>
		public ArrayList ResponseStatusLinesArrayListOriginal 
		{
			get {
				return requestResponseSyntaxEditorUserControlOriginalRequest.ResponseStatusLinesArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlOriginalRequest.ResponseStatusLinesArrayList = value;
			}
		}
		/// <summary>
		/// This property has to be of type <see cref="ArrayList"/> in order to encapsulate the 
		/// <see cref="ArrayList"/> of type <see cref="Ralvelia.AppScan.Data.ErrorMessageList"/> 
		/// which then contains Error messages for each <see cref="String"/> element/line. A scan 
		/// should only be possible if the transferred <see cref="Ralvelia.AppScan.Data.RequestTestListThreadNoBackup"/>
		/// resulting from the manual scan does not contain any Errors i.e. every 
		/// <see cref="Ralvelia.AppScan.Data.ErrorMessageList"/> element has to be empty.
		/// </summary>
		public ArrayList ErrorMessagesArrayListTest 
		{
			get { 
				return requestResponseSyntaxEditorUserControlTestRequest.ErrorMessagesArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlTestRequest.ErrorMessagesArrayList = value;
			}
		}
		/// <summary>
		/// This property has to be of type <see cref="ArrayList"/> in order to encapsulate the 
		/// <see cref="ArrayList"/> of type <see cref="Ralvelia.AppScan.Data.ErrorMessageList"/> 
		/// which then contains Error messages for each <see cref="String"/> element/line. A scan 
		/// should only be possible if the transferred <see cref="Ralvelia.AppScan.Data.RequestTestListThreadNoBackup"/>
		/// resulting from the manual scan does not contain any Errors i.e. every 
		/// <see cref="Ralvelia.AppScan.Data.ErrorMessageList"/> element has to be empty.
		/// </summary>
		public ArrayList ErrorMessagesArrayListOriginal 
		{
			get { 
				return requestResponseSyntaxEditorUserControlOriginalRequest.ErrorMessagesArrayList;
			}
			set { 
				requestResponseSyntaxEditorUserControlOriginalRequest.ErrorMessagesArrayList = value;
			}
		}
		#endregion

		#region Control Operations
		/// <summary>
		/// Initializes the settings for the <see cref="RequestResponseSyntaxEditorUserControl"/> for test requests and 
		/// it's inner <see cref="SyntaxEditorControl"/>. Settings concern highlighting mechanism, customization of the 
		/// custom toolbar as well as key preferences. Based upon <see cref="OrientationChangeToolBarLayout"/> the 
		/// layout of the toolbar can change dynamically to fit different dialog sizes.
		/// </summary>
		public void InitializeEditorTest()
		{
			requestResponseSyntaxEditorUserControlTestRequest.InitializeEditor(true);
		}
		/// <summary>
		/// Initializes the settings for the <see cref="RequestResponseSyntaxEditorUserControl"/> for original requests and 
		/// it's inner <see cref="SyntaxEditorControl"/>. Settings concern highlighting mechanism, customization of the 
		/// custom toolbar as well as key preferences. Based upon <see cref="OrientationChangeToolBarLayout"/> the 
		/// layout of the toolbar can change dynamically to fit different dialog sizes.
		/// </summary>
		public void InitializeEditorOriginal()
		{
			requestResponseSyntaxEditorUserControlOriginalRequest.InitializeEditor(true);
		}
		/// <summary>
		/// Resets inner content for the <see cref="RequestResponseSyntaxEditorUserControl"/> editor
		/// to control non-existing string data for test requests.
		/// </summary>
		public void ResetTest()
		{
			requestResponseSyntaxEditorUserControlTestRequest.Reset();
		}
		/// <summary>
		/// Resets inner content for the <see cref="RequestResponseSyntaxEditorUserControl"/> editor
		/// to control non-existing string data for original requests.
		/// </summary>
		public void ResetOriginal()
		{
			requestResponseSyntaxEditorUserControlOriginalRequest.Reset();
		}
		/// <summary>
		/// Updates inner content for the <see cref="RequestResponseSyntaxEditorUserControl"/> editor
		/// given a <see cref="String"/> parameter for test requests.
		/// </summary>
		/// <param name="content"></param>
		public void UpdateContentTest(string content)
		{
			requestResponseSyntaxEditorUserControlTestRequest.UpdateContent(content);
		}
		/// <summary>
		/// Updates inner content for the <see cref="RequestResponseSyntaxEditorUserControl"/> editor
		/// given a <see cref="String"/> parameter for original requests.
		/// </summary>
		/// <param name="content"></param>
		public void UpdateContentOriginal(string content)
		{
			this.requestResponseSyntaxEditorUserControlOriginalRequest.UpdateContent(content);
		}

		/// <summary>
		/// Highlights the content for all recorded states in the <see cref="RequestResponseSyntaxEditorUserControl"/> 
		/// editor with test request data. This operation should be called after two properties are set, 
		/// <see cref="RequestResponseSyntaxEditorUserControl.requestsArrayList"/> 
		/// and <see cref="RequestResponseSyntaxEditorUserControl.requestLinesArrayList"/>, 
		/// in order to have the correct lines (base offsets) for each single HTTP message, stating that
		/// each HTTP request/response in edited by the syntax editor consists of n-lines.
		/// </summary>
		public void HighlightAndOutlineContentTest()
		{
			requestResponseSyntaxEditorUserControlTestRequest.HighlightAndOutlineContent();
		}
		/// <summary>
		/// Highlights the content for all recorded states in the <see cref="RequestResponseSyntaxEditorUserControl"/> 
		/// editor with original request data. This operation should be called after two properties are set, 
		/// <see cref="RequestResponseSyntaxEditorUserControl.requestsArrayList"/> 
		/// and <see cref="RequestResponseSyntaxEditorUserControl.requestLinesArrayList"/>, 
		/// in order to have the correct lines (base offsets) for each single HTTP message, stating that
		/// each HTTP request/response in edited by the syntax editor consists of n-lines.
		/// </summary>
		public void HighlightAndOutlineContentOriginal()
		{
			this.requestResponseSyntaxEditorUserControlOriginalRequest.HighlightAndOutlineContent();
		}		
		#endregion
		#region Form Controls Operations
		private void requestResponseSyntaxEditorUserControlTestRequest_ContentUpdated(object sender, System.EventArgs e)
		{
			// With no subscribers the delegate is null, hence the check. Subscribers receive this
			// container as sender and a fresh EventArgs, not the inner editor and its arguments.
			if ((contentUpdatedHandler != null)) 
			{
				this.contentUpdatedHandler(this, new System.EventArgs());
			}
		}

		private void vScrollBar_ValueChanged_1(object sender, System.EventArgs e)
		{
			// Both editors take the same first visible display line from the one scroll bar. They
			// stay aligned line for line only after PrepareVirtualSpace has padded them to equal
			// counts.
			requestResponseSyntaxEditorUserControlTestRequest.EditorView.FirstVisibleDisplayLineIndex = vScrollBar.Value;
			requestResponseSyntaxEditorUserControlOriginalRequest.EditorView.FirstVisibleDisplayLineIndex = vScrollBar.Value;
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The child controls are not held in components. base.Dispose disposes them through
			// the Controls collection.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestResponseSyntaxEditorUserControlContainer));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.requestResponseSyntaxEditorUserControlTestRequest = new RequestResponseSyntaxEditorUserControl();
			this.vScrollBar = new ActiproSoftware.WinUICore.ScrollBar();
			this.requestResponseSyntaxEditorUserControlOriginalRequest = new RequestResponseSyntaxEditorUserControl();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vScrollBar)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.requestResponseSyntaxEditorUserControlTestRequest);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.vScrollBar);
			this.splitContainer1.Panel2.Controls.Add(this.requestResponseSyntaxEditorUserControlOriginalRequest);
			this.splitContainer1.Size = new System.Drawing.Size(564, 384);
			this.splitContainer1.SplitterDistance = 277;
			this.splitContainer1.TabIndex = 0;
			// 
			// requestResponseSyntaxEditorUserControlTestRequest
			// 
			this.requestResponseSyntaxEditorUserControlTestRequest.Dock = System.Windows.Forms.DockStyle.Fill;
			this.requestResponseSyntaxEditorUserControlTestRequest.HighlightValidationArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlTestRequest.HighlightValidationArrayList")));
			this.requestResponseSyntaxEditorUserControlTestRequest.Location = new System.Drawing.Point(0, 0);
			this.requestResponseSyntaxEditorUserControlTestRequest.Name = "requestResponseSyntaxEditorUserControlTestRequest";
			this.requestResponseSyntaxEditorUserControlTestRequest.RequestDeletionArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlTestRequest.RequestDeletionArrayList")));
			this.requestResponseSyntaxEditorUserControlTestRequest.RequestLinesArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlTestRequest.RequestLinesArrayList")));
			this.requestResponseSyntaxEditorUserControlTestRequest.RequestModificationArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlTestRequest.RequestModificationArrayList")));
			this.requestResponseSyntaxEditorUserControlTestRequest.RequestsArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlTestRequest.RequestsArrayList")));
			this.requestResponseSyntaxEditorUserControlTestRequest.ResponseArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlTestRequest.ResponseArrayList")));
			this.requestResponseSyntaxEditorUserControlTestRequest.ResponseStatusLinesArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlTestRequest.ResponseStatusLinesArrayList")));
			this.requestResponseSyntaxEditorUserControlTestRequest.ScrollBarType = ActiproSoftware.SyntaxEditor.ScrollBarType.NoneToUse;
			this.requestResponseSyntaxEditorUserControlTestRequest.Size = new System.Drawing.Size(277, 384);
			this.requestResponseSyntaxEditorUserControlTestRequest.TabIndex = 0;
			// 
			// vScrollBar
			// 
			this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar.Location = new System.Drawing.Point(265, 0);
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.vScrollBar.Size = new System.Drawing.Size(18, 384);
			this.vScrollBar.TabIndex = 9;
			this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged_1);
			this.vScrollBar.ThumbScrolling +=new EventHandler(vScrollBar_ThumbScrolling);
			this.vScrollBar.ThumbScrolled +=new EventHandler(vScrollBar_ThumbScrolled);
			// 
			// requestResponseSyntaxEditorUserControlOriginalRequest
			// 
			this.requestResponseSyntaxEditorUserControlOriginalRequest.Dock = System.Windows.Forms.DockStyle.Fill;
			this.requestResponseSyntaxEditorUserControlOriginalRequest.HighlightValidationArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlOriginalRequest.HighlightValidationArrayList")));
			this.requestResponseSyntaxEditorUserControlOriginalRequest.Location = new System.Drawing.Point(0, 0);
			this.requestResponseSyntaxEditorUserControlOriginalRequest.Name = "requestResponseSyntaxEditorUserControlOriginalRequest";
			this.requestResponseSyntaxEditorUserControlOriginalRequest.RequestDeletionArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlOriginalRequest.RequestDeletionArrayList")));
			this.requestResponseSyntaxEditorUserControlOriginalRequest.RequestLinesArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlOriginalRequest.RequestLinesArrayList")));
			this.requestResponseSyntaxEditorUserControlOriginalRequest.RequestModificationArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlOriginalRequest.RequestModificationArrayList")));
			this.requestResponseSyntaxEditorUserControlOriginalRequest.RequestsArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlOriginalRequest.RequestsArrayList")));
			this.requestResponseSyntaxEditorUserControlOriginalRequest.ResponseArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlOriginalRequest.ResponseArrayList")));
			this.requestResponseSyntaxEditorUserControlOriginalRequest.ResponseStatusLinesArrayList = ((System.Collections.ArrayList)(resources.GetObject("requestResponseSyntaxEditorUserControlOriginalRequest.ResponseStatusLinesArrayList")));
			this.requestResponseSyntaxEditorUserControlOriginalRequest.ScrollBarType = ActiproSoftware.SyntaxEditor.ScrollBarType.NoneToUse;
			this.requestResponseSyntaxEditorUserControlOriginalRequest.Size = new System.Drawing.Size(283, 384);
			this.requestResponseSyntaxEditorUserControlOriginalRequest.TabIndex = 0;
			this.requestResponseSyntaxEditorUserControlOriginalRequest.ViewVerticalScroll += new System.EventHandler(this.requestResponseSyntaxEditorUserControlOriginalRequest_ViewVerticalScroll_1);
			// 
			// RequestResponseSyntaxEditorUserControlContainer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "RequestResponseSyntaxEditorUserControlContainer";
			this.Size = new System.Drawing.Size(564, 384);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.vScrollBar)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	
		#region Event Handling
		private EventHandler contentUpdatedHandler;
		/// <summary>
		/// Subscribers are kept in contentUpdatedHandler, which
		/// requestResponseSyntaxEditorUserControlTestRequest_ContentUpdated invokes.
		/// </summary>
		public event EventHandler ContentUpdated {
			add {
				this.contentUpdatedHandler += value;
			}
			remove {
				this.contentUpdatedHandler -= value;
			}
		}
		#endregion
		#region Event Handling Different Scrollbar Types
		private void requestResponseSyntaxEditorUserControlOriginalRequest_ViewVerticalScroll_1(object sender, System.EventArgs e)
		{

		}
		private void requestResponseSyntaxEditorUserControlOriginalRequest_ViewVerticalScroll(object sender, System.EventArgs e)
		{
			// In the dual view the shared bar follows the scrolled editor, and the other editor
			// follows the bar. Wrapped lines past the bar's range stop at its end.
			if (this.requestResponseMode == RequestResponseMode.TestAndOriginalRequest)
				this.vScrollBar.Value = Math.Min(requestResponseSyntaxEditorUserControlOriginalRequest.EditorView.FirstVisibleDisplayLineIndex, this.vScrollBar.Maximum);
		}
		private void requestResponseSyntaxEditorUserControlTestRequest_ViewVerticalScroll(object sender, System.EventArgs e)
		{
			if (this.requestResponseMode == RequestResponseMode.TestAndOriginalRequest)
				this.vScrollBar.Value = Math.Min(requestResponseSyntaxEditorUserControlTestRequest.EditorView.FirstVisibleDisplayLineIndex, this.vScrollBar.Maximum);
		}
		private void vScrollBar_ThumbScrolled(object sender, System.EventArgs e)
		{

		}
		private void vScrollBar_ThumbScrolling(object sender, EventArgs e)
		{

		}
		#endregion
	}
}
