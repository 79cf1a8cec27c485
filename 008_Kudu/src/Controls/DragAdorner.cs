using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Kudu.Controls
{
    /// <summary>
    /// The translucent image of a dragged item, drawn over the control it is dragged from and
    /// moved with the pointer.
    /// </summary>
    public class DragAdorner : Adorner
    {
        private readonly Rectangle mChild;
        private double mLeft;
        private double mTop;

        public DragAdorner(UIElement adornedElement, Size size, Brush brush, double opacity)
            : base(adornedElement)
        {
            mChild = new Rectangle();
            mChild.Width = size.Width;
            mChild.Height = size.Height;
            mChild.Fill = brush;
            mChild.Opacity = opacity;
            mChild.IsHitTestVisible = false;
            IsHitTestVisible = false;
            AddVisualChild(mChild);
        }

        /// <summary>
        /// Moves the image to the offset from the adorned control's top-left corner.
        /// </summary>
        public void SetOffsets(double left, double top)
        {
            mLeft = left;
            mTop = top;
            AdornerLayer layer = Parent as AdornerLayer;
            if (layer != null)
            {
                layer.Update(AdornedElement);
            }
        }

        /// <summary>
        /// Makes the image taller by the given amount.
        /// </summary>
        public void AddHeight(double height)
        {
            mChild.Height += height;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            mChild.Measure(constraint);
            return mChild.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            mChild.Arrange(new Rect(finalSize));
            return finalSize;
        }

        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup result = new GeneralTransformGroup();
            result.Children.Add(base.GetDesiredTransform(transform));
            result.Children.Add(new TranslateTransform(mLeft, mTop));
            return result;
        }

        protected override Visual GetVisualChild(int index)
        {
            return mChild;
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }
    }
}
