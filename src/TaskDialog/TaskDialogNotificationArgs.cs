/*
 * Carries the data of one task dialog notification as plain settable properties: the notification
 * kind, a button id, a hyperlink, a timer tick count, the verification flag state and the expanded
 * state. No property checks its value or ties it to another.
 */
using System;

namespace Ralvelia.AppScan.Gui.TaskDialog
{
	public class TaskDialogNotificationArgs
	{
		private TaskDialogNotification notification;
		private int buttonId;
		private string hyperlink;
		private uint timerTickCount;
		private bool verificationFlagChecked;
		private bool expanded;

		public TaskDialogNotification Notification
		{
			get { return notification; }
			set { notification = value; }
		}

		public int ButtonId
		{
			get { return buttonId; }
			set { buttonId = value; }
		}

		public string Hyperlink
		{
			get { return hyperlink; }
			set { hyperlink = value; }
		}

		/// <summary>
		/// An unsigned public member is not CLS-compliant, so the property is marked
		/// CLSCompliant(false).
		/// </summary>
		[CLSCompliant(false)]
		public uint TimerTickCount
		{
			get { return timerTickCount; }
			set { timerTickCount = value; }
		}

		public bool VerificationFlagChecked
		{
			get { return verificationFlagChecked; }
			set { verificationFlagChecked = value; }
		}

		public bool Expanded
		{
			get { return expanded; }
			set { expanded = value; }
		}
	}
}
