/*
 * A tab control that signals closing rather than doing it. A middle click or a double click over a
 * tab raises CloseTab with that tab's index; the page goes away only when a handler calls
 * CloseTabPage. A plain ListView subclass sits alongside, and both register with the designer's
 * container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SoukeyControl.CustomControl
{
    /// <summary>
    /// 可关闭标签页的TabControl：在标签上单击鼠标中键或双击时引发CloseTab
    /// </summary>
    public class cMyTabControl : TabControl
    {
        public event EventHandler<cCloseTabEvent> CloseTab;

        public cMyTabControl(IContainer container)
        {
            // Adding itself to the container ties this control's disposal to the container's.
            container.Add(this);
        }

        public void CloseTabPage(int index)
        {
            TabPages.RemoveAt(index);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Checked after the base handler; a middle click and a double click with any button
            // both count.
            if (e.Button == MouseButtons.Middle || e.Clicks == 2)
                RaiseClose(e.Location);
        }

        private void RaiseClose(Point p)
        {
            // Each tab's rectangle is tested against the point. A click outside every tab, or with
            // no subscriber, raises nothing.
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(p) && CloseTab != null)
                    CloseTab(this, new cCloseTabEvent(i));
        }
    }

    public class cCloseTabEvent : EventArgs
    {
        private int _Index;

        public cCloseTabEvent(int index)
        {
            this._Index = index;
        }

        public int Index
        {
            get { return this._Index; }
        }
    }

    /// <summary>
    /// 列表视图
    /// </summary>
    public class cMyListview : ListView
    {
        public cMyListview(IContainer container)
        {
            container.Add(this);
        }
    }
}
