/*
 * Shows a message box with an added checkbox whose state is saved as a registry value, and skips
 * the box entirely once that value is true, returning the result the caller passed in. Where the
 * task dialog is available it uses its verification checkbox and maps icons, buttons and results
 * between the two APIs. Otherwise it wraps MessageBox.Show in a CBT hook whose handlers track the
 * dialog window, enlarge it and add a native checkbox on first activation, then read that checkbox
 * when the window is destroyed. Show and the handlers share the m_ fields, so one instance serves
 * one dialog at a time.
 */
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System;
using Microsoft.Win32;

using Ralvelia.AppScan.Gui.TaskDialog;

namespace Ralvelia.AppScan.Gui.UserControls
{

	public class MessageBoxWithCheckBox
	{
		// class members
		protected LocalCbtHook m_cbt;

		/// <summary>
		/// Set on the dialog's first activation so the checkbox is built only once; WndCreated and
		/// WndDestroyed clear it again.
		/// </summary>
		protected bool m_bInit = false; 
		/// <summary>
		/// Checkbox result of the hooked dialog; Show clears it before each dialog and only
		/// WndDestroyed sets it, to true when the box was checked.
		/// </summary>
		protected bool m_bCheck = false;

		/// <summary>
		/// Label text given to the checkbox that WndActivated creates.
		/// </summary>
		protected string m_strCheck;

		/// <summary>
		/// Handle of the dialog window the hook is tracking, IntPtr.Zero when none; m_hwndBtn holds
		/// the checkbox created inside it.
		/// </summary>
		protected IntPtr m_hwnd = IntPtr.Zero;
		protected IntPtr m_hwndBtn = IntPtr.Zero;

		// This structure contains the coordinates of a rectangle
		[StructLayout(LayoutKind.Sequential)]
		public class RECT 
		{
			/// <summary>
			/// The fields stay in the order left, top, right, bottom because sequential layout
			/// marshals them in declaration order to match the native rectangle; since RECT is a
			/// class it is passed by reference, so the API fills this instance.
			/// </summary>
			private int left; //Specifies the x-coordinate of the upper-left corner of the rectangle.
			private int top; //Specifies the y-coordinate of the upper-left corner of the rectangle.
			private int right; //Specifies the x-coordinate of the lower-right corner of the rectangle.
			private int bottom; //Specifies the y-coordinate of the lower-right corner of the rectangle.

			public int Left
			{
				get { return left;}
				set { left = value;}
			}

			public int Top
			{
				get { return top;}
				set { top = value;}
			}

			public int Right
			{
				get { return right;}
				set { right = value;}
			}

			public int Bottom
			{
				get { return bottom;}
				set { bottom = value;}
			}
		}

		// This structure defines the x- and y- coordinates of a point
		[StructLayout(LayoutKind.Sequential)]
		public class POINT 
		{
			/// <summary>
			/// x then y, matching the native point layout; as a class it is passed by reference, so
			/// ScreenToClient rewrites this instance in place.
			/// </summary>
			private int x;
			private int y;

			public int X
			{
				get { return x;}
				set { x = value;}
			}

			public int Y
			{
				get { return y;}
				set { y = value;}
			}
		}

        // Window styles and messages

		private const int WS_VISIBLE             = 0x10000000;
		private const int WS_CHILD               = 0x40000000;
		private const int WS_TABSTOP             = 0x00010000;
		private const int WM_SETFONT             = 0x0030;
		private const int WM_GETFONT             = 0x0031;
		/// <summary>
		/// An auto checkbox toggles itself when clicked, so no message handling is needed here; its
		/// state is read later with BM_GETCHECK.
		/// </summary>
		private const int BS_AUTOCHECKBOX        = 0x00000003;


		// messages specific to button controls
		const int BM_GETCHECK = 0x00F0;   

		// flags used to indicate the state of a checkbox
		const int BST_CHECKED   = 0x0001;

		/// <summary>
		/// The hook is only created when the task dialog is unavailable, so m_cbt stays null
		/// otherwise, and Show touches it only on that same branch.
		/// </summary>
		public MessageBoxWithCheckBox()
		{
			// Set up hooks
			// no need in hook if emulation of TaskDialog class is used
			if (!TaskDialog.TaskDialog.IsAvailableOnThisOS)
			{
				m_cbt = new LocalCbtHook();
				m_cbt.WindowCreated += new LocalCbtHook.CbtEventHandler(WndCreated);
				m_cbt.WindowDestroyed += new LocalCbtHook.CbtEventHandler(WndDestroyed);
				m_cbt.WindowActivated += new LocalCbtHook.CbtEventHandler(WndActivated);
			}
		}

		// WinAPI functions needed for hooking and modifying
		[DllImport("user32.dll")] protected static extern void DestroyWindow(IntPtr hwnd);
		[DllImport("user32.dll")] protected static extern IntPtr GetDlgItem(IntPtr hwnd, int id);
		[DllImport("user32.dll")] protected static extern int GetWindowRect(IntPtr hwnd, RECT rc);
		[DllImport("user32.dll")] protected static extern int GetClientRect(IntPtr hwnd , RECT rc);
		[DllImport("user32.dll")] protected static extern void MoveWindow(IntPtr hwnd , int x , int y , int nWidth , int nHeight , bool bRepaint);
		[DllImport("user32.dll")] protected static extern int ScreenToClient(IntPtr hwnd, POINT pt);
		[DllImport("user32.dll", EntryPoint="MessageBox", CharSet=CharSet.Unicode)] protected static extern int MyMessageBox(IntPtr hwnd , string text , string caption , int options);
		[DllImport("user32.dll")] protected static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll", CharSet=CharSet.Auto)] protected static extern IntPtr CreateWindowEx(int dwExStyle, string lpClassName, string lpWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, IntPtr hWndParent, IntPtr hMenu, System.IntPtr hInstance, System.IntPtr lpParam);
		[DllImport("kernel32.dll")] protected static extern int GetLastError();

        #region Public methods
		// Replacement for MessageBox.Show
		public DialogResult Show
            (string strKey,
			string strValue,
			DialogResult dr,
			string strCheck, 
			string strText, 
			string strTitle, 
			MessageBoxButtons buttons, 
			MessageBoxIcon icon)
		{
			RegistryKey mykey;
			// A strKey containing WebXM is opened under HKEY_LOCAL_MACHINE and any other under
			// HKEY_CURRENT_USER; CreateSubKey opens the key, creating it when missing.
			if (strKey.IndexOf("WebXM") != -1)
			{
				mykey = Registry.LocalMachine;
			}
			else
			{
				mykey = Registry.CurrentUser;
			}
			
			RegistryKey subkey = mykey.CreateSubKey(strKey);
			
			try
			{
				// A missing value reads as false; a stored value Convert cannot turn into a bool
				// throws, the exception is swallowed and the dialog is shown as if unchecked. When
				// true, the caller's dr comes back and nothing is displayed.
				if (Convert.ToBoolean(subkey.GetValue(strValue, false)))
				{
					subkey.Close();
					return dr;
				}
			}
			catch (Exception)
			{}
			
            // use hook if Vista was not found
			if (!TaskDialog.TaskDialog.IsAvailableOnThisOS)
            {
			    // These fields must be set before Install, because the hook handlers read
			    // m_strCheck and write m_bCheck while the box is open.
			    m_strCheck = strCheck;
			    m_bCheck = false;
			    m_cbt.Install();
			    // MessageBox.Show is modal, so the create, activate and destroy handlers all run
			    // inside this call and m_bCheck is final when it returns; uninstalling right after
			    // keeps later windows from being hooked.
			    dr = MessageBox.Show(strText, strTitle, buttons, icon);
			    m_cbt.Uninstall();
			    // Only the checkbox state is stored, not the button pressed: a user who checks the
			    // box and clicks Yes gets Yes now, but later calls with the same key and value
			    // return whatever dr they pass in.
			    subkey.SetValue(strValue, m_bCheck);
			    subkey.Close();
				return dr;
            }
            else
            {
                TaskDialog.TaskDialog dlg = new TaskDialog.TaskDialog();
                dlg.WindowTitle = strTitle;
                dlg.MainInstruction = strText;
                dlg.VerificationText = strCheck;
                dlg.MainIcon = GetRelevantIcon(icon);
                dlg.CommonButtons = GetRelevantButtons(buttons);
                // The task dialog has no Abort and Ignore common buttons, so the three are its own
                // buttons, with the ids GetRelevantDialogResult reads back.
                if (buttons == MessageBoxButtons.AbortRetryIgnore)
                    dlg.Buttons = new TaskDialogButton[] { new TaskDialogButton((int)DialogResult.Abort, "&Abort"), new TaskDialogButton((int)DialogResult.Retry, "&Retry"), new TaskDialogButton((int)DialogResult.Ignore, "&Ignore") };

                bool isVerificationFlagChecked;

                // The returned int is the id of the pressed button, turned back into a
                // DialogResult below; the checkbox state comes out separately.
                int taskDialogresult = dlg.Show(null, out isVerificationFlagChecked);
                // The checkbox state is saved whichever button closed the dialog, Cancel included.
                subkey.SetValue(strValue, isVerificationFlagChecked);
                subkey.Close();
                return GetRelevantDialogResult(taskDialogresult);
            }
		}
        #endregion

        #region Private methods
        // returns DialogResult value from the given "int taskDialogResult" return value,
        // by using ordinal numbers
        private DialogResult GetRelevantDialogResult(int taskDialogResult)
        {
            switch (taskDialogResult)
            {
                case 2: // cancel
                    return DialogResult.Cancel;
				// Abort, Retry and Ignore ids come from the custom buttons Show builds from
				// DialogResult values, so for example the Ignore button reports 5.
				case 3: // abort
                    return DialogResult.Abort;
				case 5: // ignore
                    return DialogResult.Ignore;
				case 7: // no
                    return DialogResult.No;
				case 0: // none
                    return DialogResult.None;
				case 1: // ok
                    return DialogResult.OK;
				case 4: // retry
                    return DialogResult.Retry;
				case 6: // yes
                    return DialogResult.Yes;
				// Any id outside 0 to 7 reads as OK.
				default:
                    return DialogResult.OK;
            }
        }

        // returns TaskDialogIcon value from the given MessageBoxIcon value
        private TaskDialogIcon GetRelevantIcon(MessageBoxIcon messageBoxIcon)
        {
            switch (messageBoxIcon)
            {
                case MessageBoxIcon.None:
                    return TaskDialog.TaskDialogIcon.None;

                case MessageBoxIcon.Hand: //= error, stop , etc...
                    return TaskDialog.TaskDialogIcon.Error;

                // Question and Asterisk both map to Information.
                case MessageBoxIcon.Question:
                    return TaskDialog.TaskDialogIcon.Information;

                // MessageBoxIcon.Warning shares Exclamation's value, so it arrives through this
                // case too.
                case MessageBoxIcon.Exclamation:
                    return TaskDialog.TaskDialogIcon.Warning;

                case MessageBoxIcon.Asterisk: // = information
                    return TaskDialog.TaskDialogIcon.Information;

                default:
                    return TaskDialog.TaskDialogIcon.None;
            }
        }

        // translation of the given "MessageBoxButtons messageBoxButtons " parameter to the relevant
        // TaskDialog.TaskDialogCommonButtons.xxx button
        private TaskDialogCommonButtons GetRelevantButtons(MessageBoxButtons messageBoxButtons)
        {
            TaskDialogCommonButtons commonButtons = TaskDialogCommonButtons.None;
            switch (messageBoxButtons)
            {
                // Show adds Abort, Retry and Ignore as buttons of the dialog's own.
                case MessageBoxButtons.AbortRetryIgnore:
                    commonButtons = TaskDialogCommonButtons.None;
                    break;

                case MessageBoxButtons.OK:
                    commonButtons = TaskDialogCommonButtons.Ok;
                    break;

                case MessageBoxButtons.OKCancel:
                     // The flags combine with bitwise OR, so one value carries several buttons.
                     commonButtons = TaskDialogCommonButtons.Ok| TaskDialogCommonButtons.Cancel;
                    break;

                case MessageBoxButtons.RetryCancel:
                    commonButtons = TaskDialogCommonButtons.Cancel | TaskDialogCommonButtons.Retry;
                    break;

                case MessageBoxButtons.YesNo:
                    commonButtons = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No;
                    break;

                case MessageBoxButtons.YesNoCancel:
                    commonButtons = TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No | TaskDialogCommonButtons.Cancel;
                    break;

                default:
                    // Any value not listed above gets a single OK button.
                    commonButtons = TaskDialogCommonButtons.Ok;
                    break;
            }

            return commonButtons;
        }
        #endregion
        // Some more variations
        public DialogResult Show(string strKey , string strValue, DialogResult dr , string strCheck , string strText , string strTitle , MessageBoxButtons buttons)
        {
            // These overloads fill in the missing arguments: no icon, then a single OK button,
            // then an empty title.
            return Show(strKey, strValue, dr, strCheck , strText , strTitle , buttons , MessageBoxIcon.None);
        }

        public DialogResult Show(string strKey , string strValue, DialogResult dr , string strCheck , string strText , string strTitle)
        {
            return Show(strKey , strValue, dr , strCheck , strText , strTitle , MessageBoxButtons.OK , MessageBoxIcon.None);     
        }

        public DialogResult Show(string strKey , string strValue, DialogResult dr , string strCheck , string strText)
        {
            return Show(strKey , strValue , dr , strCheck , strText , "" , MessageBoxButtons.OK , MessageBoxIcon.None);
        }
		// end more variations

		#region Hooks
		private void WndCreated(object sender, CbtEventArgs e)
		{
			// Only dialog windows count; each records its handle and clears m_bInit so its next
			// activation builds a checkbox, while windows of other kinds are ignored.
			if (e.IsDialogWindow)
			{	
				m_bInit = false;
				m_hwnd = e.Handle;
			}
		}

		private void WndDestroyed(object sender, CbtEventArgs e)
		{
			// Destruction of any window but the tracked dialog is ignored.
			if (m_hwnd == e.Handle)
			{
				m_bInit = false;
				m_hwnd = IntPtr.Zero;

				// check state of checkbox
				if (BST_CHECKED == (int)SendMessage(m_hwndBtn, BM_GETCHECK, IntPtr.Zero, IntPtr.Zero))
				{
                    // Only a BST_CHECKED reply sets the flag and nothing here clears it, which is
                    // why Show resets it before each dialog.
                    m_bCheck = true;
				}
			}
		}

		private void WndActivated(object sender, CbtEventArgs e)
		{
			// Activations of other windows are ignored.
			if (m_hwnd != e.Handle)
			{
				return;
			}
			
			// Activation repeats whenever the dialog regains focus; this guard keeps the window
			// from growing again and a second checkbox from being added.
			if (m_bInit)
			{
				return ;
			}
			m_bInit = true;
           
			// Get control data 
			IntPtr hfont;
			// The checkbox takes the font of the dialog's static text control, or the dialog's own
			// font when that control is missing.
			IntPtr hwndLabel = GetDlgItem(m_hwnd, 0xFFFF); //IDC_STATIC
			if (hwndLabel != IntPtr.Zero)
			{
				hfont = SendMessage(hwndLabel, WM_GETFONT, IntPtr.Zero, IntPtr.Zero);
			}
			else
			{
				hfont = SendMessage(m_hwnd, WM_GETFONT, IntPtr.Zero, IntPtr.Zero);
			}
			Font font = Font.FromHfont(hfont);

			// Get x coordinate of the message box icon, dialog item 0x14
			int x = 0;
			IntPtr hwndIcon = GetDlgItem(m_hwnd, 0x14);
			if (hwndIcon != IntPtr.Zero)
			{
				RECT rc = new RECT();
				// GetWindowRect gives screen coordinates, so the icon's top-left is converted into
				// the dialog's client space; for a client origin at screen (300, 200) and an icon
				// at (321, 230), x becomes 21.
				GetWindowRect(hwndIcon , rc);

				POINT pt = new POINT();
				pt.X = rc.Left;
				pt.Y = rc.Top;
				ScreenToClient(m_hwnd , pt);
				x = pt.X;
			}
			else
			{	
				// Without an icon the checkbox starts one line height in from the left edge.
				x = (int)font.GetHeight();
			}

			// Increase height of message box
			RECT rcMsgBox = new RECT();
			GetClientRect(m_hwnd , rcMsgBox);
			// cy is the client height before the resize and becomes the checkbox's top, inside the
			// strip the resize adds; it must be read before rcMsgBox is reused for the window
			// rectangle.
			int cy = rcMsgBox.Bottom - rcMsgBox.Top;
			GetWindowRect(m_hwnd , rcMsgBox);
			// Left, top and width stay the same while the height grows by two line heights, for
			// example 30 pixels for a 15-pixel line.
			MoveWindow(m_hwnd , rcMsgBox.Left , rcMsgBox.Top , rcMsgBox.Right - rcMsgBox.Left , rcMsgBox.Bottom - rcMsgBox.Top+(int)font.GetHeight()*2 , true);

			// Create checkbox
        
			m_hwndBtn = CreateWindowEx(0, "button", m_strCheck, 
			                           WS_TABSTOP | WS_VISIBLE | WS_CHILD | BS_AUTOCHECKBOX,
			                           x , cy , rcMsgBox.Right - rcMsgBox.Left - x , (int)font.GetHeight() , m_hwnd, System.IntPtr.Zero, System.IntPtr.Zero, System.IntPtr.Zero);

			// The checkbox spans from x to the dialog's window width and is one line high;
			// WM_SETFONT with a nonzero lParam makes it redraw in the dialog font.
			SendMessage(m_hwndBtn, WM_SETFONT , hfont, new IntPtr(1));
			font.Dispose();
		}
        #endregion
	}
}
