using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Kudu.Controls
{
    /// <summary>
    /// Asked for each selected item when a drag starts: the handler may shrink the size the
    /// item's drag image takes, or clear isDraggable to leave the item out of the drag.
    /// </summary>
    public delegate void GetTreeViewItemDragPropertiesDelegate(MultiSelectTreeViewItem item, ref Size size, ref bool isDraggable);

    /// <summary>
    /// The container of a MultiSelectTreeView node. It keeps track of the containers of its own
    /// children, as the tree does for the top level, so the tree can walk every node.
    /// </summary>
    public class MultiSelectTreeViewItem : TreeViewItem
    {
        private readonly MultiSelectTreeView mParentTreeView;
        private readonly List<MultiSelectTreeViewItem> mNodes = new List<MultiSelectTreeViewItem>();

        public MultiSelectTreeViewItem(MultiSelectTreeView parentTreeView)
        {
            mParentTreeView = parentTreeView;
        }

        /// <summary>
        /// True while a drag is over this item.
        /// </summary>
        public bool IsUnderDragCursor { get; set; }

        /// <summary>
        /// The child containers in the order of the child items.
        /// </summary>
        public List<MultiSelectTreeViewItem> Nodes
        {
            get
            {
                List<MultiSelectTreeViewItem> result = new List<MultiSelectTreeViewItem>();
                foreach (object data in Items)
                {
                    foreach (MultiSelectTreeViewItem candidateNode in mNodes)
                    {
                        if (data == candidateNode.DataContext)
                        {
                            result.Add(candidateNode);
                            break;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Every child container created so far, in creation order.
        /// </summary>
        internal List<MultiSelectTreeViewItem> UnorderedNodes
        {
            get
            {
                return mNodes;
            }
        }

        /// <summary>
        /// Drops the child containers that are no longer in the tree, at every level below.
        /// </summary>
        public void NodeCleanup()
        {
            foreach (MultiSelectTreeViewItem node in new List<MultiSelectTreeViewItem>(mNodes))
            {
                if (!node.IsDescendantOf(this))
                {
                    mNodes.Remove(node);
                }
                else
                {
                    node.NodeCleanup();
                }
            }
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            NodeCleanup();

            MultiSelectTreeViewItem item = new MultiSelectTreeViewItem(mParentTreeView);
            mNodes.Add(item);
            return item;
        }

        /// <summary>
        /// A press on an item of a multi-selection is held back by the tree, as it may start a
        /// drag; releasing the button without dragging selects that item alone.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            mParentTreeView.HandleDeferredSelect();
        }
    }
}
