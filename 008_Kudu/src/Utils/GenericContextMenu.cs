using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Kudu.Utils
{
    public static class GenericContextMenu
    {
        /// <summary>
        /// A context menu styled for the element, holding the items in order.
        /// </summary>
        public static ContextMenu Create(List<Control> items, FrameworkElement element)
        {
            ContextMenu menu = Controls.CreateStylizedContextMenu(element);
            foreach (Control item in items)
            {
                menu.Items.Add(item);
            }
            return menu;
        }
    }
}
