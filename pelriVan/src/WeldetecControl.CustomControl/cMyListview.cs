/*
 * A list view that raises ImageClick with an item's index when the mouse goes down on that item's
 * small icon, as used for the +/- marks on group rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WeldetecControl.CustomControl
{
    /// <summary>
    /// 分组列表：单击分组行的+/-图标时引发ImageClick
    /// </summary>
    public class cMyListview : ListView
    {
        public event EventHandler<cImageClickEvent> ImageClick;

        public cMyListview(IContainer container)
        {
            container.Add(this);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ListViewItem item = GetItemAt(e.X, e.Y);
            // The icon area is the item's left edge plus the small image width plus 4 pixels; with
            // 16-pixel images and an item starting at x 0, presses at x 0 to 19 count. Items
            // without an image, or a list without SmallImageList, never fire.
            if (item != null && item.ImageIndex >= 0 && SmallImageList != null && e.X < item.Bounds.Left + SmallImageList.ImageSize.Width + 4 && ImageClick != null)
                ImageClick(this, new cImageClickEvent(item.Index));
        }
    }

    public class cImageClickEvent : EventArgs
    {
        private int _Index;

        public cImageClickEvent(int index)
        {
            this._Index = index;
        }

        public int Index
        {
            get { return this._Index; }
        }
    }
}
