// Stand-in for the third-party Outlookbar control (not served anywhere): an entry of a
// category, its collection and the click event arguments. Written for this project from the
// calls in 021_Home/src/MainFrame/View/MainFrameForm.cs; only the members it uses.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Outlookbar
{
    /// <summary>One button of a category: an image (by index in the bar's ImageList) and a text.</summary>
    public class OutlookBarButton
    {
        private string text = "";
        private int imageIndex = -1;

        /// <summary>Caption drawn under the image.</summary>
        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed(); }
        }

        /// <summary>Index of the image in the bar's ImageList; -1 (the default) draws none.</summary>
        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; Changed(); }
        }

        /// <summary>Any data the caller keeps with the button.</summary>
        public object Tag { get; set; }

        /// <summary>The category holding the button (null while it is in none).</summary>
        public OutlookBarCategory Category { get; internal set; }

        private void Changed()
        {
            if (Category != null) Category.Changed();
        }
    }

    /// <summary>The buttons of one category; every change redraws the bar.</summary>
    public class OutlookBarButtonCollection : IEnumerable
    {
        private readonly List<OutlookBarButton> items = new List<OutlookBarButton>();
        private readonly OutlookBarCategory owner;

        internal OutlookBarButtonCollection(OutlookBarCategory owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public OutlookBarButton this[int index]
        {
            get { return items[index]; }
        }

        public void Add(OutlookBarButton button)
        {
            Insert(items.Count, button);
        }

        public void Insert(int index, OutlookBarButton button)
        {
            if (button == null) throw new ArgumentNullException("button");
            if (button.Category != null) button.Category.Buttons.Remove(button);
            if (index < 0 || index > items.Count) throw new ArgumentOutOfRangeException("index");
            items.Insert(index, button);
            button.Category = owner;
            owner.Changed();
        }

        public void Remove(OutlookBarButton button)
        {
            if (button != null && items.Remove(button))
            {
                button.Category = null;
                owner.Changed();
            }
        }

        public void Clear()
        {
            foreach (OutlookBarButton b in items) b.Category = null;
            items.Clear();
            owner.Changed();
        }

        public IEnumerator GetEnumerator()
        {
            // A copy, so that a handler may change the collection while the caller walks it.
            return items.ToArray().GetEnumerator();
        }
    }

    /// <summary>Tells which button was clicked.</summary>
    public class OutlookBarButtonClickEventArgs : EventArgs
    {
        public OutlookBarButtonClickEventArgs(OutlookBarButton button)
        {
            Button = button;
        }

        public OutlookBarButton Button { get; private set; }
    }
}
