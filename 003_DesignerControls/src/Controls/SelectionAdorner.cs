/*
 * Marks a selected DesignerItem and lets the user resize it by dragging. The four corner Thumbs
 * live in a VisualCollection that the visual-child overrides expose, so WPF renders them and
 * routes input to them. Each thumb's DragDelta calls Resize, which writes the item's size and, for
 * left or top handles, its Canvas position. Each arrange divides the handle size and frame
 * thickness by the item's scale in the layer, so the frame that OnRender draws stays thin.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Designer.Controls
{
    /// <summary>
    /// The selection mark of a DesignerItem: a dashed frame with four corner handles that resize it.
    /// </summary>
    internal class SelectionAdorner : Adorner
    {
        private const double HandleSize = 8;
        // Handles and frame keep their screen size however the canvas is scaled.
        private double scale = 1;
        private readonly VisualCollection visuals;
        private readonly Thumb topLeft, topRight, bottomLeft, bottomRight;
        private readonly Pen framePen;

        public SelectionAdorner(DesignerItem item) : base(item)
        {
            visuals = new VisualCollection(this);
            framePen = new Pen(Brushes.DodgerBlue, 1);
            framePen.DashStyle = DashStyles.Dash;
            // The two flags name the edges a handle drags: top-left moves the left and top edges,
            // and bottom-right moves neither.
            topLeft = MakeHandle(Cursors.SizeNWSE, true, true);
            topRight = MakeHandle(Cursors.SizeNESW, false, true);
            bottomLeft = MakeHandle(Cursors.SizeNESW, true, false);
            bottomRight = MakeHandle(Cursors.SizeNWSE, false, false);
        }

        private Thumb MakeHandle(Cursor cursor, bool left, bool top)
        {
            Thumb thumb = new Thumb();
            thumb.Width = HandleSize;
            thumb.Height = HandleSize;
            thumb.Cursor = cursor;
            thumb.Background = Brushes.White;
            thumb.BorderBrush = Brushes.DodgerBlue;
            thumb.DragDelta += (s, e) => Resize(e.HorizontalChange, e.VerticalChange, left, top);
            visuals.Add(thumb);
            return thumb;
        }

        /// <summary>
        /// A handle on the left or top edge moves that edge, so the item's position changes with its size.
        /// </summary>
        private void Resize(double dx, double dy, bool left, bool top)
        {
            FrameworkElement item = (FrameworkElement)AdornedElement;
            double width = double.IsNaN(item.Width) ? item.ActualWidth : item.Width;
            double height = double.IsNaN(item.Height) ? item.ActualHeight : item.Height;
            // Dragging a left handle to the right shrinks the item: width 100 and dx 20 give 80,
            // and MinWidth limits the shrink.
            double newWidth = Math.Max(item.MinWidth, left ? width - dx : width + dx);
            double newHeight = Math.Max(item.MinHeight, top ? height - dy : height + dy);
            if (left)
            {
                double x = Canvas.GetLeft(item);
                // Shifting Left by the lost width keeps the right edge fixed: Left 50, width 100
                // and new width 80 give Left 70, so the right edge stays at 150. A width clamped
                // to MinWidth moves the edge only as far as the clamp allows, and an unset Left
                // counts as 0.
                Canvas.SetLeft(item, (double.IsNaN(x) ? 0 : x) + width - newWidth);
            }
            if (top)
            {
                double y = Canvas.GetTop(item);
                Canvas.SetTop(item, (double.IsNaN(y) ? 0 : y) + height - newHeight);
            }
            item.Width = newWidth;
            item.Height = newHeight;
        }

        protected override int VisualChildrenCount
        {
            get { return visuals.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return visuals[index];
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            scale = 1;
            Visual layer = VisualTreeHelper.GetParent(this) as Visual;
            if (layer != null)
            {
                try
                {
                    // TransformToVisual throws InvalidOperationException when the two visuals
                    // share no ancestor, and scale then stays 1.
                    GeneralTransform t = AdornedElement.TransformToVisual(layer);
                    Point a = t.Transform(new Point(0, 0));
                    Point b = t.Transform(new Point(1, 0));
                    // The length of the transformed unit step along x is the item's scale in the
                    // layer. At a scale of 2 it gives 4-unit handles and a 0.5 pen, which come out
                    // at 8 and 1 units once the layer applies that scale. Lengths of 0.01 or less
                    // are skipped.
                    double length = (b - a).Length;
                    if (length > 0.01) scale = length;
                }
                catch (InvalidOperationException)
                {
                }
            }
            double size = HandleSize / scale;
            framePen.Thickness = 1 / scale;
            double w = AdornedElement.RenderSize.Width;
            double h = AdornedElement.RenderSize.Height;
            double half = size / 2;
            topLeft.Width = topLeft.Height = size;
            topRight.Width = topRight.Height = size;
            bottomLeft.Width = bottomLeft.Height = size;
            bottomRight.Width = bottomRight.Height = size;
            // Each handle's rectangle starts half a handle before its corner, so the handle is
            // centred on that corner of the item's render size.
            topLeft.Arrange(new Rect(-half, -half, size, size));
            topRight.Arrange(new Rect(w - half, -half, size, size));
            bottomLeft.Arrange(new Rect(-half, h - half, size, size));
            bottomRight.Arrange(new Rect(w - half, h - half, size, size));
            return finalSize;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(null, framePen, new Rect(AdornedElement.RenderSize));
        }
    }
}
