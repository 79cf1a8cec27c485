using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Kudu.Win32Interop;

namespace Kudu.Utils
{
    /// <summary>
    /// Where the mouse is, read from the system cursor so it stays right during drag and drop,
    /// when WPF's own mouse position is not updated.
    /// </summary>
    public static class Mouse
    {
        /// <summary>
        /// The cursor position in the coordinates of the visual.
        /// </summary>
        public static Point GetMousePosition(Visual relativeTo)
        {
            User32.POINT cursor;
            User32.GetCursorPos(out cursor);
            return relativeTo.PointFromScreen(new Point(cursor.X, cursor.Y));
        }

        /// <summary>
        /// True when the cursor is inside the visual's bounds.
        /// </summary>
        public static bool IsMouseOver(Visual target)
        {
            Rect bounds = VisualTreeHelper.GetDescendantBounds(target);
            return bounds.Contains(GetMousePosition(target));
        }

        /// <summary>
        /// True when the element under the cursor is part of a scroll bar inside the control.
        /// </summary>
        public static bool IsMouseOverScrollbar(Visual control)
        {
            return FindUnderMouse<ScrollBar>(control) != null;
        }

        /// <summary>
        /// True when the element under the cursor is part of a data grid column header inside the
        /// control.
        /// </summary>
        public static bool IsMouseOverColumnHeader(Visual control)
        {
            return FindUnderMouse<DataGridColumnHeader>(control) != null;
        }

        /// <summary>
        /// True once the cursor has moved from the press point (in the control's coordinates) by
        /// at least the system's drag distance, with an item there to drag.
        /// </summary>
        public static bool HasMouseLeftDragThreshold(Visual control, Point dragStart, Visual item)
        {
            if (item == null)
            {
                return false;
            }

            Point current = GetMousePosition(control);
            return System.Math.Abs(current.X - dragStart.X) >= SystemParameters.MinimumHorizontalDragDistance
                || System.Math.Abs(current.Y - dragStart.Y) >= SystemParameters.MinimumVerticalDragDistance;
        }

        private static T FindUnderMouse<T>(Visual control) where T : DependencyObject
        {
            HitTestResult hit = VisualTreeHelper.HitTest(control, GetMousePosition(control));
            if (hit == null)
            {
                return null;
            }

            DependencyObject current = hit.VisualHit;
            while (current != null && current != control)
            {
                if (current is T)
                {
                    return (T)current;
                }
                current = VisualTreeHelper.GetParent(current);
            }
            return null;
        }
    }
}
