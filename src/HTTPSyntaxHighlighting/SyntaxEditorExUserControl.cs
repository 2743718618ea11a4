/*
 * Wraps a SyntaxEditor control in a user control with its own right-click menu for editing,
 * printing, saving, view toggles, window splitting and choosing a highlighting language. The
 * constructor builds the controls, hooks the scroll bar page buttons and then runs
 * InitializeEditor, which sets defaults, swaps in the custom context menu through CreateRCMenu and
 * leaves the document read-only. Menu clicks change editor properties and mirror the result in the
 * items' Checked and Enabled flags. SetWindoTypeChecked, SetWordWrap and EnableDisableCopyMenuItem
 * keep those flags in step with each other. A language choice loads an XML lexer definition from
 * an embedded resource and records it in currentSyntaxHighlightLanguage, and word wrap and user
 * language changes are reported through two events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.WinUICore;

namespace Ralvelia.AppScan.Gui.HTTPSyntaxHighlighting
{
	/// <summary>
	/// Syntax highlighting editor user control.
	/// </summary>
	public class SyntaxEditorExUserControl:UserControl
	{
		/// <summary>
		/// Owns the components created with it, including the right-click menu strip, so Dispose
		/// releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected System.Windows.Forms.Panel panelContainer;
		/// <summary>
		/// Public, and the same instance that SyntaxEditorObject returns.
		/// </summary>
		public ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditorControl;
		/// <summary>
		/// Docked to the top with AutoSize and no children added here, so it starts at zero height
		/// above the editor.
		/// </summary>
		private System.Windows.Forms.Panel panelOperations;
		/// <summary>
		/// Built in InitializeComponent but attached to the editor only in CreateRCMenu, which also
		/// turns the editor's built-in menu off.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStripRightClick;
		private ToolStripMenuItem toolStripMenuItemUndo;
		private ToolStripMenuItem toolStripMenuItemRedo;
		private ToolStripMenuItem toolStripMenuItemCut;
		private ToolStripMenuItem toolStripMenuItemCopy;
		private ToolStripMenuItem toolStripMenuItemPaste;
		private ToolStripMenuItem toolStripMenuItemDelete;
		private ToolStripMenuItem toolStripMenuItemSelectAll;
		private ToolStripMenuItem toolStripMenuItemInceaseFont;
		private ToolStripMenuItem toolStripMenuItemDecreaseFont;
		private ToolStripMenuItem toolStripMenuItemWordWrap;
		private ToolStripMenuItem toolStripMenuItemPageSetup;
		private ToolStripMenuItem toolStripMenuItemPrintPreview;
		private ToolStripMenuItem toolStripMenuItemPrint;
		private ToolStripMenuItem toolStripMenuItemSave;
		private ToolStripMenuItem toolStripMenuItemShowLineNumbers;
		private ToolStripMenuItem toolStripMenuItemShowCharactersCount;
		private ToolStripMenuItem toolStripMenuItemShowCurrentLineHighlighting;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem toolStripMenuItemSplitWindowDualHorizontal;
		private ToolStripMenuItem toolStripMenuItemSplitWindowDualVertical;
		private ToolStripMenuItem toolStripMenuItemSplitWindowNone;
		private ToolStripMenuItem toolStripMenuItemShowWhitespaceTabs;
		private ToolStripMenuItem toolStripMenuItemShowWhitespaceSpaces;
		private ToolStripMenuItem toolStripMenuItemShowWhitespaceLineEnd;
		private ToolStripMenuItem toolStripMenuItemView;
		private ToolStripMenuItem toolStripMenuItemFile;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem toolStripMenuItemLanguage;
		private ToolStripMenuItem toolStripMenuItemAssembly;
		private ToolStripMenuItem toolStripMenuItemBatchFile;
		private ToolStripMenuItem toolStripMenuItemCSharp;
		private ToolStripMenuItem toolStripMenuItemHTML;
		private ToolStripMenuItem toolStripMenuItemINIFile;
		private ToolStripMenuItem toolStripMenuItemJava;
		private ToolStripMenuItem toolStripMenuItemJScript;
		private ToolStripMenuItem toolStripMenuItemMSIL;
		private ToolStripMenuItem toolStripMenuItemPerl;
		private ToolStripMenuItem toolStripMenuItemPHP;
		private ToolStripMenuItem toolStripMenuItemPython;
		private ToolStripMenuItem toolStripMenuItemSQL;
		private ToolStripMenuItem toolStripMenuItemVBDotNet;
		private ToolStripMenuItem toolStripMenuItemVBScript;
		private ToolStripMenuItem toolStripMenuItemXML;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem ttttttToolStripMenuItem;
		#region protected override void Dispose( bool disposing )
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is null only if InitializeComponent never ran; disposing it also disposes
			// the context menu strip that was created with it.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyntaxEditorExUserControl));
            ActiproSoftware.SyntaxEditor.EditorViewButtonCommand editorViewButtonCommand1 = new ActiproSoftware.SyntaxEditor.EditorViewButtonCommand();
            ActiproSoftware.SyntaxEditor.EditorViewButtonCommand editorViewButtonCommand2 = new ActiproSoftware.SyntaxEditor.EditorViewButtonCommand();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.syntaxEditorControl = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            this.panelOperations = new System.Windows.Forms.Panel();
            this.contextMenuStripRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemWordWrap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInceaseFont = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDecreaseFont = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemShowLineNumbers = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowCharactersCount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowCurrentLineHighlighting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemShowWhitespaceTabs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowWhitespaceSpaces = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShowWhitespaceLineEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSplitWindowDualHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSplitWindowDualVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSplitWindowNone = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAssembly = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBatchFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCSharp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemINIFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemJava = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemJScript = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMSIL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPerl = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPHP = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPython = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSQL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVBDotNet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVBScript = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemXML = new System.Windows.Forms.ToolStripMenuItem();
            this.ttttttToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.panelContainer.SuspendLayout();
            this.contextMenuStripRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.syntaxEditorControl);
            this.panelContainer.Controls.Add(this.panelOperations);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(0, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(880, 325);
            this.panelContainer.TabIndex = 0;
            // 
            // syntaxEditorControl
            // 
            this.syntaxEditorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            document1.Text = resources.GetString("document1.Text");
            this.syntaxEditorControl.Document = document1;
            string family = "Arial";
            //read preferred font
            try
            {
                family = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Ralvelia\\AppScan\\GUI", "SyntaxEditorFontFamily", "Arial") as string;
                if (family == null)
                    family = "Arial"; //default
            }
            catch(Exception)
            {
                
            }
            this.syntaxEditorControl.Font = new System.Drawing.Font(family, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syntaxEditorControl.IndicatorMarginVisible = false;
            this.syntaxEditorControl.Location = new System.Drawing.Point(0, 0);
            this.syntaxEditorControl.Name = "syntaxEditorControl";
            editorViewButtonCommand1.Image = ((System.Drawing.Image)(resources.GetObject("editorViewButtonCommand1.Image")));
            editorViewButtonCommand1.Name = "PageUp";
            editorViewButtonCommand2.Image = ((System.Drawing.Image)(resources.GetObject("editorViewButtonCommand2.Image")));
            editorViewButtonCommand2.Name = "PageDown";
            this.syntaxEditorControl.ScrollBarBottomButtons.Add(editorViewButtonCommand1);
            this.syntaxEditorControl.ScrollBarBottomButtons.Add(editorViewButtonCommand2);
            this.syntaxEditorControl.Size = new System.Drawing.Size(880, 325);
            this.syntaxEditorControl.TabIndex = 5;
            // 
            // panelOperations
            // 
            this.panelOperations.AutoSize = true;
            this.panelOperations.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOperations.Location = new System.Drawing.Point(0, 0);
            this.panelOperations.Name = "panelOperations";
            this.panelOperations.Size = new System.Drawing.Size(880, 0);
            this.panelOperations.TabIndex = 7;
            // 
            // contextMenuStripRightClick
            // 
            this.contextMenuStripRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemWordWrap,
            this.toolStripSeparator5,
            this.toolStripMenuItemUndo,
            this.toolStripMenuItemRedo,
            this.toolStripSeparator1,
            this.toolStripMenuItemCut,
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPaste,
            this.toolStripMenuItemDelete,
            this.toolStripSeparator2,
            this.toolStripMenuItemSelectAll,
            this.toolStripSeparator10,
            this.toolStripMenuItemFile,
            this.toolStripSeparator13,
            this.toolStripMenuItemView});
            this.contextMenuStripRightClick.Name = "contextMenuStripRightClick";
            this.contextMenuStripRightClick.Size = new System.Drawing.Size(262, 298);
            // 
            // toolStripMenuItemWordWrap
            // 
            this.toolStripMenuItemWordWrap.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemWordWrap.Image")));
            this.toolStripMenuItemWordWrap.Name = "toolStripMenuItemWordWrap";
            this.toolStripMenuItemWordWrap.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemWordWrap.Tag = "SyntaxEditorExUserControl.contextMenuStripRightClick.toolStripMenuItemWordWrap";
            this.toolStripMenuItemWordWrap.Text = "toolStripMenuItemWordWrap";
            this.toolStripMenuItemWordWrap.Click += new System.EventHandler(this.toolStripMenuItemWordWrap_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(258, 6);
            // 
            // toolStripMenuItemUndo
            // 
            this.toolStripMenuItemUndo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemUndo.Image")));
            this.toolStripMenuItemUndo.Name = "toolStripMenuItemUndo";
            this.toolStripMenuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.toolStripMenuItemUndo.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemUndo.Tag = "";
            this.toolStripMenuItemUndo.Text = "toolStripMenuItemUndo";
            this.toolStripMenuItemUndo.Click += new System.EventHandler(this.toolStripMenuItemUndo_Click);
            // 
            // toolStripMenuItemRedo
            // 
            this.toolStripMenuItemRedo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemRedo.Image")));
            this.toolStripMenuItemRedo.Name = "toolStripMenuItemRedo";
            this.toolStripMenuItemRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.toolStripMenuItemRedo.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemRedo.Tag = "";
            this.toolStripMenuItemRedo.Text = "toolStripMenuItemRedo";
            this.toolStripMenuItemRedo.Click += new System.EventHandler(this.toolStripMenuItemRedo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(258, 6);
            // 
            // toolStripMenuItemCut
            // 
            this.toolStripMenuItemCut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCut.Image")));
            this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
            this.toolStripMenuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.toolStripMenuItemCut.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemCut.Tag = "";
            this.toolStripMenuItemCut.Text = "toolStripMenuItemCut";
            this.toolStripMenuItemCut.Click += new System.EventHandler(this.toolStripMenuItemCut_Click);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCopy.Image")));
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemCopy.Tag = "";
            this.toolStripMenuItemCopy.Text = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // toolStripMenuItemPaste
            // 
            this.toolStripMenuItemPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemPaste.Image")));
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            this.toolStripMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.toolStripMenuItemPaste.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemPaste.Tag = "";
            this.toolStripMenuItemPaste.Text = "toolStripMenuItemPaste";
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDelete.Image")));
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemDelete.Tag = "";
            this.toolStripMenuItemDelete.Text = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(258, 6);
            // 
            // toolStripMenuItemSelectAll
            // 
            this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
            this.toolStripMenuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.toolStripMenuItemSelectAll.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemSelectAll.Tag = "";
            this.toolStripMenuItemSelectAll.Text = "toolStripMenuItemSelectAll";
            this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(258, 6);
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPageSetup,
            this.toolStripMenuItemPrintPreview,
            this.toolStripMenuItemPrint,
            this.toolStripSeparator8,
            this.toolStripMenuItemSave});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemFile.Tag = "SyntaxEditorExUserControl.contextMenuStripRightClick.toolStripMenuItemViewFile";
            this.toolStripMenuItemFile.Text = "toolStripMenuItemFile";
            // 
            // toolStripMenuItemPageSetup
            // 
            this.toolStripMenuItemPageSetup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemPageSetup.Image")));
            this.toolStripMenuItemPageSetup.Name = "toolStripMenuItemPageSetup";
            this.toolStripMenuItemPageSetup.Size = new System.Drawing.Size(240, 22);
            this.toolStripMenuItemPageSetup.Tag = "";
            this.toolStripMenuItemPageSetup.Text = "toolStripMenuItemPageSetup";
            this.toolStripMenuItemPageSetup.Click += new System.EventHandler(this.toolStripMenuItemPageSetup_Click);
            // 
            // toolStripMenuItemPrintPreview
            // 
            this.toolStripMenuItemPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemPrintPreview.Image")));
            this.toolStripMenuItemPrintPreview.Name = "toolStripMenuItemPrintPreview";
            this.toolStripMenuItemPrintPreview.Size = new System.Drawing.Size(240, 22);
            this.toolStripMenuItemPrintPreview.Tag = "";
            this.toolStripMenuItemPrintPreview.Text = "toolStripMenuItemPrintPreview";
            this.toolStripMenuItemPrintPreview.Click += new System.EventHandler(this.toolStripMenuItemPrintPreview_Click);
            // 
            // toolStripMenuItemPrint
            // 
            this.toolStripMenuItemPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemPrint.Image")));
            this.toolStripMenuItemPrint.Name = "toolStripMenuItemPrint";
            this.toolStripMenuItemPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.toolStripMenuItemPrint.Size = new System.Drawing.Size(240, 22);
            this.toolStripMenuItemPrint.Tag = "";
            this.toolStripMenuItemPrint.Text = "toolStripMenuItemPrint";
            this.toolStripMenuItemPrint.Click += new System.EventHandler(this.toolStripMenuItemPrint_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(237, 6);
            // 
            // toolStripMenuItemSave
            // 
            this.toolStripMenuItemSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSave.Image")));
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.toolStripMenuItemSave.Size = new System.Drawing.Size(240, 22);
            this.toolStripMenuItemSave.Tag = "";
            this.toolStripMenuItemSave.Text = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(258, 6);
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemInceaseFont,
            this.toolStripMenuItemDecreaseFont,
            this.toolStripSeparator3,
            this.toolStripMenuItemShowLineNumbers,
            this.toolStripMenuItemShowCharactersCount,
            this.toolStripMenuItemShowCurrentLineHighlighting,
            this.toolStripSeparator4,
            this.toolStripMenuItemShowWhitespaceTabs,
            this.toolStripMenuItemShowWhitespaceSpaces,
            this.toolStripMenuItemShowWhitespaceLineEnd,
            this.toolStripSeparator6,
            this.toolStripMenuItemSplitWindowDualHorizontal,
            this.toolStripMenuItemSplitWindowDualVertical,
            this.toolStripMenuItemSplitWindowNone,
            this.toolStripSeparator7,
            this.toolStripMenuItemLanguage,
            this.toolStripSeparator9});
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            this.toolStripMenuItemView.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemView.Tag = "SyntaxEditorExUserControl.contextMenuStripRightClick.toolStripMenuItemView";
            this.toolStripMenuItemView.Text = "toolStripMenuItemView";
            // 
            // toolStripMenuItemInceaseFont
            // 
            this.toolStripMenuItemInceaseFont.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemInceaseFont.Image")));
            this.toolStripMenuItemInceaseFont.ImageTransparentColor = System.Drawing.Color.LightGray;
            this.toolStripMenuItemInceaseFont.Name = "toolStripMenuItemInceaseFont";
            this.toolStripMenuItemInceaseFont.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemInceaseFont.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemInceaseFont.Tag = "";
            this.toolStripMenuItemInceaseFont.Text = "toolStripMenuItemInceaseFont";
            this.toolStripMenuItemInceaseFont.Click += new System.EventHandler(this.toolStripMenuItemInceaseFont_Click);
            // 
            // toolStripMenuItemDecreaseFont
            // 
            this.toolStripMenuItemDecreaseFont.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDecreaseFont.Image")));
            this.toolStripMenuItemDecreaseFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMenuItemDecreaseFont.Name = "toolStripMenuItemDecreaseFont";
            this.toolStripMenuItemDecreaseFont.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItemDecreaseFont.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemDecreaseFont.Tag = "";
            this.toolStripMenuItemDecreaseFont.Text = "toolStripMenuItemDecreaseFont";
            this.toolStripMenuItemDecreaseFont.Click += new System.EventHandler(this.toolStripMenuItemDecreaseFont_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(372, 6);
            // 
            // toolStripMenuItemShowLineNumbers
            // 
            this.toolStripMenuItemShowLineNumbers.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemShowLineNumbers.Image")));
            this.toolStripMenuItemShowLineNumbers.Name = "toolStripMenuItemShowLineNumbers";
            this.toolStripMenuItemShowLineNumbers.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.toolStripMenuItemShowLineNumbers.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemShowLineNumbers.Tag = "";
            this.toolStripMenuItemShowLineNumbers.Text = "toolStripMenuItemShowLineNumbers";
            this.toolStripMenuItemShowLineNumbers.Click += new System.EventHandler(this.toolStripMenuItemShowLineNumbers_Click);
            // 
            // toolStripMenuItemShowCharactersCount
            // 
            this.toolStripMenuItemShowCharactersCount.Name = "toolStripMenuItemShowCharactersCount";
            this.toolStripMenuItemShowCharactersCount.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripMenuItemShowCharactersCount.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemShowCharactersCount.Tag = "";
            this.toolStripMenuItemShowCharactersCount.Text = "toolStripMenuItemShowCharactersCount";
            this.toolStripMenuItemShowCharactersCount.Click += new System.EventHandler(this.toolStripMenuItemShowCharactersCount_Click);
            // 
            // toolStripMenuItemShowCurrentLineHighlighting
            // 
            this.toolStripMenuItemShowCurrentLineHighlighting.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemShowCurrentLineHighlighting.Image")));
            this.toolStripMenuItemShowCurrentLineHighlighting.Name = "toolStripMenuItemShowCurrentLineHighlighting";
            this.toolStripMenuItemShowCurrentLineHighlighting.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.toolStripMenuItemShowCurrentLineHighlighting.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemShowCurrentLineHighlighting.Tag = "";
            this.toolStripMenuItemShowCurrentLineHighlighting.Text = "toolStripMenuItemShowCurrentLineHighlighting";
            this.toolStripMenuItemShowCurrentLineHighlighting.Click += new System.EventHandler(this.toolStripMenuItemShowCurrentLineHighlighting_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(372, 6);
            // 
            // toolStripMenuItemShowWhitespaceTabs
            // 
            this.toolStripMenuItemShowWhitespaceTabs.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemShowWhitespaceTabs.Image")));
            this.toolStripMenuItemShowWhitespaceTabs.Name = "toolStripMenuItemShowWhitespaceTabs";
            this.toolStripMenuItemShowWhitespaceTabs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.toolStripMenuItemShowWhitespaceTabs.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemShowWhitespaceTabs.Tag = "";
            this.toolStripMenuItemShowWhitespaceTabs.Text = "toolStripMenuItemShowWhitespaceTabs";
            this.toolStripMenuItemShowWhitespaceTabs.Click += new System.EventHandler(this.toolStripMenuItemShowWhitespaceTabs_Click);
            // 
            // toolStripMenuItemShowWhitespaceSpaces
            // 
            this.toolStripMenuItemShowWhitespaceSpaces.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemShowWhitespaceSpaces.Image")));
            this.toolStripMenuItemShowWhitespaceSpaces.Name = "toolStripMenuItemShowWhitespaceSpaces";
            this.toolStripMenuItemShowWhitespaceSpaces.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.toolStripMenuItemShowWhitespaceSpaces.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemShowWhitespaceSpaces.Tag = "";
            this.toolStripMenuItemShowWhitespaceSpaces.Text = "toolStripMenuItemShowWhitespaceSpaces";
            this.toolStripMenuItemShowWhitespaceSpaces.Click += new System.EventHandler(this.toolStripMenuItemShowWhitespaceSpaces_Click);
            // 
            // toolStripMenuItemShowWhitespaceLineEnd
            // 
            this.toolStripMenuItemShowWhitespaceLineEnd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemShowWhitespaceLineEnd.Image")));
            this.toolStripMenuItemShowWhitespaceLineEnd.Name = "toolStripMenuItemShowWhitespaceLineEnd";
            this.toolStripMenuItemShowWhitespaceLineEnd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.toolStripMenuItemShowWhitespaceLineEnd.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemShowWhitespaceLineEnd.Tag = "";
            this.toolStripMenuItemShowWhitespaceLineEnd.Text = "toolStripMenuItemShowWhitespaceLineEnd";
            this.toolStripMenuItemShowWhitespaceLineEnd.Click += new System.EventHandler(this.toolStripMenuItemShowWhitespaceLineEnd_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(372, 6);
            // 
            // toolStripMenuItemSplitWindowDualHorizontal
            // 
            this.toolStripMenuItemSplitWindowDualHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSplitWindowDualHorizontal.Image")));
            this.toolStripMenuItemSplitWindowDualHorizontal.Name = "toolStripMenuItemSplitWindowDualHorizontal";
            this.toolStripMenuItemSplitWindowDualHorizontal.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemSplitWindowDualHorizontal.Text = "toolStripMenuItemSplitWindowDualHorizontal";
            this.toolStripMenuItemSplitWindowDualHorizontal.Click += new System.EventHandler(this.toolStripMenuItemsplitWindowDualHorizontal_Click);
            // 
            // toolStripMenuItemSplitWindowDualVertical
            // 
            this.toolStripMenuItemSplitWindowDualVertical.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemSplitWindowDualVertical.Image")));
            this.toolStripMenuItemSplitWindowDualVertical.Name = "toolStripMenuItemSplitWindowDualVertical";
            this.toolStripMenuItemSplitWindowDualVertical.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemSplitWindowDualVertical.Text = "toolStripMenuItemSplitWindowDualVertical";
            this.toolStripMenuItemSplitWindowDualVertical.Click += new System.EventHandler(this.toolStripMenuItemsplitWindowDualVertical_Click);
            // 
            // toolStripMenuItemSplitWindowNone
            // 
            this.toolStripMenuItemSplitWindowNone.Name = "toolStripMenuItemSplitWindowNone";
            this.toolStripMenuItemSplitWindowNone.Size = new System.Drawing.Size(375, 22);
            this.toolStripMenuItemSplitWindowNone.Text = "toolStripMenuItemSplitWindowNone";
            this.toolStripMenuItemSplitWindowNone.Click += new System.EventHandler(this.toolStripMenuItemsplitWindowNone_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(372, 6);
            // 
            // toolStripMenuItemLanguage
            // 
            this.toolStripMenuItemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAssembly,
            this.toolStripMenuItemBatchFile,
            this.toolStripMenuItemCSharp,
            this.toolStripMenuItemHTML,
            this.toolStripMenuItemINIFile,
            this.toolStripMenuItemJava,
            this.toolStripMenuItemJScript,
            this.toolStripMenuItemMSIL,
            this.toolStripMenuItemPerl,
            this.toolStripMenuItemPHP,
            this.toolStripMenuItemPython,
            this.toolStripMenuItemSQL,
            this.toolStripMenuItemVBDotNet,
            this.toolStripMenuItemVBScript,
            this.toolStripMenuItemXML});
            this.toolStripMenuItemLanguage.Name = "toolStripMenuItemLanguage";
            this.toolStripMenuItemLanguage.Size = new System.Drawing.Size(261, 22);
            this.toolStripMenuItemLanguage.Text = "toolStripMenuItemLanguage";
            // 
            // toolStripMenuItemAssembly
            // 
            this.toolStripMenuItemAssembly.Name = "toolStripMenuItemAssembly";
            this.toolStripMenuItemAssembly.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemAssembly.Text = "toolStripMenuItemAssembly";
            this.toolStripMenuItemAssembly.Click += new System.EventHandler(this.toolStripMenuItemAssembly_Click);
            // 
            // toolStripMenuItemBatchFile
            // 
            this.toolStripMenuItemBatchFile.Name = "toolStripMenuItemBatchFile";
            this.toolStripMenuItemBatchFile.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemBatchFile.Text = "toolStripMenuItemBatchFile";
            this.toolStripMenuItemBatchFile.Click += new System.EventHandler(this.toolStripMenuItemBatchFile_Click);
            // 
            // toolStripMenuItemCSharp
            // 
            this.toolStripMenuItemCSharp.Name = "toolStripMenuItemCSharp";
            this.toolStripMenuItemCSharp.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemCSharp.Text = "toolStripMenuItemCSharp";
            this.toolStripMenuItemCSharp.Click += new System.EventHandler(this.toolStripMenuItemCSharp_Click);
            // 
            // toolStripMenuItemHTML
            // 
            this.toolStripMenuItemHTML.Name = "toolStripMenuItemHTML";
            this.toolStripMenuItemHTML.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemHTML.Text = "toolStripMenuItemHTML";
            this.toolStripMenuItemHTML.Click += new System.EventHandler(this.toolStripMenuItemHTML_Click);
            // 
            // toolStripMenuItemINIFile
            // 
            this.toolStripMenuItemINIFile.Name = "toolStripMenuItemINIFile";
            this.toolStripMenuItemINIFile.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemINIFile.Text = "toolStripMenuItemINIFile";
            this.toolStripMenuItemINIFile.Click += new System.EventHandler(this.toolStripMenuItemINIFile_Click);
            // 
            // toolStripMenuItemJava
            // 
            this.toolStripMenuItemJava.Name = "toolStripMenuItemJava";
            this.toolStripMenuItemJava.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemJava.Text = "toolStripMenuItemJava";
            this.toolStripMenuItemJava.Click += new System.EventHandler(this.toolStripMenuItemJava_Click);
            // 
            // toolStripMenuItemJScript
            // 
            this.toolStripMenuItemJScript.Name = "toolStripMenuItemJScript";
            this.toolStripMenuItemJScript.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemJScript.Text = "toolStripMenuItemJScript";
            this.toolStripMenuItemJScript.Click += new System.EventHandler(this.toolStripMenuItemJScript_Click);
            // 
            // toolStripMenuItemMSIL
            // 
            this.toolStripMenuItemMSIL.Name = "toolStripMenuItemMSIL";
            this.toolStripMenuItemMSIL.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemMSIL.Text = "toolStripMenuItemMSIL";
            this.toolStripMenuItemMSIL.Click += new System.EventHandler(this.toolStripMenuItemMSIL_Click);
            // 
            // toolStripMenuItemPerl
            // 
            this.toolStripMenuItemPerl.Name = "toolStripMenuItemPerl";
            this.toolStripMenuItemPerl.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemPerl.Text = "toolStripMenuItemPerl";
            this.toolStripMenuItemPerl.Click += new System.EventHandler(this.toolStripMenuItemPerl_Click);
            // 
            // toolStripMenuItemPHP
            // 
            this.toolStripMenuItemPHP.Name = "toolStripMenuItemPHP";
            this.toolStripMenuItemPHP.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemPHP.Text = "toolStripMenuItemPHP";
            this.toolStripMenuItemPHP.Click += new System.EventHandler(this.toolStripMenuItemPHP_Click);
            // 
            // toolStripMenuItemPython
            // 
            this.toolStripMenuItemPython.Name = "toolStripMenuItemPython";
            this.toolStripMenuItemPython.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemPython.Text = "toolStripMenuItemPython";
            this.toolStripMenuItemPython.Click += new System.EventHandler(this.toolStripMenuItemPython_Click);
            // 
            // toolStripMenuItemSQL
            // 
            this.toolStripMenuItemSQL.Name = "toolStripMenuItemSQL";
            this.toolStripMenuItemSQL.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemSQL.Text = "toolStripMenuItemSQL";
            this.toolStripMenuItemSQL.Click += new System.EventHandler(this.toolStripMenuItemSQL_Click);
            // 
            // toolStripMenuItemVBDotNet
            // 
            this.toolStripMenuItemVBDotNet.Name = "toolStripMenuItemVBDotNet";
            this.toolStripMenuItemVBDotNet.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemVBDotNet.Text = "toolStripMenuItemVBDotNet";
            this.toolStripMenuItemVBDotNet.Click += new System.EventHandler(this.toolStripMenuItemVBDotNet_Click);
            // 
            // toolStripMenuItemVBScript
            // 
            this.toolStripMenuItemVBScript.Name = "toolStripMenuItemVBScript";
            this.toolStripMenuItemVBScript.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemVBScript.Text = "toolStripMenuItemVBScript";
            this.toolStripMenuItemVBScript.Click += new System.EventHandler(this.toolStripMenuItemVBScript_Click);
            // 
            // toolStripMenuItemXML
            // 
            this.toolStripMenuItemXML.Name = "toolStripMenuItemXML";
            this.toolStripMenuItemXML.Size = new System.Drawing.Size(226, 22);
            this.toolStripMenuItemXML.Text = "toolStripMenuItemXML";
            this.toolStripMenuItemXML.Click += new System.EventHandler(this.toolStripMenuItemXML_Click);
            // 
            // ttttttToolStripMenuItem
            // 
            this.ttttttToolStripMenuItem.Name = "ttttttToolStripMenuItem";
            this.ttttttToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.ttttttToolStripMenuItem.Text = "tttttt";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(372, 6);
            // 
            // SyntaxEditorExUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContainer);
            this.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SyntaxEditorExUserControl";
            this.Size = new System.Drawing.Size(880, 325);
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            this.contextMenuStripRightClick.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Seeds the file name in the save dialog opened by the Save menu item; within this class
		/// only the SavedFileName property writes it.
		/// </summary>
		private string savedFileName = string.Empty;
		/// <summary>
		/// Starts as NONE and changes only when LoadSyntaxHighlightingLanguage finds its resource
		/// or when the property setter writes it.
		/// </summary>
		private SyntaxHighlightLanguage currentSyntaxHighlightLanguage = SyntaxHighlightLanguage.NONE;

		#region Events
		/// <summary>
		/// Raised by SetWordWrap on every toggle, after the wrap mode and the menu state have
		/// changed.
		/// </summary>
		public event EventHandler WordWrapChanged;
		/// <summary>
		/// Raised only for loads called with changedByUser true that found their resource; every
		/// language menu handler passes true.
		/// </summary>
		public event EventHandler LanguageChanged;
		#endregion

		/// <summary>
		/// Values run from 0 to 3. The first three pick the writer in SaveFileTo when no dialog is
		/// shown. USER_CHOICE matches no case there; the Save menu passes it together with
		/// showDialog true, where the dialog's filter index decides.
		/// </summary>
		public enum SavingFormat
		{
			HTML		=	0,
			RTF,
			TEXT,
			USER_CHOICE
		};

		/// <summary>
		/// Each member except NONE and Pascal has a menu item and an embedded XML file chosen in
		/// LoadSyntaxHighlightingLanguage; NONE loads the EmptyLanguage.xml resource.
		/// </summary>
		public enum SyntaxHighlightLanguage
		{
			Assembly,
			BatchFile,
			CSharp,
			HTML,
			INIFile,
			Java,
			JScript,
			MSIL,
			Pascal,
			Perl,
			PHP,
			Python,
			SQL,
			VBDotNet,
			VBScript,
			XML,
			NONE
		};

		#region c # tor
		/// <summary>
		/// InitializeComponent must run first because every later step uses the editor and the menu
		/// items it creates.
		/// </summary>
		public SyntaxEditorExUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Handles the PageUp and PageDown buttons that InitializeComponent adds to the bottom
			// scroll bar.
			this.syntaxEditorControl.ViewButtonLinkClicked += new ActiproSoftware.SyntaxEditor.EditorViewButtonLinkEventHandler(this.syntaxEditor1_ViewButtonLinkClicked);

			// Runs after the link handler is attached; it leaves the document read-only with Undo,
			// Redo and Paste disabled.
			InitializeEditor();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The setter only stores the value; it loads no language and changes no menu check, so
		/// LoadSyntaxHighlightingLanguage is what switches highlighting.
		/// </summary>
		public SyntaxHighlightLanguage CurrentSyntaxHighlightLanguage
		{
			set
			{
				currentSyntaxHighlightLanguage = value;
			}
			get
			{
				return currentSyntaxHighlightLanguage;
			}
		}
		
		public ActiproSoftware.SyntaxEditor.SyntaxEditor SyntaxEditorObject
		{
			get
			{
				return syntaxEditorControl;
			}
		}

		/// <summary>
		/// Reads and writes the document's own flag rather than a field of this class.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return syntaxEditorControl.Document.ReadOnly;
			}
			set
			{
				syntaxEditorControl.Document.ReadOnly = value;
				// Do not allow paste in read only mode
				this.toolStripMenuItemPaste.Enabled = !value;
				// Undo and Redo are switched off on every set, whether the value is true or false;
				// DocumentUndoRedoStateChanged enables them again when the document's stacks
				// change.
				this.toolStripMenuItemUndo.Enabled = false;
				this.toolStripMenuItemRedo.Enabled = false;
			}
		}

		/// <summary>
		/// Plain field wrapper; its value is used only as the starting name in the Save dialog.
		/// </summary>
		public string SavedFileName
		{
			get
			{
				return savedFileName;
			}
			set
			{
				savedFileName = value;
			}
		}

		#endregion

		#region syntaxEditor1_ViewButtonLinkClicked

		/// <summary>
		/// Dispatches on the command Name, so these strings must match the names given in
		/// InitializeComponent; any other command is ignored.
		/// </summary>
		private void syntaxEditor1_ViewButtonLinkClicked(object sender, EditorViewButtonLinkEventArgs e)
		{
			switch (e.Link.Command.Name)
			{
				case "PageUp":
				{
					// Acts on SelectedView, the active view of the editor.
					this.syntaxEditorControl.SelectedView.Selection.MovePageUp();
					break;
				}
				case "PageDown":
				{
					this.syntaxEditorControl.SelectedView.Selection.MovePageDown();
					break;
				}
			}
		}
			#endregion

		#region SelectedView_MouseDown
		/// <summary>
		/// Attached to the selected view's MouseDown in CreateRCMenu, so the Copy, Cut and Delete
		/// states are refreshed on each right button press.
		/// </summary>
		private void SelectedView_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) 
			{
				EnableDisableCopyMenuItem();
			}
		}
		#endregion

		#region syntaxEditorControl_MouseClick
		/// <summary>
		/// Same refresh as SelectedView_MouseDown, for a right click reported by the editor control
		/// itself.
		/// </summary>
		private void syntaxEditorControl_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) 
			{
				EnableDisableCopyMenuItem();
			}
		}
		#endregion

		#region syntaxEditorControl_ViewMouseHover
		private void syntaxEditorControl_ViewMouseHover(object sender, EditorViewMouseEventArgs e)
		{
			if(e.HitTestResult.Target == SyntaxEditorHitTestTarget.DisplayLineText
				|| e.HitTestResult.Target == SyntaxEditorHitTestTarget.LineNumberMargin)
			{
				// If on a display line, get the hint
				if (e.HitTestResult.DisplayLineIndex != -1)
				{
					// Get the display line
					int docLineIndex = 
						syntaxEditorControl.Document.Lines.IndexOf(e.HitTestResult.View.DisplayLines[e.HitTestResult.DisplayLineIndex].StartOffset);

					// Set the tooltip text
					e.ToolTipText = string.Format(Strings.Instance.GetString("SyntaxEditorControl.LineXHasYCharactersInIt"), docLineIndex+1, syntaxEditorControl.Document.Lines[docLineIndex].Length);
				}
			}
		}
		#endregion

		#region editor_UserMarginPaint
		/// <summary>
		/// Paints the user margin shown by the Characters Count item. The first display line of
		/// each document line gets the line's length as text, and continuation rows created by
		/// partial word wrap get a drawn wrap glyph instead.
		/// </summary>
		private void editor_UserMarginPaint(object sender, UserMarginPaintEventArgs e)
		{
			// Draw the number of characters in the left document line
			if (e.IsFirstDisplayLineForDocumentLine)
			{
				// This is the length of the whole document line, so a line wrapped over three
				// display lines shows one count, on its first row only.
				int characters = syntaxEditorControl.Document.Lines[e.DocumentLineIndex].Length;
				e.Text = characters.ToString();
			}
			
			// If the file is in word wrap mode, draw a glyph of line word warp
			if(!e.IsFirstDisplayLineForDocumentLine && syntaxEditorControl.WordWrap == WordWrapType.Partial)
			{
				// The glyph fits an 8 by 8 box centred in the row. Example: bounds with left 0,
				// width 50, top 100 and height 16 give x = 21 and y = 104.
				Size glyphSize = new Size(8,8);
				// Calculate a drawing rectangle as the center of the display rectangle
				int x = e.DisplayLineBounds.Left + (e.DisplayLineBounds.Width - glyphSize.Width) / 2;
				int y = e.DisplayLineBounds.Top + (e.DisplayLineBounds.Height - glyphSize.Height) / 2;

				// The first four points close a small arrowhead at the left; the line then runs
				// right to x+7 and up to y, forming a return arrow in the system highlight colour.
				e.Graphics.DrawLines(System.Drawing.SystemPens.Highlight, new System.Drawing.Point[] {
																						  new System.Drawing.Point(x, y + 5),
																						  new System.Drawing.Point(x + 2, y + 7),
																						  new System.Drawing.Point(x + 2, y + 3),
																						  new System.Drawing.Point(x, y + 5),
																						  new System.Drawing.Point(x + 7, y + 5),
																						  new System.Drawing.Point(x + 7, y)
																					  });
			}
		}
		#endregion

		#region syntaxEditorControl_DocumentUndoRedoStateChanged
		/// <summary>
		/// Attached in InitializeEditor. After every undo-state change it recomputes both items
		/// from the stack sizes, which reverses the blanket disabling done by the ReadOnly setter
		/// and by CreateRCMenu.
		/// </summary>
		private void syntaxEditorControl_DocumentUndoRedoStateChanged(object sender, UndoRedoStateChangedEventArgs e)
		{
			// If there is somthing to redo, enable the option
			if(this.syntaxEditorControl.Document.UndoRedo.RedoStack.Count > 0)
			{
				this.toolStripMenuItemRedo.Enabled = true;
			}
			else
			{
				this.toolStripMenuItemRedo.Enabled = false;
			}

			// If there is somthing to undo, enable the option
			if(this.syntaxEditorControl.Document.UndoRedo.UndoStack.Count > 0)
			{
				this.toolStripMenuItemUndo.Enabled = true;
			}
			else
			{
				this.toolStripMenuItemUndo.Enabled = false;
			}
		}
		#endregion

		#region OnClick Methods

		#region Edit

		#region toolStripMenuItemUndo_Click
		private void toolStripMenuItemUndo_Click(object sender, System.EventArgs e)
		{
			// The count check makes the click do nothing when the undo stack is empty.
			if(this.syntaxEditorControl.Document.UndoRedo.UndoStack.Count > 0)
			{
				this.syntaxEditorControl.Document.UndoRedo.Undo();
			}
		}
		#endregion

		#region toolStripMenuItemRedo_Click
		private void toolStripMenuItemRedo_Click(object sender, System.EventArgs e)
		{
			// Same guard for the redo stack.
			if(this.syntaxEditorControl.Document.UndoRedo.RedoStack.Count > 0)
			{
				this.syntaxEditorControl.Document.UndoRedo.Redo();
			}
		}
		#endregion

		#region toolStripMenuItemCut_Click
		private void toolStripMenuItemCut_Click(object sender, System.EventArgs e)
		{
			// Stays disabled until the next right click, when EnableDisableCopyMenuItem
			// re-evaluates it from the new selection.
			toolStripMenuItemCut.Enabled = false;
			syntaxEditorControl.SelectedView.CutToClipboard();
		}
		#endregion

		#region toolStripMenuItemCopy_Click
		private void toolStripMenuItemCopy_Click(object sender, System.EventArgs e)
		{
			// As with Cut, stays disabled until EnableDisableCopyMenuItem sees a selection again.
			toolStripMenuItemCopy.Enabled = false;
			syntaxEditorControl.SelectedView.CopyToClipboard();
		}
		#endregion

		#region toolStripMenuItemPaste_Click
		private void toolStripMenuItemPaste_Click(object sender, System.EventArgs e)
		{
			// While the document is read-only, the ReadOnly setter keeps this item disabled.
			syntaxEditorControl.SelectedView.PasteFromClipboard();
		}
		#endregion

		#region toolStripMenuItemDelete_Click
		private void toolStripMenuItemDelete_Click(object sender, System.EventArgs e)
		{
			// Stays disabled until EnableDisableCopyMenuItem finds a new selection; the removal is
			// recorded with the DeleteKey modification type.
			toolStripMenuItemDelete.Enabled = false;
			syntaxEditorControl.SelectedView.DeleteSelectedText(DocumentModificationType.DeleteKey);
		}
		#endregion

		#region toolStripMenuItemSelectAll_Click
		private void toolStripMenuItemSelectAll_Click(object sender, System.EventArgs e)
		{
			// Gives the editor focus before selecting all text in the selected view.
			this.syntaxEditorControl.Select();
			syntaxEditorControl.SelectedView.Selection.SelectAll();
		}
		#endregion

		#endregion

		#region toolStripMenuItemInceaseFont_Click
		private void toolStripMenuItemInceaseFont_Click(object sender, System.EventArgs e)
		{
			// Grows the font by one point per click while it is below 35. Example: the default
			// 8.25 reaches 35.25 after 27 clicks; the next click fails the test and disables this
			// item until Decrease Font succeeds.
			if (this.syntaxEditorControl.Font.Size < 35)
			{
				this.syntaxEditorControl.Font = new Font(this.syntaxEditorControl.Font.FontFamily, this.syntaxEditorControl.Font.Size +1);
				toolStripMenuItemDecreaseFont.Enabled = true;
			}
			else
			{
				toolStripMenuItemInceaseFont.Enabled = false;
			}
		}
		#endregion

		#region toolStripMenuItemDecreaseFont_Click
		private void toolStripMenuItemDecreaseFont_Click(object sender, System.EventArgs e)
		{
			// Shrinks the font by one point per click while it is above 3. Example: 8.25 steps
			// down to 3.25 and then to 2.25; the click after that disables this item until
			// Increase Font succeeds.
			if (this.syntaxEditorControl.Font.Size > 3)
			{
				this.syntaxEditorControl.Font = new Font(this.syntaxEditorControl.Font.FontFamily, this.syntaxEditorControl.Font.Size -1);
				syntaxEditorControl.MinimumDisplayLineHeight -= 2;
				toolStripMenuItemInceaseFont.Enabled = true;
			}
			else
			{
				toolStripMenuItemDecreaseFont.Enabled = false;
			}
		}
		#endregion

		#region toolStripMenuItemWordWrap_Click
		/// <summary>
		/// Public, so it can be called from outside the class; all of the logic lives in
		/// SetWordWrap.
		/// </summary>
		public void toolStripMenuItemWordWrap_Click(object sender, System.EventArgs e)
		{
			SetWordWrap();
		}
		#endregion
		

		#region File
		#region toolStripMenuItemPageSetup_Click
		private void toolStripMenuItemPageSetup_Click(object sender, System.EventArgs e)
		{
			// Page setup, preview and print each check for an installed printer first and show a
			// localized message when there is none.
			if(PrinterSettings.InstalledPrinters.Count == 0)
			{
				MessageBox.Show(Strings.Instance.GetString("SyntaxEditorControl.NoPrintersInstalled"));
				return;
			}
			PageSetupDialog pageSetupDialog = new PageSetupDialog();
			// The dialog edits the editor's own PrintDocument, so the chosen page settings stay on
			// the editor's PrintSettings.
			pageSetupDialog.Document = this.syntaxEditorControl.PrintSettings.PrintDocument;
			pageSetupDialog.ShowDialog(this);
		}
		#endregion

		#region toolStripMenuItemPrintPreview_Click
		private void toolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
		{
			if(PrinterSettings.InstalledPrinters.Count == 0)
			{
				MessageBox.Show(Strings.Instance.GetString("SyntaxEditorControl.NoPrintersInstalled"));
				return;
			}
			syntaxEditorControl.PrintPreview();
		}
		#endregion

		#region toolStripMenuItemPrint_Click
		private void toolStripMenuItemPrint_Click(object sender, System.EventArgs e)
		{
			if(PrinterSettings.InstalledPrinters.Count == 0)
			{
				MessageBox.Show(Strings.Instance.GetString("SyntaxEditorControl.NoPrintersInstalled"));
				return;
			}
			this.syntaxEditorControl.Print(true);
		}
		#endregion

		#region toolStripMenuItemSave_Click
		private void toolStripMenuItemSave_Click(object sender, System.EventArgs e)
		{
			// Always opens the dialog. savedFileName is only the suggested name, and the
			// USER_CHOICE format is not used because the dialog's filter picks the format.
			SaveFileTo(savedFileName,true, SavingFormat.USER_CHOICE);
		}
		#endregion

		#endregion

		#region View
        #region toolStripMenuItemShowLineNumbers_Click
		private void toolStripMenuItemShowLineNumbers_Click(object sender, System.EventArgs e)
		{
			// The check mark is flipped first and the editor property is then copied from it, so
			// the two stay equal once CreateRCMenu has initialised the check from the editor.
			toolStripMenuItemShowLineNumbers.Checked = !toolStripMenuItemShowLineNumbers.Checked;
			syntaxEditorControl.LineNumberMarginVisible = toolStripMenuItemShowLineNumbers.Checked;
		}
		#endregion

		#region toolStripMenuItemShowWhitespaceSpaces_Click
		private void toolStripMenuItemShowWhitespaceSpaces_Click(object sender, System.EventArgs e)
		{
			toolStripMenuItemShowWhitespaceSpaces.Checked = !toolStripMenuItemShowWhitespaceSpaces.Checked;
			syntaxEditorControl.WhitespaceSpacesVisible = toolStripMenuItemShowWhitespaceSpaces.Checked;
		}
		#endregion

		#region toolStripMenuItemShowWhitespaceTabs_Click
		private void toolStripMenuItemShowWhitespaceTabs_Click(object sender, System.EventArgs e)
		{
			toolStripMenuItemShowWhitespaceTabs.Checked = !toolStripMenuItemShowWhitespaceTabs.Checked;
			syntaxEditorControl.WhitespaceTabsVisible = toolStripMenuItemShowWhitespaceTabs.Checked;
		}
		#endregion

		#region toolStripMenuItemShowWhitespaceLineEnd_Click
		private void toolStripMenuItemShowWhitespaceLineEnd_Click(object sender, System.EventArgs e)
		{
			toolStripMenuItemShowWhitespaceLineEnd.Checked = !toolStripMenuItemShowWhitespaceLineEnd.Checked;
			syntaxEditorControl.WhitespaceLineEndsVisible = toolStripMenuItemShowWhitespaceLineEnd.Checked;
		}
		#endregion

		#region toolStripMenuItemShowCharactersCount_Click
		private void toolStripMenuItemShowCharactersCount_Click(object sender, System.EventArgs e)
		{
			// The width is set to 50 on every toggle, before visibility changes;
			// editor_UserMarginPaint fills the margin with the character counts.
			syntaxEditorControl.UserMarginWidth = 50;
			toolStripMenuItemShowCharactersCount.Checked = !toolStripMenuItemShowCharactersCount.Checked;
			syntaxEditorControl.UserMarginVisible = toolStripMenuItemShowCharactersCount.Checked; 
		}
		#endregion

		#region toolStripMenuItemShowCurrentLineHighlighting_Click
		private void toolStripMenuItemShowCurrentLineHighlighting_Click(object sender, System.EventArgs e)
		{
			toolStripMenuItemShowCurrentLineHighlighting.Checked = !toolStripMenuItemShowCurrentLineHighlighting.Checked;
			// The check and the editor flag are each inverted on their own, so they match only
			// because CreateRCMenu copies the flag into the check at start.
			syntaxEditorControl.CurrentLineHighlightingVisible = !syntaxEditorControl.CurrentLineHighlightingVisible;
		}
		#endregion

		#region Window Split Click
		/// <summary>
		/// View Split Horizontal
		/// </summary>
		private void toolStripMenuItemsplitWindowDualHorizontal_Click(object sender, System.EventArgs e)
		{
			// DoEvents processes queued window messages between each split change and the next
			// check. Clicking the split type that is already active returns at once.
			Application.DoEvents();
			if (syntaxEditorControl.SplitType == SyntaxEditorSplitType.Horizontal)
			{
				return;
			}

			Application.DoEvents();
			syntaxEditorControl.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.Horizontal;
			Application.DoEvents();

			// remove vertical split
			if (syntaxEditorControl.HasVerticalSplit)
			{
				// A position of 0 removes a split; SetWindoTypeChecked uses the same rule to
				// decide which item is checked.
				syntaxEditorControl.VerticalSplitPosition = 0;
				Application.DoEvents();
			}
			
			// horizontal split
			if (syntaxEditorControl.HasHorizontalSplit == false)
			{
				// Splits at half the client height. Example: at the designer height of 325 the
				// split sits at 162.
				syntaxEditorControl.HorizontalSplitPosition = (syntaxEditorControl.ClientRectangle.Height / 2);
				Application.DoEvents();
			}
			// Recomputes the three checks and the Word Wrap item from the split positions just
			// set.
			SetWindoTypeChecked();
		}

		/// <summary>
		/// View Split Vertical
		/// </summary>
		private void toolStripMenuItemsplitWindowDualVertical_Click(object sender, System.EventArgs e)
		{
			Application.DoEvents();

			if (syntaxEditorControl.SplitType == ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.Vertical)
			{
				return;
			}
			Application.DoEvents();
			syntaxEditorControl.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.Vertical;
			Application.DoEvents();

			// remove horiz split
			if (syntaxEditorControl.HasHorizontalSplit)
			{
				syntaxEditorControl.HorizontalSplitPosition = 0;
				Application.DoEvents();
			}
			
			// vertical split
			if (syntaxEditorControl.HasVerticalSplit == false)
			{
				// Splits at half the client width. Example: at the designer width of 880 the split
				// sits at 440.
				syntaxEditorControl.VerticalSplitPosition = (syntaxEditorControl.ClientRectangle.Width / 2);
				Application.DoEvents();
			}
			// With a vertical split and no horizontal one, SetWindoTypeChecked checks the vertical
			// item and disables Word Wrap.
			SetWindoTypeChecked();
		}

		/// <summary>
		/// View Whole window
		/// </summary>
		private void toolStripMenuItemsplitWindowNone_Click(object sender, System.EventArgs e)
		{
			Application.DoEvents();

			if (syntaxEditorControl.SplitType == ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.None)
			{
				return;
			}
			Application.DoEvents();
			// After the type is set, both positions are cleared, and those zero positions are what
			// SetWindoTypeChecked reads to check None.
			syntaxEditorControl.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.None;
			Application.DoEvents();

			// Remove horiz split
			if (syntaxEditorControl.HasHorizontalSplit)
			{
				syntaxEditorControl.HorizontalSplitPosition = 0;
				Application.DoEvents();
			}
			// Remove vertical split
			if (syntaxEditorControl.HasVerticalSplit)
			{
				syntaxEditorControl.VerticalSplitPosition = 0;
				Application.DoEvents();
			}
			SetWindoTypeChecked();
		}
		#endregion

		#region Language
        #region languages Click functions
		#region toolStripMenuItemAssembly_Click
		private void toolStripMenuItemAssembly_Click(object sender, System.EventArgs e)
		{
			// The toggled state is computed before UnCheckAllLanguages clears it.
			// LoadSyntaxHighlightingLanguage clears and rechecks the items again, so the end
			// result matches the other language handlers: a second click on the checked item falls
			// back to NONE.
			bool checked_status = !toolStripMenuItemAssembly.Checked;

			UnCheckAllLanguages();

			toolStripMenuItemAssembly.Checked = checked_status;

			if (toolStripMenuItemAssembly.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.Assembly,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
		}
		#endregion

		#region toolStripMenuItemBatchFile_Click
		private void toolStripMenuItemBatchFile_Click(object sender, System.EventArgs e)
		{
			// Clicking the checked language switches to NONE, which loads the empty definition and
			// leaves every language item unchecked; otherwise the language is loaded and its item
			// checked. The handlers below follow the same pattern.
			if (toolStripMenuItemBatchFile.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.BatchFile,true);
			}
		}
		#endregion

		#region toolStripMenuItemCSharp_Click
		private void toolStripMenuItemCSharp_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemCSharp.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.CSharp,true);
			}
		}
		#endregion

		#region toolStripMenuItemHTML_Click
		private void toolStripMenuItemHTML_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemHTML.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.HTML,true);
			}
		}
		#endregion

		#region toolStripMenuItemINIFile_Click
		private void toolStripMenuItemINIFile_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemINIFile.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.INIFile,true);
			}
		}
		#endregion

		#region toolStripMenuItemJava_Click
		private void toolStripMenuItemJava_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemJava.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.Java,true);
			}
		}
		#endregion

		#region toolStripMenuItemJScript_Click
		private void toolStripMenuItemJScript_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemJScript.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.JScript,true);
			}
		}
		#endregion

		#region toolStripMenuItemMSIL_Click
		private void toolStripMenuItemMSIL_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemMSIL.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.MSIL,true);
			}
		}
		#endregion

		#region toolStripMenuItemPerl_Click
		private void toolStripMenuItemPerl_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemPerl.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.Perl,true);
			}
		}
		#endregion

		#region toolStripMenuItemPHP_Click
		private void toolStripMenuItemPHP_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemPHP.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.PHP,true);
			}
		}
		#endregion

		#region toolStripMenuItemPython_Click
		private void toolStripMenuItemPython_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemPython.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.Python,true);
			}
		}
		#endregion

		#region toolStripMenuItemSQL_Click
		private void toolStripMenuItemSQL_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemSQL.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.SQL,true);
			}
		}
		#endregion

		#region toolStripMenuItemVBDotNet_Click
		private void toolStripMenuItemVBDotNet_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemVBDotNet.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.VBDotNet,true);
			}
		}
		#endregion

		#region toolStripMenuItemVBScript_Click
		private void toolStripMenuItemVBScript_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemVBScript.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.VBScript,true);
			}
		}
		#endregion

		#region toolStripMenuItemXML_Click
		private void toolStripMenuItemXML_Click(object sender, System.EventArgs e)
		{
			if (toolStripMenuItemXML.Checked)
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.NONE,true);
			}
			else
			{
				LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage.XML,true);
			}
		}
		#endregion
		#endregion

		#endregion
		#endregion
		#endregion


		#region public void InitStrings
		public void InitStrings()
		{
			// Localizes the control and then the right-click menu, passing the same prefix that
			// begins the Tag strings set on the Word Wrap, File and View items.
			Strings.Instance.SetUserControlStrings(this);

			Strings.Instance.SetContextMenuStripStrings(this.contextMenuStripRightClick,"SyntaxEditorExUserControl.contextMenuStripRightClick");
		}
		#endregion

		#region Language Syntax functions

		#region LoadSyntaxHighlightingLanguage
		/// <summary>
		/// Load Langauge highlighting syntax
		/// </summary>
		/// <param name="syntaxHighlightLanguage"></param>
		public void LoadSyntaxHighlightingLanguage(SyntaxHighlightLanguage syntaxHighlightLanguage,bool changedByUser)
		{
			try
			{
				// Every language check is cleared first so that at most one item is checked after
				// the switch; the matching case below sets the new one.
				UnCheckAllLanguages();
				// Each case appends a file name to this prefix to form the full manifest resource
				// name. Example: CSharp yields the prefix followed by ActiproSoftware.CSharp.xml.
				string ActiproExamplesResPath = "Ralvelia.AppScan.Gui.UserControls.SyntaxHighlighting.HTTP.Languages.Dynamic.MergedLexers.";
				// The current language is recorded only once its resource is loaded, so it stays
				// when the stream is missing or loading throws.
				Stream stream;
				switch (syntaxHighlightLanguage)
				{
					case SyntaxHighlightLanguage.Assembly:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.Assembly.xml";
						this.toolStripMenuItemAssembly.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.BatchFile:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.BatchFile.xml";
						this.toolStripMenuItemBatchFile.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.CSharp:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.CSharp.xml";
						this.toolStripMenuItemCSharp.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.HTML:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.HTML.xml";
						this.toolStripMenuItemHTML.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.INIFile:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.INIFile.xml";
						this.toolStripMenuItemINIFile.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.Java:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.Java.xml";
						this.toolStripMenuItemJava.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.JScript:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.JScript.xml";
						this.toolStripMenuItemJScript.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.MSIL:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.MSIL.xml";
						this.toolStripMenuItemMSIL.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.Perl:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.Perl.xml";
						this.toolStripMenuItemPerl.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.PHP:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.PHP.xml";
						this.toolStripMenuItemPHP.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.Python:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.Python.xml";
						this.toolStripMenuItemPython.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.SQL:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.SQL.xml";
						this.toolStripMenuItemSQL.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.VBDotNet:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.VBDotNet.xml";
						this.toolStripMenuItemVBDotNet.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.VBScript:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.VBScript.xml";
						this.toolStripMenuItemVBScript.Checked = true;
						break;
					}
					case SyntaxHighlightLanguage.XML:
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "ActiproSoftware.XML.xml";
						this.toolStripMenuItemXML.Checked = true;
						break;
					}
					// NONE checks no item and loads the EmptyLanguage.xml resource.
					case SyntaxHighlightLanguage.NONE:	//Default
					{
						ActiproExamplesResPath = ActiproExamplesResPath + "EmptyLanguage.xml";
						break;
					}
					case SyntaxHighlightLanguage.Pascal:
					{
						break;
					}
					default:	//Default
						ActiproExamplesResPath = ActiproExamplesResPath + "EmptyLanguage.xml";
						break;

				}
				// GetManifestResourceStream returns null for a name that is not embedded. In that
				// case nothing is loaded and no event fires, although the menu checks were already
				// changed above.
				stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(ActiproExamplesResPath);		
				if (stream != null)
				{
					// A parse failure here throws and is swallowed by the catch, which leaves
					// currentSyntaxHighlightLanguage unchanged.
					syntaxEditorControl.Document.LoadLanguageFromXml(stream,0);		
					currentSyntaxHighlightLanguage = syntaxHighlightLanguage;
                    // Loads called with changedByUser false do not raise LanguageChanged.
                    if (changedByUser && LanguageChanged != null)
                        LanguageChanged (this, new EventArgs());
				}
			}
			catch(Exception)
			{
			}
		}
		#endregion

		#region UnCheckAllLanguages
		/// <summary>
		/// Uncheck All Languages
		/// </summary>
		private void UnCheckAllLanguages()
		{
			// Covers all fifteen language items; there is no item for Pascal or for NONE.
			this.toolStripMenuItemAssembly.Checked = false;
			this.toolStripMenuItemBatchFile.Checked = false;
			this.toolStripMenuItemCSharp.Checked = false;
			this.toolStripMenuItemHTML.Checked = false;
			this.toolStripMenuItemINIFile.Checked = false;
			this.toolStripMenuItemJava.Checked = false;
			this.toolStripMenuItemJScript.Checked = false;
			this.toolStripMenuItemMSIL.Checked = false;
			this.toolStripMenuItemPerl.Checked = false;
			this.toolStripMenuItemPHP.Checked = false;
			this.toolStripMenuItemPython.Checked = false;
			this.toolStripMenuItemSQL.Checked = false;
			this.toolStripMenuItemVBDotNet.Checked = false;
			this.toolStripMenuItemVBScript.Checked = false;
			this.toolStripMenuItemXML.Checked = false;
		}
		#endregion
		
		#endregion

		#region EnableControls
		/// <summary>
		/// Enables/Disables all controls in the usercontrol
		/// </summary>
		public void EnableControls(bool enabled)
		{

		}
		#endregion

		#region UpdateMenuStrings
		/// <summary>
		/// Update the string of the menu
		/// </summary>
		public void UpdateMenuStrings()
		{
			// Reads the strip through the editor, which CreateRCMenu pointed at
			// contextMenuStripRightClick. It therefore localizes the same menu as InitStrings
			// unless the ContextMenuStripRightClick property was reassigned.
			Strings.Instance.SetContextMenuStripStrings(this.syntaxEditorControl.ContextMenuStrip, "SyntaxEditorExUserControl.contextMenuStripRightClick");
		}
		#endregion

		#region HideShowEditMenuItems
		/// <summary>
		/// Sets whther the edit menu item are available to the user
		/// </summary>
		/// <param name="visibale">TRUE = visible FALSE = invisible</param>
		public void HideShowEditMenuItems(bool visibale)
		{
			// The argument controls only Cut, Paste and Delete; Copy and Select All stay visible.
			this.toolStripMenuItemCut.Visible = visibale;
			this.toolStripMenuItemPaste.Visible = visibale;
			this.toolStripMenuItemDelete.Visible = visibale;
			// Undo, Redo and the separator between Redo and Cut are hidden whatever the argument.
			this.toolStripSeparator1.Visible=false;

			this.toolStripMenuItemUndo.Visible = false;
			this.toolStripMenuItemRedo.Visible = false;
		}
		#endregion

		#region UpdateFindResults
		/// <summary>
		/// Mark all find results.
		/// </summary>
		public void UpdateFindResults()
		{
		}
		#endregion

		#region InitializeEditor
		/// <summary>
		/// Initialize Code Editor,
		/// set colors
		/// </summary>
		public void InitializeEditor()
		{
			// The texts come from the localized string table. The CurrentLineHighlightingVisible
			// value of false set here is what CreateRCMenu later copies into the menu check.
			this.syntaxEditorControl.VerticalScrollBarHintDefaultText = Strings.Instance.GetString("SyntaxEditorControl.VerticalScrollBarHintDefaultText"); ;
			this.syntaxEditorControl.PrintSettings.DocumentTitle = Strings.Instance.GetString("SyntaxEditorControl.CompanyPrintedBy");
			this.syntaxEditorControl.CurrentLineHighlightingVisible = false;
			// These colours take effect when current line highlighting is turned on from the View
			// menu.
			this.syntaxEditorControl.RendererResolved.CurrentLineHighlightBorderColor = Color.Red;
			this.syntaxEditorControl.RendererResolved.CurrentLineHighlightBackColor = Color.Cyan;
			this.syntaxEditorControl.VerticalScrollBarHintEnabled = true;
			this.syntaxEditorControl.LineNumberMarginVisible = false;
			this.syntaxEditorControl.MinimumDisplayLineHeight = 0;
			this.syntaxEditorControl.IndicatorMarginVisible = false;

			// User margin event handlers
			this.syntaxEditorControl.UserMarginPaint += new UserMarginPaintEventHandler(this.editor_UserMarginPaint);
			// UserMarginPaint draws the character counts, and ViewMouseHover supplies the
			// line-length tooltip.
			this.syntaxEditorControl.ViewMouseHover += new EditorViewMouseEventHandler(this.syntaxEditorControl_ViewMouseHover);

			// Set automatic Word Wrap to be disabled as default
			this.syntaxEditorControl.WordWrap = WordWrapType.None;

			// Runs after the display flags above are set, because it copies them into the menu
			// checks.
			CreateRCMenu();

			//Set DocumentUndoRedoStateChanged
			this.syntaxEditorControl.DocumentUndoRedoStateChanged += new UndoRedoStateChangedEventHandler(this.syntaxEditorControl_DocumentUndoRedoStateChanged); 


			// Makes the document read-only, which disables Paste, Undo and Redo through the
			// property setter.
			this.ReadOnly = true;

			// Shows Cut, Paste and Delete, and hides Undo, Redo and their separator.
			this.HideShowEditMenuItems(true);

		}
		#endregion
		
		#region CreateRCMenu
		/// <summary>
		/// Create the Syntax Highlighting RightClick menu
		/// </summary>
		private void CreateRCMenu()
		{
			// Set default context menu to be disabled
			this.syntaxEditorControl.DefaultContextMenuEnabled = false;

			// Set usercontrol context menu to be used.
			this.syntaxEditorControl.ContextMenuStrip= this.contextMenuStripRightClick;

			// Hanlde Right Click
			((ActiproSoftware.WinUICore.UIElement)this.syntaxEditorControl.SelectedView).MouseDown +=
				new MouseEventHandler(this.SelectedView_MouseDown);

			// Default not to allow Copy
			this.toolStripMenuItemCopy.Enabled = false;

			// Set the Split Window menu
			SetWindoTypeChecked();

			// Set Word wrap menu state
            if(this.syntaxEditorControl.WordWrap == WordWrapType.None)
			{
				// InitializeEditor sets wrap to None before calling this method, so the item
				// starts unchecked.
				this.toolStripMenuItemWordWrap.Checked = false;
			}
			else
			{
                this.toolStripMenuItemWordWrap.Checked = true;
			}

			//Initialize menu selection
			toolStripMenuItemShowCurrentLineHighlighting.Checked = syntaxEditorControl.CurrentLineHighlightingVisible;
			// The menu checks copy the current editor flags so that later toggles, which flip the
			// check and copy it back, stay in step.
			toolStripMenuItemShowLineNumbers.Checked = syntaxEditorControl.LineNumberMarginVisible;
			toolStripMenuItemShowCharactersCount.Checked = syntaxEditorControl.UserMarginVisible;
			toolStripMenuItemShowWhitespaceLineEnd.Checked = syntaxEditorControl.WhitespaceLineEndsVisible;

			//Initialize the menu to Avoid exceptions
			this.toolStripMenuItemUndo.Enabled = false;
			// Both start disabled; DocumentUndoRedoStateChanged enables them once the stacks hold
			// entries.
			this.toolStripMenuItemRedo.Enabled = false;
		}
		#endregion

		#region EnableDisableCopyMenuItem
		/// <summary>
		/// Enable/Disable the CopyMenuItem depending on 
		/// weather the user Selected text
		/// </summary>
		private void EnableDisableCopyMenuItem()
		{
			// Copy needs only a selection, while Cut and Delete also need a writable document.
			// Example: with text selected in read-only mode, only Copy is enabled.
			if(syntaxEditorControl.SelectedView.SelectedText != string.Empty)
			{
				this.toolStripMenuItemCopy.Enabled = true;
				this.toolStripMenuItemCut.Enabled = !this.syntaxEditorControl.Document.ReadOnly;
				this.toolStripMenuItemDelete.Enabled = !this.syntaxEditorControl.Document.ReadOnly;
			}
			else
			{
				toolStripMenuItemCopy.Enabled = false;
				toolStripMenuItemCut.Enabled = false;
				toolStripMenuItemDelete.Enabled = false;
			}
		}
		#endregion

		#region SetWindoTypeChecked
		/// <summary>
		/// Initialize Split menu
		/// </summary>
		private void SetWindoTypeChecked()
		{
			// Set menu items according to current type
			toolStripMenuItemSplitWindowNone.Checked = 
				(syntaxEditorControl.HorizontalSplitPosition == 0 && syntaxEditorControl.VerticalSplitPosition == 0);
			// The checks follow the split positions. Both at 0 checks None; only horizontal above
			// 0 checks Horizontal; only vertical above 0 checks Vertical. If both are above 0,
			// none of the three is checked.
			toolStripMenuItemSplitWindowDualHorizontal.Checked = 
				(syntaxEditorControl.HorizontalSplitPosition > 0 && syntaxEditorControl.VerticalSplitPosition == 0);
			toolStripMenuItemSplitWindowDualVertical.Checked = 
				(syntaxEditorControl.HorizontalSplitPosition == 0 && syntaxEditorControl.VerticalSplitPosition > 0);

			//Word warp doesn't works for view source
			toolStripMenuItemWordWrap.Enabled = !toolStripMenuItemSplitWindowDualVertical.Checked;
		}
		#endregion

		#region SetWordWrap
		/// <summary>
		/// Enable disable word wrap
		/// </summary>
		public void SetWordWrap()
		{
			// Toggles between Partial and None; any other wrap mode counts as off and switches to
			// Partial.
			if (syntaxEditorControl.WordWrap == WordWrapType.Partial)
			{
				syntaxEditorControl.WordWrap = WordWrapType.None;
				toolStripMenuItemWordWrap.Checked = false;
				// Wrap and a vertical split exclude each other in the menu: turning wrap on
				// disables the vertical split item, and SetWindoTypeChecked disables wrap while a
				// vertical split is checked.
				toolStripMenuItemSplitWindowDualVertical.Enabled = true;
			}
			else
			{
				syntaxEditorControl.WordWrap = WordWrapType.Partial;
				toolStripMenuItemWordWrap.Checked = true;
				toolStripMenuItemSplitWindowDualVertical.Enabled = false;
			}
			//fire the event WordWrapChanged
			if(WordWrapChanged != null)
				WordWrapChanged(this,new EventArgs());
		}
		#endregion

		#region SaveFileTo
		/// <summary>
		/// Saving file
		/// there are different saving format supported
		/// </summary>
		public void SaveFileTo(string fileName, bool showDialog, SavingFormat savingFormat)
		{
			// A cancelled dialog ends silently. An IO error or a failed export is shown in a
			// message box.
			try
			{
				// With the dialog, the format comes from the filter index: 1 for HTML, 2 for RTF
				// and 3 for text. Without it, savingFormat picks the format, and USER_CHOICE
				// writes nothing.
				if (showDialog)
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.Filter = "Web Page (*.html)|*.html|Rich Text Format (*.rtf)|*.rtf|Plain Text Unicode Format (*.txt)|*.txt";
					saveFileDialog.FileName = fileName;
					if(DialogResult.OK == saveFileDialog.ShowDialog())
					{
						switch(saveFileDialog.FilterIndex)
						{
							case 1:
							{
								// The watermark HTML export is post-processed. The library's
								// document title text is replaced with the fileName argument
								// rather than the name picked in the dialog, and the credit line
								// and link text are removed.
								string savedFile = syntaxEditorControl.Document.GetTextAsHtml(HtmlExportType.Watermark, LineTerminator.Cr);
								savedFile = savedFile.Replace("Actipro SyntaxEditor Document Text", fileName);
								savedFile = savedFile.Replace("Code highlighting produced by Actipro SyntaxEditor", string.Empty);
								savedFile = savedFile.Replace("http://www.ActiproSoftware.com/Products/DotNet/", string.Empty);
								// The dialog file name already carries the chosen extension, so it
								// is written as it is. Rtf and Txt follow the same pattern.
								using (FileStream fs = new FileStream(saveFileDialog.FileName,FileMode.Create,FileAccess.Write ))
								using (StreamWriter sw = new StreamWriter(fs))
								{
									sw.Write(savedFile);
								}
								break;
							}
							case 2:
							{
                                // RTF uses the editor's current font, so size changes from
                                // Increase or Decrease Font carry into the file.
                                syntaxEditorControl.Document.SaveFileAsRtf(saveFileDialog.FileName, syntaxEditorControl.Font, LineTerminator.Cr);
								break;
							}
							case 3:
							{
								// Plain text is written as UTF-16 through Encoding.Unicode, with
								// the CR line terminator used by every format here.
								syntaxEditorControl.Document.SaveFile(saveFileDialog.FileName, Encoding.Unicode, LineTerminator.Cr);
								break;
							}
						}
					}
				}
				else
				{
					switch(savingFormat)
					{
						case SavingFormat.HTML:
						{
							// Without the dialog, HTML uses the Content export type, with no title
							// or credit replacement.
							syntaxEditorControl.Document.SaveFileAsHtml(fileName, HtmlExportType.Content, LineTerminator.Cr);
							break;
						}
						case SavingFormat.RTF:
						{
							syntaxEditorControl.Document.SaveFileAsRtf(fileName, syntaxEditorControl.Font, LineTerminator.Cr);
							break;
						}
						case SavingFormat.TEXT:
						{
							syntaxEditorControl.Document.SaveFile(fileName, Encoding.Unicode, LineTerminator.Cr);
							break;
						}
					}
				}
			}
			catch(Exception exception)
			{
				// Any exception, from the dialog, the exporters or the file write, is reported by
				// its message only and is not rethrown.
				MessageBox.Show(exception.Message);
			}
		}
		#endregion

		#region ContextMenuStripRightClick Member
		/// <summary>
		/// Get and set the ContextMenuStripRightClick
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
		[Description("Gets the ContextMenuStripRightClick")]
		public System.Windows.Forms.ContextMenuStrip ContextMenuStripRightClick
		{
			get
			{
				return this.contextMenuStripRightClick;
			}
			set
			{
				// Replaces only the field. The editor keeps the strip assigned in CreateRCMenu, so
				// InitStrings and UpdateMenuStrings then work on different strips.
				this.contextMenuStripRightClick = value;
			}
		}
		#endregion

		#region ToolStripItemView Member
		/// <summary>
		/// Get and set the ContextMenuStripRightClick View Menu
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
		[Description("Gets the ContextMenuStripRightClick View Menu")]
		public System.Windows.Forms.ToolStripMenuItem  ToolStripItemView
		{
			get
			{
				return this.toolStripMenuItemView;
			}
			set
			{
				// Replacing the field does not move the old item out of the context menu, and the
				// click handlers stay on the original items.
				this.toolStripMenuItemView = value;
			}
		}
		#endregion

		#region ToolStripMenuItemLanguage Member
		/// <summary>
		/// Get and set the ContextMenuStripRightClick Language Menu
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
		[Description("Gets the ContextMenuStripRightClick Language Menu")]
		public System.Windows.Forms.ToolStripMenuItem   ToolStripMenuItemLanguage
		{
			get
			{
				return this.toolStripMenuItemLanguage;
			}
			set
			{
				// Same for the Language item; the language handlers keep working on the original
				// menu items.
				this.toolStripMenuItemLanguage = value;
			}
		}
		#endregion
	}	
}
