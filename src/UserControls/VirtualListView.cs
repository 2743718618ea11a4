namespace Ralvelia.AppScan.Gui.UserControls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// A list view that keeps its rows in VirtualItems and supplies their text and images only when
    /// the native control asks for them, using LVS_OWNERDATA, so large lists are not copied into
    /// the control. The base Items property and the icon views are blocked.
    /// </summary>
    public class VirtualListView : System.Windows.Forms.ListView
    {
        private int itemCount;
        VirtualListViewItemCollection itemCollection;

        private SortOrder sorting;
        private IComparer listItemSorter;

        [Category("Behavior")]
        public int ItemCount
        {
            get
            {
                return itemCount;
            }
            set
            {
                // The count is stored even without a handle; OnHandleCreated sends it to the
                // native control later.
                itemCount = value;
                // if there's no Handle yet, don't do anything else
                if (!IsHandleCreated)
                    return;

                SetVirtualItemCount();
            }
        }

        public void Sort()
        {
            if (Sorting != SortOrder.None && ListViewItemSorter != null)
            {
                // The selection is saved as item objects before sorting, because the selected
                // indexes point to different rows afterwards.
                IList items = VirtualSelectedItems;
                VirtualItems.Sort();
                // make sure we are using the virtual mode
                ItemCount = 0;
                ItemCount = VirtualItems.Count;

                // select the previously selected items again
                foreach (ListViewItem item in items)
                {
                    // IndexOf matches by reference equality, so each saved item finds its new
                    // position; a duplicate reference would only reselect its first position.
                    int index = VirtualItems.IndexOf(item);
                    SelectItem(index, true);
                }
            }
        }

        public System.Collections.IComparer ListViewItemSorter
        {
            get
            {
                return listItemSorter;
            }
            set
            {
                // the IComparer object isn't used by the ListView, it does by itself the changing
                if (listItemSorter != value)
                {
                    // save the new comparer
                    listItemSorter = value;
                    // A new comparer sorts straight away, but only when Sorting is not None.
                    Sort();
                }
            }
        }

        public SortOrder Sorting
        {
            get
            {
                return sorting;
            }
            set
            {
                if (sorting != value)
                {
                    // save new value
                    sorting = value;
                    // if the value was None, don't sort
                    if (value == SortOrder.None)
                        return;
                    // sort according to new value
                    Sort();
                }
            }
        }
        /// <summary>
        /// read-only
        /// </summary>
        public new ListView.ListViewItemCollection Items
        {
            get
            {
                // it must be read-only, there's no meaning to "Items.Add"
                throw new InvalidOperationException("The 'Items' is invalid property in Virtual list view");
            }
        }

        public VirtualListViewItemCollection VirtualItems
        {
            get
            {
                return itemCollection;
            }
        }

        public IList VirtualSelectedItems
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (int pos in SelectedIndices)
                {
                    list.Add(VirtualItems[pos]);
                }
                return list;
            }
        }

        public ListViewItem GetItemAt(int x, int y)
        {
            ListViewItem item = null;
            int index = -1;

            if (this.VirtualItems.Count > 0)
            {
                System.Drawing.Rectangle itemRectangle = this.GetItemRect(0);

                // The row is worked out from the height of the first row, which assumes every row
                // is the same height. For example, rows 17 pixels high starting at y=20 put y=60
                // at (60-20)/17 = 2. A point above the first row gives 0 or a negative number, and
                // a negative number finds no item.
                index = (y - itemRectangle.Y) / itemRectangle.Height;

                if (index >= 0 && index < this.VirtualItems.Count)
                {
                    itemRectangle = this.GetItemRect(index);

                    // The rectangle check rejects points to the right of the row or in the space
                    // after the last row.
                    if (itemRectangle.Contains(x, y))
                    {
                        item = (ListViewItem)this.VirtualItems[index];
                    }
                }
            }
            return item;
        }

        public Rectangle GetItemRect(int index)
        {
            Rectangle rect;
            RECT r;

            r = new RECT();
            r.left = 0;

            // The limit is the count last given to the native control, which can differ from
            // VirtualItems.Count.
            if (index < 0 || index >= this.ItemCount)
            {
                throw new System.ArgumentException("Invalid index number");
            }

            int ret = WindowsFunction.SendMessage(this.Handle, WindowsFunction.LVM_GETITEMRECT, index, ref r);
            // When the message fails, an empty rectangle is returned instead of throwing.
            if (ret == 0)
            {
                rect = new Rectangle();
            }
            else
            {
                // copy result to the rectangle returned
                rect = Rectangle.FromLTRB(r.left, r.top, r.right, r.bottom);
            }
            return rect;
        }

        /// <exception cref="ArgumentException">
        /// icons views aren't allowed in virtual lists
        /// </exception>
        public new View View
        {
            set
            {
                if (value == View.LargeIcon || value == View.SmallIcon)
                {
                    throw new ArgumentException("Icon views are invalid for virtual ListViews", "View");
                }
                base.View = value;
            }
            get
            {
                return base.View;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cc = base.CreateParams;
                // LVS_OWNERDATA makes the native control virtual, so it holds no items and asks
                // for each one through LVN_GETDISPINFO.
                cc.Style = cc.Style | WindowsFunction.LVS_OWNERDATA;

                return cc;
            }
        }


        public VirtualListView() : base()
        {
            itemCollection = new VirtualListViewItemCollection(this);

            this.View = View.Details;

            this.Sorting = SortOrder.None;
            // The field is set directly rather than through the property, so no sort runs during
            // construction.
            listItemSorter = new DefaultComparer();
        }

        public void SelectItem(int index, bool selected)
        {
            IntPtr ptr = IntPtr.Zero;
            try
            {
                uint state = selected ? (uint)WindowsFunction.LVIS_SELECTED : 0;

                LVITEM lvItem = new LVITEM();
                lvItem.mask = WindowsFunction.LVIF_STATE;
                lvItem.iItem = index;
                lvItem.iSubItem = 0;
                lvItem.state = state;
                lvItem.stateMask = WindowsFunction.LVIS_SELECTED;

                // The LVITEM structure is copied to unmanaged memory because LVM_SETITEMSTATE
                // reads it through a pointer in lParam; the block is freed in finally on every
                // path.
                ptr = Marshal.AllocHGlobal(Marshal.SizeOf(lvItem.GetType()));
                Marshal.StructureToPtr(lvItem, ptr, true);
                WindowsFunction.SendMessage(this.Handle, WindowsFunction.LVM_SETITEMSTATE, index, ptr);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // free always
                if (ptr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(ptr);
                }
            }
        }

        /// <summary>
        /// using for managments, we want all list view item in the list views
        /// </summary>
        private void SetVirtualItemCount()
        {
            WindowsFunction.SendMessage(Handle, WindowsFunction.LVM_SETITEMCOUNT, itemCount, 0);
        }

        protected void OnDispInfoNotice(ref Message m, bool useAnsi)
        {
            // The structure is read by value, so changes to image or indent have to be written
            // back to LParam before the native control sees them.
            LVDISPINFO dispInfo = (LVDISPINFO)m.GetLParam(typeof(LVDISPINFO));

            String s = null;

            // Give bogus results whenever there's an error.
            if (dispInfo.item.iItem < 0 || dispInfo.item.iItem >= VirtualItems.Count)
            {
                m.Result = (IntPtr)0;
                return;
            }

            //request for the text of a subitem
            if ((dispInfo.item.mask & WindowsFunction.LVIF_TEXT) > 0 &&
                dispInfo.item.iSubItem >= 0 && dispInfo.item.iSubItem < Columns.Count &&
                dispInfo.item.iSubItem < ((ListViewItem)VirtualItems[dispInfo.item.iItem]).SubItems.Count)
            {
                s = ((ListViewItem)VirtualItems[dispInfo.item.iItem]).SubItems[dispInfo.item.iSubItem].Text;
                if (s != null)
                {
                    try
                    {
                        // copy result to if allocated from native
                        int length = Math.Min(dispInfo.item.cchTextMax - 1, s.Length);
                        char[] buffer = new char[length + 1];
                        s.CopyTo(0, buffer, 0, length);
                        buffer[length] = '\0';
                        Marshal.Copy(buffer, 0, dispInfo.item.pszText, buffer.Length);
                    }
                    catch (Exception){}
                }
            }
            //request for the index of the image to display
            if ((dispInfo.item.mask & WindowsFunction.LVIF_IMAGE) > 0)
            {
                dispInfo.item.iImage = ((ListViewItem)VirtualItems[dispInfo.item.iItem]).ImageIndex;
                Marshal.StructureToPtr(dispInfo, m.LParam, false);
            }
            //request for the indentation level
            if ((dispInfo.item.mask & WindowsFunction.LVIF_INDENT) > 0)
            {
                // not indenting items
                dispInfo.item.iIndent = 0;
                Marshal.StructureToPtr(dispInfo, m.LParam, false);
            }

            m.Result = (IntPtr)0;
            return;
        }

        protected override void WndProc(ref Message m)
        {
            NMHDR nm;
            bool processed = false;

            switch (m.Msg)
            {
                case WindowsFunction.OCM_NOTIFY:
                    // Notifications from the native list view come back to this control as
                    // reflected OCM_NOTIFY messages.
                    nm = (NMHDR)m.GetLParam(typeof(NMHDR));
                    switch (nm.code)
                    {
                        //handle the request for the information about listviewitems
                        case WindowsFunction.LVN_GETDISPINFOW:
                            OnDispInfoNotice(ref m, false);
                            processed = true;
                            break;

                        // drag drop support 
                        case WindowsFunction.LVN_BEGINDRAG:
                            OnBeginItemDrag(MouseButtons.Left, ref m);
                            processed = true;
                            break;

                        case WindowsFunction.LVN_BEGINRDRAG:
                            OnBeginItemDrag(MouseButtons.Right, ref m);
                            processed = true;
                            break;
                    }
                    break;
            }
            // Exceptions thrown by the base handling are swallowed, so failures inside
            // base.WndProc never reach the caller.
            if (!processed)
            {
                try
                {
                    base.WndProc(ref m);
                }
                catch (ArgumentOutOfRangeException) {}
                catch (Exception){}
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SetVirtualItemCount();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // reset the item count when the handle goes away, but keep it for a recreated handle
            if (!RecreatingHandle)
                ItemCount = 0;
            base.OnHandleDestroyed(e);
        }

        protected void OnBeginItemDrag(MouseButtons mouseButton, ref Message m)
        {
            NMLISTVIEW nmlv = (NMLISTVIEW)m.GetLParam(typeof(NMLISTVIEW));
            // Find the ListViewItem for the item being dragged.
            ListViewItem listViewItem = (ListViewItem)VirtualItems[nmlv.iItem];

            // Fire a drag event to our owner.
            OnItemDrag(new ItemDragEventArgs(mouseButton, listViewItem));
        }

        /// <summary>
        /// Orders items by their Text with culture-aware comparison and throws on anything that is
        /// not a ListViewItem.
        /// </summary>
        internal class DefaultComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                ListViewItem item1 = x as ListViewItem;
                ListViewItem item2 = y as ListViewItem;
                if (item1 == null || item2 == null)
                {
                    throw new ArgumentException("These paramters are not ListViewItem");
                }
                return string.Compare(item1.Text, item2.Text);
            }
        }
    }


    /// <summary>
    /// Holds the rows of a VirtualListView. Every change that alters the number of rows pushes the
    /// new count to the list view; only AddRange sorts.
    /// </summary>
    public class VirtualListViewItemCollection : IList
    {
        ArrayList list;
        VirtualListView listView;

        /// <summary>
        /// constructing a new listviewitemcollection
        /// </summary>
        /// <param name="listView">the corresponding listview</param>
        public VirtualListViewItemCollection(VirtualListView listView)
        {
            // internal constructing
            list = new ArrayList();
            this.listView = listView;
        }

        /// <summary>
        /// adding a new item with the given text
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public ListViewItem Add(String text)
        {
            // create and add the new listviewitem
            ListViewItem item = new ListViewItem(text);
            list.Add(item);
            // IMPORTANT: refresh the count of listview's items
            listView.ItemCount = list.Count;
            return item;
        }

        public int Add(object value)
        {
            int index = list.Add(value);
            // IMPORTANT: refresh the count of listview's items
            listView.ItemCount = list.Count;
            return index;
        }

        /// <summary>
        /// adding a new item with image
        /// </summary>
        /// <param name="text"></param>
        /// <param name="imageIndex"></param>
        /// <returns></returns>
        public ListViewItem Add(String text, int imageIndex)
        {
            // create and add the new listviewitem
            ListViewItem item = new ListViewItem(text, imageIndex);
            list.Add(item);
            // IMPORTANT: refresh the count of listview's items
            listView.ItemCount = list.Count;
            return item;
        }

        /// <summary>
        /// add a range of items
        /// </summary>
        /// <param name="values">array of items</param>
        public void AddRange(ListViewItem[] values)
        {
            list.AddRange(values);
            // Sorting happens before the count is pushed, so the first redraw already shows the
            // sorted order.
            this.Sort();
            // IMPORTANT: refresh the count of listview's items
            listView.ItemCount = list.Count;
        }

        /// <summary>
        /// clear all items in the listview.
        /// notice that it doesn't refresh the listview,
        /// so you may want to use listView.Refresh() after clearing
        /// all items in order that they won't display in the listview.
        /// </summary>
        public void Clear()
        {
            // the ListView's internal bookkeeping must be acted the same way.
            foreach (int pos in listView.SelectedIndices)
            {
                listView.SelectItem(pos, false);
            }
            list.Clear();
            // IMPORTANT: refresh the count of listview's items
            listView.ItemCount = 0;
        }


        bool IList.Contains(object o)
        {
            return list.Contains(o);
        }

        public int IndexOf(object item)
        {
            return list.IndexOf(item);
        }
        /// <summary>
        /// insertion of new item in the listview
        /// </summary>
        /// <param name="index">index to insert the item from</param>
        /// <param name="text">text of the item</param>
        public void Insert(int index, String text)
        {
            // create and insert the new listviewitem
            ListViewItem item = new ListViewItem(text);
            list.Insert(index, item);
            // IMPORTANT: refresh the count of listview's items
            listView.ItemCount = list.Count;
        }

        public void Insert(int index, object item)
        {
            list.Insert(index, item);
            // IMPORTANT: refresh the count of listview's items
            listView.ItemCount = list.Count;
        }

        /// <summary>
        /// insert a new item with image at the given index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="text"></param>
        /// <param name="imageIndex"></param>
        public void Insert(int index, String text, int imageIndex)
        {
            // create and insert the new listviewitem
            ListViewItem item = new ListViewItem(text, imageIndex);
            list.Insert(index, item);
            // IMPORTANT: refresh the count of listview's items
            listView.ItemCount = list.Count;
        }

        /// <summary>
        /// remove a specified item from the list
        /// </summary>
        /// <param name="item">the item to remove</param>
        public void Remove(object item)
        {
            list.Remove(item);
            // IMPORTANT: refresh the count of listview's items
            listView.ItemCount = list.Count;
        }

        /// <summary>
        /// remove an item from the list by its display index
        /// </summary>
        /// <param name="index">the display index of the item</param>
        public void RemoveAt(int index)
        {
            // The cast makes RemoveAt throw for an entry that is not a ListViewItem before
            // anything is removed.
            ListViewItem item = (ListViewItem)this[index];
            list.RemoveAt(index);

            // IMPORTANT: refresh the count of listview's items
            listView.ItemCount = list.Count;
        }
        /// <summary>
        /// always false
        /// </summary>
        public bool IsFixedSize
        {
            get
            {
                return list.IsFixedSize;
            }
        }

        /// <summary>
        /// always false
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return list.IsReadOnly;
            }
        }

        /// <summary>
        /// get/set item by display index in the collection
        /// </summary>
        /// <param name="displayIndex"></param>
        /// <returns></returns>
        public object this[int displayIndex]
        {
            get
            {
                return (ListViewItem)list[displayIndex];
            }
            set
            {
                // Replacing an entry does not change the count and so does not redraw the list.
                list[displayIndex] = value;
            }
        }

        /// <summary>
        /// copy all the collection's items to an array
        /// </summary>
        /// <param name="array"></param>
        /// <param name="index"></param>
        public void CopyTo(Array array, int index)
        {
            list.CopyTo(array, index);
        }

        /// <summary>
        /// get the number of items in the collection
        /// </summary>
        public int Count
        {
            get
            {
                return list.Count;
            }
        }

        /// <summary>
        /// returns the synchronization object of the collection
        /// </summary>
        public object SyncRoot
        {
            get
            {
                return list.SyncRoot;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return list.IsSynchronized;
            }
        }

        /// <summary>
        /// gets an enumerator for the collection.
        /// useful for iteration of the collection's members.
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        /// <summary>
        /// the actual sorting
        /// </summary>
        internal void Sort()
        {

            // This sorts ascending even when Sorting is Descending; the direction comes only from
            // the comparer.
            if (listView.Sorting != SortOrder.None && listView.ListViewItemSorter != null)
                list.Sort(listView.ListViewItemSorter);
        }
    }
}
