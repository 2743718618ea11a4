using System;
using System.Collections;

namespace Ralvelia.AppScan.Gui.UserControls
{
	/// <summary>
	/// Delegate for the events raised around clearing a collection.
	/// </summary>
	public delegate void CollectionClear();

	/// <summary>
	/// Delegate for the events raised around inserting or removing one value at index.
	/// </summary>
	public delegate void CollectionChange(int index, object value);

	/// <summary>
	/// A collection that raises an event before and after each clear, insert and remove.
	/// </summary>
	public class EventsCollection : CollectionBase
	{
		public event CollectionClear Clearing;
		public event CollectionClear Cleared;
		public event CollectionChange Inserting;
		public event CollectionChange Inserted;
		public event CollectionChange Removing;
		public event CollectionChange Removed;

		protected override void OnClear()
		{
			if (Clearing != null)
				Clearing();
		}

		protected override void OnClearComplete()
		{
			if (Cleared != null)
				Cleared();
		}

		protected override void OnInsert(int index, object value)
		{
			if (Inserting != null)
				Inserting(index, value);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			if (Inserted != null)
				Inserted(index, value);
		}

		protected override void OnRemove(int index, object value)
		{
			if (Removing != null)
				Removing(index, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if (Removed != null)
				Removed(index, value);
		}
	}
}
