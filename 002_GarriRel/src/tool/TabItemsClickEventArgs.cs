/*
 * Carries the clicked tab from TabItem.OnClick to the parent control's OnTabItemsClick.
 */
using System;

namespace GarriRel.tool
{
    public class TabItemsClickEventArgs : EventArgs
    {
        private TabItem _item;

        public TabItem Item
        {
            get { return _item; }
            set { _item = value; }
        }

        public TabItemsClickEventArgs(TabItem item)
        { 
            Item = item;
        }
    }
}
