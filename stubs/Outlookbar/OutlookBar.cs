// Stand-in for the third-party Outlookbar control (not served anywhere): an Outlook-style side
// bar written for this project from the calls in 021_Home/src/MainFrame/View/MainFrameForm.cs.
// Category headers are stacked: those up to the selected one at the top, the selected one's
// buttons (image from ImageList by ImageIndex, text below) under it, the rest at the bottom.
// Clicking a header selects its category; clicking a button raises ButtonClick.
// The mouse wheel scrolls the buttons when they do not fit.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Outlookbar
{
    public class OutlookBar : Control
    {
        public delegate void ButtonClickEventHandler(object sender, OutlookBarButtonClickEventArgs e);

        /// <summary>Raised when the user clicks a button of the selected category.</summary>
        public event ButtonClickEventHandler ButtonClick;

        private ImageList imageList;
        private OutlookBarCategory selected;
        private int scroll;          // pixels the buttons are scrolled up
        private object hot;          // header (category) or button under the mouse
        private object pressed;      // header or button the left button went down on

        public OutlookBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Categories = new OutlookBarCategoryCollection(this);
        }

        public OutlookBarCategoryCollection Categories { get; private set; }

        /// <summary>Images of the buttons (read at each paint, so later additions show).</summary>
        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; ContentChanged(); }
        }

        /// <summary>The open category; must be one of Categories (null only when there is none).</summary>
        public OutlookBarCategory SelectedCategory
        {
            get { return selected; }
            set
            {
                if (value != null && Categories.IndexOf(value) < 0)
                    throw new ArgumentException("The category is not in this bar.", "value");
                if (value == null && Categories.Count > 0) value = Categories[0];
                if (selected == value) return;
                selected = value;
                scroll = 0;
                ContentChanged();
            }
        }

        protected virtual void OnButtonClick(OutlookBarButtonClickEventArgs e)
        {
            ButtonClickEventHandler h = ButtonClick;
            if (h != null) h(this, e);
        }

        internal void CategoriesChanged()
        {
            if (selected == null || Categories.IndexOf(selected) < 0)
            {
                selected = Categories.Count > 0 ? Categories[0] : null;
                scroll = 0;
            }
            ContentChanged();
        }

        internal void ContentChanged()
        {
            hot = pressed = null;
            ClampScroll();
            Invalidate();
        }

        // ---- layout ----

        private int HeaderHeight
        {
            get { return Font.Height + 10; }
        }

        private Size ImageSize
        {
            get { return imageList != null ? imageList.ImageSize : Size.Empty; }
        }

        private int ItemHeight
        {
            get { return 6 + ImageSize.Height + 2 + Font.Height * 2 + 4; }
        }

        private Rectangle HeaderBounds(int index)
        {
            int n = Categories.Count, sel = Categories.IndexOf(selected), h = HeaderHeight;
            int top = index <= sel ? index * h : ClientSize.Height - (n - index) * h;
            return new Rectangle(0, top, ClientSize.Width, h);
        }

        private Rectangle ButtonArea
        {
            get
            {
                int n = Categories.Count, sel = Categories.IndexOf(selected), h = HeaderHeight;
                int top = (sel + 1) * h, bottom = ClientSize.Height - (n - 1 - sel) * h;
                return new Rectangle(0, top, ClientSize.Width, Math.Max(0, bottom - top));
            }
        }

        private Rectangle ButtonBounds(int index)
        {
            Rectangle area = ButtonArea;
            return new Rectangle(2, area.Top + 4 + index * ItemHeight - scroll, area.Width - 4, ItemHeight);
        }

        private void ClampScroll()
        {
            int content = selected == null ? 0 : 8 + selected.Buttons.Count * ItemHeight;
            scroll = Math.Max(0, Math.Min(scroll, content - ButtonArea.Height));
        }

        private object HitTest(Point p)
        {
            for (int i = 0; i < Categories.Count; i++)
                if (HeaderBounds(i).Contains(p)) return Categories[i];
            if (selected == null || !ButtonArea.Contains(p)) return null;
            for (int i = 0; i < selected.Buttons.Count; i++)
                if (ButtonBounds(i).Contains(p)) return selected.Buttons[i];
            return null;
        }

        // ---- painting ----

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            using (StringFormat sf = new StringFormat())
            using (Brush fore = new SolidBrush(ForeColor))
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;

                if (selected != null)
                {
                    Rectangle area = ButtonArea;
                    g.SetClip(area);
                    sf.LineAlignment = StringAlignment.Near;
                    for (int i = 0; i < selected.Buttons.Count; i++)
                    {
                        OutlookBarButton b = selected.Buttons[i];
                        Rectangle r = ButtonBounds(i);
                        if (!r.IntersectsWith(area)) continue;
                        Size img = ImageSize;
                        Rectangle imgRect = new Rectangle(r.Left + (r.Width - img.Width) / 2, r.Top + 6, img.Width, img.Height);
                        if (imageList != null && b.ImageIndex >= 0 && b.ImageIndex < imageList.Images.Count)
                            imageList.Draw(g, imgRect.Location, b.ImageIndex);
                        if (b == hot || b == pressed)
                        {
                            Rectangle frame = Rectangle.Inflate(imgRect, 3, 3);
                            ControlPaint.DrawBorder3D(g, frame, b == pressed && b == hot ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
                        }
                        RectangleF textRect = new RectangleF(r.Left, imgRect.Bottom + 2, r.Width, Font.Height * 2);
                        g.DrawString(b.Text, Font, fore, textRect, sf);
                    }
                    g.ResetClip();
                    sf.LineAlignment = StringAlignment.Center;
                }

                for (int i = 0; i < Categories.Count; i++)
                {
                    Rectangle r = HeaderBounds(i);
                    OutlookBarCategory c = Categories[i];
                    using (Brush back = new SolidBrush(c == hot ? ControlPaint.Light(SystemColors.Control) : SystemColors.Control))
                        g.FillRectangle(back, r);
                    ControlPaint.DrawBorder3D(g, r, c == pressed && c == hot ? Border3DStyle.Sunken : Border3DStyle.Raised);
                    using (Brush text = new SolidBrush(SystemColors.ControlText))
                        g.DrawString(c.Text, Font, text, r, sf);
                }
            }
            base.OnPaint(e);
        }

        // ---- mouse ----

        protected override void OnMouseMove(MouseEventArgs e)
        {
            object now = HitTest(e.Location);
            if (now != hot) { hot = now; Invalidate(); }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (hot != null) { hot = null; Invalidate(); }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pressed = hot = HitTest(e.Location);
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            object down = pressed;
            pressed = null;
            if (e.Button == MouseButtons.Left && down != null && HitTest(e.Location) == down)
            {
                Invalidate();
                OutlookBarCategory c = down as OutlookBarCategory;
                if (c != null) SelectedCategory = c;
                else OnButtonClick(new OutlookBarButtonClickEventArgs((OutlookBarButton)down));
            }
            else Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            scroll -= e.Delta / 120 * (ItemHeight / 2);
            ClampScroll();
            Invalidate();
            base.OnMouseWheel(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            ClampScroll();
            base.OnFontChanged(e);
        }

        protected override void OnResize(EventArgs e)
        {
            ClampScroll();
            base.OnResize(e);
        }
    }
}
