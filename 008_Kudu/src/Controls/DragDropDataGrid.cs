/*
 * Starts a drag when the left button goes down on a row and the pointer then passes the drag
 * threshold. A DragAdorner is built from the row's picture and placed in the adorner layer, and
 * the blocking DoDragDrop is run with the row's DataContext. PreviewDragOver moves the adorner
 * while the drag is in progress. Releasing the button, or finishing the drag, clears
 * mDragInitialized. A one-second timer waits until ItemsSource is set and then raises
 * InitializeSortOrder, unless SkipDefaultSortOrderInitialize is set. Row lookups return null until
 * the ItemContainerGenerator has generated its containers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows;
using System.Windows.Threading;
using Kudu.Utils;

namespace Kudu.Controls
{
    /// <summary>
    /// DataGrid that drags the pressed row's item with a translucent adorner following the
    /// pointer, and selects the row under a right-click.
    /// </summary>
    public class DragDropDataGrid : DataGrid
    {

        public delegate void InitializeSortOrderDelegate();

        /// <summary>
        /// This is raised at most once, by Initialize, after ItemsSource is first seen.
        /// </summary>
        public event InitializeSortOrderDelegate InitializeSortOrder;
        /// <summary>
        /// Must be set before the first timer tick that finds an ItemsSource; otherwise the event
        /// has already fired.
        /// </summary>
        public bool SkipDefaultSortOrderInitialize = false;

        /// <summary>
        /// Polls once a second and stops itself as soon as ItemsSource is non-null.
        /// </summary>
        DispatcherTimer mTryToInitTimer = new DispatcherTimer();

        public DragDropDataGrid()
  {
   PreviewMouseLeftButtonDown += DragDropDataGrid_PreviewMouseLeftButtonDown;
            PreviewMouseLeftButtonUp += DragDropDataGrid_PreviewMouseLeftButtonUp;
            PreviewMouseMove += DragDropDataGrid_PreviewMouseMove;// we moved the drag initialization to the PreviewMouseLeftButtonDown mainly for touch screen info
            PreviewMouseRightButtonDown += DragDropDataGrid_PreviewMouseRightButtonDown;
            PreviewDragOver += DragDropDataGrid_PreviewDragOver;

            mTryToInitTimer.Interval = TimeSpan.FromSeconds(1);
            mTryToInitTimer.Tick += new EventHandler(mTryToInitTimer_Tick);

            mTryToInitTimer.Start();
  }

  /// <summary>
  /// left is the horizontal pointer travel since the press, and top is the dragged row's top plus
  /// the vertical travel. Example: pressed at (40,100) with the row top at 90, pointer now at
  /// (60,130), gives left 20 and top 120.
  /// </summary>
  public void UpdateDragAdornerLocation()
  {
   if (mDragAdorner != null)
   {
    // a drag adorner was created so lets move it along with the mouse
                Point currentPosition = Kudu.Utils.Mouse.GetMousePosition(this);
                double left = currentPosition.X - mDragStartMouseDownPoint.X;

                System.Windows.Controls.DataGridRow row = GetDataGridRow(mIndexToSelect);
                Point rowTranslatedToControl = row.TranslatePoint(new Point(0, 0), this);

                double top = rowTranslatedToControl.Y + currentPosition.Y - mDragStartMouseDownPoint.Y;

    mDragAdorner.SetOffsets(left, top);
   }
  }

  /// <summary>
  /// Walks the items in order and returns the first realised row the pointer is over, or -1. Rows
  /// without a container are skipped, so unrealised rows never match.
  /// </summary>
  public int FindIndexUnderCursor()
        {
            int retVal = -1;

            for (int i = 0; i < Items.Count; ++i)
            {
                System.Windows.Controls.DataGridRow row = GetDataGridRow(i);
                if (row == null)
                {
                }
                else if (this.IsMouseOver(row))
                {
                    retVal = i;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Right-clicking a row that is already selected keeps the current, possibly multiple,
        /// selection. Any other row replaces the selection with itself.
        /// </summary>
        void DragDropDataGrid_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            int row = FindIndexUnderCursor();
            if (row < 0)
            {
                return;
            }

            ItemCollection items = Items;
            foreach (var item in SelectedItems)
            {
                if (items.IndexOf(item) == row)
                {
                    return;
                }
            }
            SelectedIndex = row;
        }

        void DragDropDataGrid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
  {
            if (Kudu.Utils.Mouse.IsMouseOverScrollbar(this) || Kudu.Utils.Mouse.IsMouseOverColumnHeader(this))
   {
    // Dont do the drag initialization on clicks over a scrollbar it breaks the control, also dont allow reordering by dragging on the column header
    mDragInitialized = false;    
   }
            else
    InitializeDragAndDrop();
  }

        void DragDropDataGrid_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
  {
            // Releasing before the threshold is reached cancels the pending drag.
            mDragInitialized = false;
  }


  /// <summary>
  /// A drag starts only after a press that was not on a scrollbar or header, a move beyond the
  /// threshold, and while a row is selected.
  /// </summary>
  private void DragDropDataGrid_PreviewMouseMove(object sender, MouseEventArgs e)
  {
   if (!mDragInitialized)
    return;

   if (!HasMouseLeftDragThreshold())
    return;

   if (SelectedIndex == -1)
    return;

   System.Windows.Controls.DataGridRow draggedRow = GetDataGridRow(mIndexToSelect);

   AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this);
   mDragAdorner = new DragAdorner(this, draggedRow.RenderSize, new VisualBrush(draggedRow), 0.8);

   kudu.CallHistoryItem item = draggedRow.DataContext as kudu.CallHistoryItem;

   // Call history rows get 3 extra units of adorner height.
   if (item != null)
   {
    mDragAdorner.AddHeight(3);
   }

   adornerLayer.Add(mDragAdorner);

   DragDropEffects allowedEffects = DragDropEffects.Copy | DragDropEffects.Move;

   DataObject data = new DataObject();
   // SetData(object) stores the item under its own type's format, so drop targets read it back by
   // that type.
   data.SetData(draggedRow.DataContext);

   // DoDragDrop does not return until the drop completes or is cancelled, so the cleanup below
   // runs only after the drag ends.
   DragDrop.DoDragDrop(this, data, allowedEffects);

   adornerLayer.Remove(mDragAdorner);
   mDragAdorner = null;

   mDragInitialized = false;
  }

        private void DragDropDataGrid_PreviewDragOver(object sender, DragEventArgs e)
  {
   // Always offers Copy while dragging over this grid and marks the event handled. The adorner
   // follows the pointer on each move.
   e.Effects = DragDropEffects.Copy;
   UpdateDragAdornerLocation();
   e.Handled = true;
  }

        void mTryToInitTimer_Tick(object sender, EventArgs e)
        {
            if (ItemsSource == null)
                return;
            else
                mTryToInitTimer.Stop();

            Initialize();
        }


        bool mDragInitialized = false;
  Point mDragStartMouseDownPoint;
  /// <summary>
  /// This is the index of the row under the pointer at the press, or -1 when no row was hit, which
  /// blocks the drag.
  /// </summary>
  int mIndexToSelect;
  DragAdorner mDragAdorner;

        /// <summary>
        /// Called once the grid has an items source. Unless skipped, calls our Initialize Sort Order routine.
        /// </summary>
        private void Initialize()
        {
            if (SkipDefaultSortOrderInitialize)
               return;

            if (InitializeSortOrder != null)
            {
                InitializeSortOrder();
            }

        }

  /// <summary>
  /// The press point is taken relative to this grid. Both the threshold test and the adorner
  /// offsets measure from it.
  /// </summary>
  private void InitializeDragAndDrop()
  {
   mDragInitialized = true;
   mIndexToSelect = FindIndexUnderCursor();
            mDragStartMouseDownPoint = Kudu.Utils.Mouse.GetMousePosition(this);
  }

        private bool HasMouseLeftDragThreshold()
  {
   if (mIndexToSelect < 0)
    return false;

   System.Windows.Controls.DataGridRow row = GetDataGridRow(mIndexToSelect);

            return Kudu.Utils.Mouse.HasMouseLeftDragThreshold(this, mDragStartMouseDownPoint, row);
  }

  /// <summary>
  /// Returns null before the containers are generated and for any index that has no realised row.
  /// </summary>
  public System.Windows.Controls.DataGridRow GetDataGridRow(int index)
  {
   if (ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
    return null;

   return ItemContainerGenerator.ContainerFromIndex(index) as System.Windows.Controls.DataGridRow;
  }

        private bool IsMouseOver(Visual target)
        {
            return Kudu.Utils.Mouse.IsMouseOver(target);
        }
    }
}
