using System;

namespace FarsiLibrary.Win
{
    /// <summary>
    /// Contains info for <see cref="FATabStrip.TabStripItemClosing"/> event handlers.
    /// </summary>
    public class TabStripItemClosingEventArgs : EventArgs
    {
        private bool _cancel;
        private FATabStripItem _item;

        /// <summary>
        /// Intialize new <see cref="TabStripItemClosingEventArgs"/> instance.
        /// </summary>
        /// <param name="item">Specified the <see cref="FATabStripItem"/>.</param>
        public TabStripItemClosingEventArgs(FATabStripItem item)
            : base()
        {
            // Starts false. A handler sets it to true to ask that the item stay open.
            _cancel = false;
            _item = item;
        }

        /// <summary>
        /// Identify specified <see cref="FATabStripItem"/>.
        /// </summary>
        public FATabStripItem Item
        {
            get { return _item; }
            // Settable, so a handler can swap the item this event refers to. The changed-event
            // args below allow no such change.
            set { _item = value; }
        }

        /// <summary>
        /// Identify whether the item should get closed or not.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    /// <summary>
    /// Contains info for <see cref="FATabStrip.TabStripItemClosed"/>, <see cref="FATabStrip.TabStripItemSelectionChanged"/> events handlers.
    /// </summary>
    public class TabStripItemChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are fixed at construction, because no setters are exposed.
        /// </summary>
        private FATabStripItem itm;
        private FATabStripItemChangeTypes changeType;

        /// <summary>
        /// Creates new <see cref="TabStripItemChangedEventArgs"/> instance.
        /// </summary>
        /// <param name="item">Specified the <see cref="FATabStripItem"/>.</param>
        /// <param name="type">Specified the <see cref="FATabStripItemChangeTypes"/>.</param>
        public TabStripItemChangedEventArgs(FATabStripItem item, FATabStripItemChangeTypes type)
            : base()
        {
            this.changeType = type;
            this.itm = item;
        }

        /// <summary>
        /// Gets the <see cref="FATabStripItemChangeTypes"/> type.
        /// </summary>
        public FATabStripItemChangeTypes ChangeType
        {
            get { return changeType; }
        }

        /// <summary>
        /// Gets the <see cref="FATabStripItem"/> instance.
        /// </summary>
        public FATabStripItem Item
        {
            get { return itm; }
        }
    }
}
