using System.Windows;
using System.Windows.Controls;

namespace Kudu.Utils
{
    /// <summary>
    /// Builds context menu parts with the styles the element they are shown for finds in its
    /// resources; a menu is not in the element's visual tree, so it would not find them itself.
    /// </summary>
    public static class Controls
    {
        public static ContextMenu CreateStylizedContextMenu(FrameworkElement element)
        {
            ContextMenu menu = new ContextMenu();
            ApplyStyle(menu, element, typeof(ContextMenu));
            return menu;
        }

        public static MenuItem CreateStylizedMenuItem(FrameworkElement element)
        {
            MenuItem item = new MenuItem();
            ApplyStyle(item, element, typeof(MenuItem));
            return item;
        }

        /// <summary>
        /// A menu item for the view options, whose icon column shows its check mark when IsChecked
        /// is set.
        /// </summary>
        public static MenuItem CreateStylizedMenuItemWithIcon(FrameworkElement element)
        {
            return CreateStylizedMenuItem(element);
        }

        public static Separator CreateStylizedSeparator(FrameworkElement element)
        {
            Separator separator = new Separator();
            ApplyStyle(separator, element, MenuItem.SeparatorStyleKey);
            return separator;
        }

        private static void ApplyStyle(FrameworkElement target, FrameworkElement element, object key)
        {
            Style style = element.TryFindResource(key) as Style;
            if (style != null)
            {
                target.Style = style;
            }
        }
    }
}
