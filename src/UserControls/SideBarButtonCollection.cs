/*
 * Holds side bar buttons, tracks a single current selection and keeps the buttons' shared
 * appearance settings in step. Add, AddRange and Insert subscribe the collection to each button's
 * selection and common-config events, and Remove unsubscribes them. When a button reports that it
 * was selected, the previously selected button is deselected and the collection raises its own
 * ButtonSelected event. When a button's common config changes, every other button receives its own
 * clone of that config.
 */
namespace Ralvelia.AppScan.Gui.UserControls {
	using System;
	using System.Collections.Generic;
	/// <summary>
	/// sidebar collection
	/// </summary>
	public class SideBarButtonCollection : EventsCollection {
		public delegate void ButtonSelectedDelegate(SideBarButton sideBarButton);

		public event ButtonSelectedDelegate ButtonSelected;

		private SideBarButton currentSelected;

		/// <summary>
		/// Buttons added through Add, AddRange or Insert take part in selection tracking and config
		/// sharing.
		/// </summary>
		public SideBarButton Add(SideBarButton value) {
			List.Add(value);
			value.ButtonSelected += new SideBarButton.ButtonSelectedDelegate(ButtonSelectedCallback);
			value.CommonConfigChanged += new SideBarButton.CommonConfigChangeDelegate(OnCommonConfigChange);
			return value;
		}

		public void AddRange(SideBarButton[] values) {
			foreach(SideBarButton but in values) 
				Add(but);
		}

		public void Remove(SideBarButton value) {
			List.Remove(value);
			value.ButtonSelected -= new SideBarButton.ButtonSelectedDelegate(ButtonSelectedCallback);
			value.CommonConfigChanged -= new SideBarButton.CommonConfigChangeDelegate(OnCommonConfigChange);
		}

		public void Insert(int index, SideBarButton value) {
			List.Insert(index, value);
			value.ButtonSelected += new SideBarButton.ButtonSelectedDelegate(ButtonSelectedCallback);
			value.CommonConfigChanged += new SideBarButton.CommonConfigChangeDelegate(OnCommonConfigChange);
		}

		public bool Contains(SideBarButton value) {
			return List.Contains(value);
		}

		public SideBarButton this[int index] {
			get { return List[index] as SideBarButton;	}
		}

		/// <summary>
		/// Returns the first button whose title matches, or null when none does.
		/// </summary>
		public SideBarButton this[string title] {
			get {
				foreach(SideBarButton but in List)
					if(but.Title == title)
						return but;
				return null;
			}
		}

		public int IndexOf(SideBarButton value) {
			return List.IndexOf(value);
		}

		private void ButtonSelectedCallback(SideBarButton but) {
			// Skipping the same button avoids deselecting it when it reports selection again.
			if(currentSelected != null && !object.ReferenceEquals(currentSelected,but))
				currentSelected.Selected = false;
			currentSelected = but;

			if(ButtonSelected != null)
				ButtonSelected(but);

		}

		private void OnCommonConfigChange(SideBarButton but) {
			//copy common config to the rest of the buttons
			foreach(SideBarButton b in List){
				if(!object.ReferenceEquals(b,but))
					b.CommonConfig = but.CommonConfig.Clone() as SideBarCommonButtonConfig;
			}
		}

		public SideBarButton Selected { get { return currentSelected; } }
	}
}
