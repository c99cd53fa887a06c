// Stand-in for the third-party Outlookbar control (not served anywhere): a category (a header
// with its buttons) and the bar's category collection. Written for this project from the calls
// in 021_Home/src/MainFrame/View/MainFrameForm.cs; only the members it uses.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Outlookbar
{
    /// <summary>A header of the bar with the buttons shown under it while it is selected.</summary>
    public class OutlookBarCategory
    {
        private string text = "";

        public OutlookBarCategory()
        {
            Buttons = new OutlookBarButtonCollection(this);
        }

        /// <summary>Caption of the header.</summary>
        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Changed(); }
        }

        public OutlookBarButtonCollection Buttons { get; private set; }

        /// <summary>The bar showing the category (null while it is in none).</summary>
        internal OutlookBar Owner { get; set; }

        internal void Changed()
        {
            if (Owner != null) Owner.ContentChanged();
        }
    }

    /// <summary>The categories of a bar, top to bottom; every change redraws the bar.</summary>
    public class OutlookBarCategoryCollection : IEnumerable
    {
        private readonly List<OutlookBarCategory> items = new List<OutlookBarCategory>();
        private readonly OutlookBar owner;

        internal OutlookBarCategoryCollection(OutlookBar owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public OutlookBarCategory this[int index]
        {
            get { return items[index]; }
        }

        public void Add(OutlookBarCategory category)
        {
            Insert(items.Count, category);
        }

        public void Insert(int index, OutlookBarCategory category)
        {
            if (category == null) throw new ArgumentNullException("category");
            if (category.Owner != null) category.Owner.Categories.Remove(category);
            if (index < 0 || index > items.Count) throw new ArgumentOutOfRangeException("index");
            items.Insert(index, category);
            category.Owner = owner;
            owner.CategoriesChanged();
        }

        public void Remove(OutlookBarCategory category)
        {
            if (category != null && items.Remove(category))
            {
                category.Owner = null;
                owner.CategoriesChanged();
            }
        }

        public void Clear()
        {
            foreach (OutlookBarCategory c in items) c.Owner = null;
            items.Clear();
            owner.CategoriesChanged();
        }

        internal int IndexOf(OutlookBarCategory category)
        {
            return items.IndexOf(category);
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }
    }
}
