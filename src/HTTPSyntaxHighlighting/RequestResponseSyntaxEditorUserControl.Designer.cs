namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
	partial class RequestResponseSyntaxEditorUserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RequestResponseSyntaxEditorUserControl));
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemShowNextValidation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShowNextRequest = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemExpandAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
			this.syntaxEditorExUserControl1 = new SyntaxEditorExUserControl();
			this.toolStripMenuItemShowNextModification = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShowNextDeletion = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemShowNextCustomHighlight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemAutoCollapse = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemHTTP = new System.Windows.Forms.ToolStripMenuItem();
			this.SuspendLayout();
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(318, 6);
			// 
			// toolStripMenuItemShowNextValidation
			// 
			this.toolStripMenuItemShowNextValidation.Name = "toolStripMenuItemShowNextValidation";
			this.toolStripMenuItemShowNextValidation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.toolStripMenuItemShowNextValidation.Size = new System.Drawing.Size(321, 22);
			this.toolStripMenuItemShowNextValidation.Text = "toolStripMenuItemShowNextValidation";
			// 
			// toolStripMenuItemShowNextRequest
			// 
			this.toolStripMenuItemShowNextRequest.Name = "toolStripMenuItemShowNextRequest";
			this.toolStripMenuItemShowNextRequest.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.toolStripMenuItemShowNextRequest.Size = new System.Drawing.Size(321, 22);
			this.toolStripMenuItemShowNextRequest.Text = "toolStripMenuItemShowNextRequest";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(318, 6);
			// 
			// toolStripMenuItemExpandAll
			// 
			this.toolStripMenuItemExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemExpandAll.Image")));
			this.toolStripMenuItemExpandAll.Name = "toolStripMenuItemExpandAll";
			this.toolStripMenuItemExpandAll.Size = new System.Drawing.Size(321, 22);
			this.toolStripMenuItemExpandAll.Text = "toolStripMenuItemExpandAll";
			// 
			// toolStripMenuItemCollapseAll
			// 
			this.toolStripMenuItemCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCollapseAll.Image")));
			this.toolStripMenuItemCollapseAll.Name = "toolStripMenuItemCollapseAll";
			this.toolStripMenuItemCollapseAll.Size = new System.Drawing.Size(321, 22);
			this.toolStripMenuItemCollapseAll.Text = "toolStripMenuItemCollapseAll";
			// 
			// syntaxEditorExUserControl1
			// 
			this.syntaxEditorExUserControl1.BackColor = System.Drawing.SystemColors.Control;
			this.syntaxEditorExUserControl1.ContextMenuStripRightClick.Name = "contextMenuStripRightClick";
			this.syntaxEditorExUserControl1.ContextMenuStripRightClick.Size = new System.Drawing.Size(262, 226);
			this.syntaxEditorExUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.syntaxEditorExUserControl1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.syntaxEditorExUserControl1.Location = new System.Drawing.Point(0, 0);
			this.syntaxEditorExUserControl1.Name = "syntaxEditorExUserControl1";
			this.syntaxEditorExUserControl1.ReadOnly = true;
			this.syntaxEditorExUserControl1.Size = new System.Drawing.Size(552, 359);
			this.syntaxEditorExUserControl1.TabIndex = 0;
			this.syntaxEditorExUserControl1.ToolStripItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShowNextModification,
            this.toolStripMenuItemShowNextDeletion,
            this.toolStripMenuItemShowNextCustomHighlight,
            this.toolStripSeparator2,
            this.toolStripMenuItemAutoCollapse});
			this.syntaxEditorExUserControl1.ToolStripItemView.Name = "toolStripMenuItemView";
			this.syntaxEditorExUserControl1.ToolStripItemView.Size = new System.Drawing.Size(261, 22);
			this.syntaxEditorExUserControl1.ToolStripItemView.Tag = "SyntaxEditorExUserControl.contextMenuStripRightClick.toolStripMenuItemView";
			this.syntaxEditorExUserControl1.ToolStripItemView.Text = "toolStripMenuItemView";
			this.syntaxEditorExUserControl1.ToolStripMenuItemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.toolStripMenuItemHTTP});
			this.syntaxEditorExUserControl1.ToolStripMenuItemLanguage.Name = "toolStripMenuItemLanguageToolStripMenuItem";
			this.syntaxEditorExUserControl1.ToolStripMenuItemLanguage.Size = new System.Drawing.Size(261, 22);
			this.syntaxEditorExUserControl1.ToolStripMenuItemLanguage.Text = "toolStripMenuItemLanguage";
			// 
			// toolStripMenuItemShowNextModification
			// 
			this.toolStripMenuItemShowNextModification.Name = "toolStripMenuItemShowNextModification";
			this.toolStripMenuItemShowNextModification.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
			this.toolStripMenuItemShowNextModification.Size = new System.Drawing.Size(375, 22);
			this.toolStripMenuItemShowNextModification.Text = "toolStripMenuItemShowNextModification";
			// 
			// toolStripMenuItemShowNextDeletion
			// 
			this.toolStripMenuItemShowNextDeletion.Name = "toolStripMenuItemShowNextDeletion";
			this.toolStripMenuItemShowNextDeletion.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.toolStripMenuItemShowNextDeletion.Size = new System.Drawing.Size(375, 22);
			this.toolStripMenuItemShowNextDeletion.Text = "toolStripMenuItemShowNextDeletion";
			// 
			// toolStripMenuItemShowNextCustomHighlight
			// 
			this.toolStripMenuItemShowNextCustomHighlight.Name = "toolStripMenuItemShowNextCustomHighlight";
			this.toolStripMenuItemShowNextCustomHighlight.Size = new System.Drawing.Size(375, 22);
			this.toolStripMenuItemShowNextCustomHighlight.Text = "toolStripMenuItemShowNextCustomHighlight";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(372, 6);
			// 
			// toolStripMenuItemAutoCollapse
			// 
			this.toolStripMenuItemAutoCollapse.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemAutoCollapse.Image")));
			this.toolStripMenuItemAutoCollapse.Name = "toolStripMenuItemAutoCollapse";
			this.toolStripMenuItemAutoCollapse.Size = new System.Drawing.Size(375, 22);
			this.toolStripMenuItemAutoCollapse.Text = "toolStripMenuItemAutoCollapse";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(223, 6);
			// 
			// toolStripMenuItemHTTP
			// 
			this.toolStripMenuItemHTTP.Name = "toolStripMenuItemHTTP";
			this.toolStripMenuItemHTTP.Size = new System.Drawing.Size(226, 22);
			this.toolStripMenuItemHTTP.Text = "toolStripMenuItemHTTP";
			// 
			// RequestResponseSyntaxEditorUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.syntaxEditorExUserControl1);
			this.Name = "RequestResponseSyntaxEditorUserControl";
			this.Size = new System.Drawing.Size(552, 359);
			this.ResumeLayout(false);

		}

		#endregion

		private SyntaxEditorExUserControl syntaxEditorExUserControl1;
		public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExpandAll;
		public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCollapseAll;
		public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutoCollapse;
		public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowNextValidation;
		public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowNextModification;
		public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowNextDeletion;
		public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowNextRequest;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowNextCustomHighlight;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHTTP;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	}
}
