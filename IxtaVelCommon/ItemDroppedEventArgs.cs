using System;
using System.Windows;

namespace IxtaVel.Common
{
    /// <summary>
    /// A list item dragged from SourceIndex and dropped at DropIndex.
    /// </summary>
    public class ItemDroppedEventArgs : EventArgs
    {
        public ItemDroppedEventArgs(FrameworkElement sourceItem, int sourceIndex, int dropIndex)
        {
            SourceItem = sourceItem;
            SourceIndex = sourceIndex;
            DropIndex = dropIndex;
        }

        public FrameworkElement SourceItem { get; private set; }
        public int SourceIndex { get; private set; }
        public int DropIndex { get; set; }
    }
}
