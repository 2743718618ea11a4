using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Ralvelia.AppScan.Gui.TaskDialog
{
	/// <summary>
	/// The icons a task dialog can show, by the native TD_*_ICON values.
	/// </summary>
	public enum TaskDialogIcon : uint
	{
		None = 0,
		Warning = 0xFFFF,
		Error = 0xFFFE,
		Information = 0xFFFD,
		Shield = 0xFFFC
	}

	/// <summary>
	/// The common buttons of a task dialog, by the native TDCBF_* flags.
	/// </summary>
	[Flags]
	public enum TaskDialogCommonButtons
	{
		None = 0,
		Ok = 0x0001,
		Yes = 0x0002,
		No = 0x0004,
		Cancel = 0x0008,
		Retry = 0x0010,
		Close = 0x0020
	}

	/// <summary>
	/// The notifications a task dialog sends to its callback, by the native TDN_* values.
	/// </summary>
	public enum TaskDialogNotification
	{
		Created = 0,
		Navigated = 1,
		ButtonClicked = 2,
		HyperlinkClicked = 3,
		Timer = 4,
		Destroyed = 5,
		RadioButtonClicked = 6,
		DialogConstructed = 7,
		VerificationClicked = 8,
		Help = 9,
		ExpandoButtonClicked = 10
	}

	/// <summary>
	/// A button of a task dialog beside its common buttons: the id it returns and its text, laid
	/// out as the native TASKDIALOG_BUTTON.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=4)]
	public struct TaskDialogButton
	{
		private int buttonId;
		private string buttonText;

		public TaskDialogButton(int buttonId, string buttonText)
		{
			this.buttonId = buttonId;
			this.buttonText = buttonText;
		}
	}

	/// <summary>
	/// The native task dialog of comctl32 version 6, available on Windows 6.0 and later.
	/// </summary>
	public class TaskDialog
	{
		private string windowTitle;
		private string mainInstruction;
		private string verificationText;
		private TaskDialogIcon mainIcon;
		private TaskDialogCommonButtons commonButtons;
		private TaskDialogButton[] buttons = new TaskDialogButton[0];

		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode, Pack=4)]
		private struct TASKDIALOGCONFIG
		{
			public uint cbSize;
			public IntPtr hwndParent;
			public IntPtr hInstance;
			public int dwFlags;
			public TaskDialogCommonButtons dwCommonButtons;
			public string pszWindowTitle;
			public IntPtr hMainIcon;
			public string pszMainInstruction;
			public string pszContent;
			public uint cButtons;
			public IntPtr pButtons;
			public int nDefaultButton;
			public uint cRadioButtons;
			public IntPtr pRadioButtons;
			public int nDefaultRadioButton;
			public string pszVerificationText;
			public string pszExpandedInformation;
			public string pszExpandedControlText;
			public string pszCollapsedControlText;
			public IntPtr hFooterIcon;
			public string pszFooter;
			public IntPtr pfCallback;
			public IntPtr lpCallbackData;
			public uint cxWidth;
		}

		[DllImport("comctl32.dll", CharSet=CharSet.Unicode, PreserveSig=false)]
		private static extern void TaskDialogIndirect([In] ref TASKDIALOGCONFIG pTaskConfig, out int pnButton, out int pnRadioButton, [MarshalAs(UnmanagedType.Bool)] out bool pfVerificationFlagChecked);

		public static bool IsAvailableOnThisOS
		{
			get
			{
				OperatingSystem os = Environment.OSVersion;
				return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
			}
		}

		public string WindowTitle
		{
			get { return windowTitle; }
			set { windowTitle = value; }
		}

		public string MainInstruction
		{
			get { return mainInstruction; }
			set { mainInstruction = value; }
		}

		public string VerificationText
		{
			get { return verificationText; }
			set { verificationText = value; }
		}

		public TaskDialogIcon MainIcon
		{
			get { return mainIcon; }
			set { mainIcon = value; }
		}

		public TaskDialogCommonButtons CommonButtons
		{
			get { return commonButtons; }
			set { commonButtons = value; }
		}

		public TaskDialogButton[] Buttons
		{
			get { return buttons; }
			set { buttons = value; }
		}

		/// <summary>
		/// Shows the dialog modal to owner (null for none) and returns the id of the button that
		/// closed it.
		/// </summary>
		public int Show(IWin32Window owner, out bool verificationFlagChecked)
		{
			TASKDIALOGCONFIG config = new TASKDIALOGCONFIG();
			config.cbSize = (uint)Marshal.SizeOf(typeof(TASKDIALOGCONFIG));
			config.hwndParent = owner == null ? IntPtr.Zero : owner.Handle;
			config.dwCommonButtons = commonButtons;
			config.pszWindowTitle = windowTitle;
			config.hMainIcon = new IntPtr((int)mainIcon);
			config.pszMainInstruction = mainInstruction;
			config.pszVerificationText = verificationText;

			// The buttons are copied to one native block, which is freed with their strings after
			// the dialog closes.
			int buttonSize = Marshal.SizeOf(typeof(TaskDialogButton));
			config.cButtons = (uint)buttons.Length;
			config.pButtons = Marshal.AllocHGlobal(buttonSize * buttons.Length);
			for (int i = 0; i < buttons.Length; i++)
				Marshal.StructureToPtr(buttons[i], new IntPtr(config.pButtons.ToInt64() + i * buttonSize), false);

			int button;
			int radioButton;
			try
			{
				TaskDialogIndirect(ref config, out button, out radioButton, out verificationFlagChecked);
			}
			finally
			{
				for (int i = 0; i < buttons.Length; i++)
					Marshal.DestroyStructure(new IntPtr(config.pButtons.ToInt64() + i * buttonSize), typeof(TaskDialogButton));
				Marshal.FreeHGlobal(config.pButtons);
			}
			return button;
		}
	}
}
