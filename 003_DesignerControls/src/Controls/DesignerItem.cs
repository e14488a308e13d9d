using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Designer.Controls
{
    /// <summary>
    /// One item on a DesignerCanvas. A click selects it (the canvas draws the selection adorner with
    /// its resize handles), dragging moves it. Display-only callers set IsHitTestVisible to false.
    /// </summary>
    public class DesignerItem : ContentControl
    {
        private Point? dragStart;
        private double startLeft;
        private double startTop;

        public DesignerItem()
        {
            // A transparent background makes the whole item take the mouse even where its content
            // is not hit-testable.
            FrameworkElementFactory grid = new FrameworkElementFactory(typeof(Grid));
            grid.SetValue(Panel.BackgroundProperty, Brushes.Transparent);
            grid.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            ControlTemplate template = new ControlTemplate(typeof(DesignerItem));
            template.VisualTree = grid;
            Template = template;
            MinWidth = 10;
            MinHeight = 10;
            // The selected item takes the keyboard focus, so the Delete key reaches the canvas.
            Focusable = true;
            FocusVisualStyle = null;
        }

        private DesignerCanvas Canvas
        {
            get { return VisualTreeHelper.GetParent(this) as DesignerCanvas; }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            DesignerCanvas canvas = Canvas;
            if (canvas == null) return;
            Focus();
            canvas.Select(this);
            dragStart = e.GetPosition(canvas);
            startLeft = GetPosition(System.Windows.Controls.Canvas.GetLeft(this));
            startTop = GetPosition(System.Windows.Controls.Canvas.GetTop(this));
            CaptureMouse();
            e.Handled = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DesignerCanvas canvas = Canvas;
            if (dragStart == null || canvas == null || !IsMouseCaptured) return;
            Vector delta = e.GetPosition(canvas) - dragStart.Value;
            System.Windows.Controls.Canvas.SetLeft(this, Math.Max(0, startLeft + delta.X));
            System.Windows.Controls.Canvas.SetTop(this, Math.Max(0, startTop + delta.Y));
            e.Handled = true;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (dragStart == null) return;
            dragStart = null;
            ReleaseMouseCapture();
            e.Handled = true;
        }

        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            base.OnLostMouseCapture(e);
            dragStart = null;
        }

        private static double GetPosition(double value)
        {
            return double.IsNaN(value) ? 0 : value;
        }
    }
}
