/*
 * Draws a pie chart on a Canvas from Data. Each segment with a positive Value gets a wedge whose
 * angle is its share of values.GetTotal(), laid clockwise starting from the top. Setting Data
 * moves the collection and per-segment subscriptions from the old collection to the new one.
 * Collection changes, segment property changes and Width or Height changes all call Shuaxin, which
 * runs Init on the control's dispatcher. Init clears every child and redraws the whole pie.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using 数字表决系统.Model;

namespace 数字表决系统.Controls.VotedSetControls
{
    /// <summary>
    /// 圆饼图：Data 中每块按 Value 占总数的比例画一个扇形
    /// </summary>
    public class PieControl : Canvas
    {
        private ObservableCollection<PieSegment> values;
        public ObservableCollection<PieSegment> Data
        {
            get { return values; }
            set
            {
                // Unhooks the previous collection and its segments first, so they stop redrawing
                // this control.
                if (values != null)
                {
                    values.CollectionChanged -= Values_CollectionChanged;
                    foreach (PieSegment p in values) p.PropertyChanged -= Segment_PropertyChanged;
                }
                values = value;
                if (values != null)
                {
                    values.CollectionChanged += Values_CollectionChanged;
                    foreach (PieSegment p in values) p.PropertyChanged += Segment_PropertyChanged;
                }
                Shuaxin();
            }
        }
        private void Values_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only newly added segments get hooked here; the redraw that follows reflects any
            // removals.
            if (e.NewItems != null)
                foreach (PieSegment p in e.NewItems) p.PropertyChanged += Segment_PropertyChanged;
            Shuaxin();
        }
        private void Segment_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Shuaxin();
        }
        /// <summary>
        /// The pie is drawn to the Width the callers set, so a new size redraws it.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == WidthProperty || e.Property == HeightProperty) Shuaxin();
        }
        public void Shuaxin()
        {
            this.Dispatcher.Invoke(new Action(Init));
        }
        private void Init()
        {
            this.Children.Clear();
            if (values == null) return;
            double total = values.GetTotal();
            // A zero or negative total draws nothing, which also keeps the division below away
            // from zero.
            if (total <= 0) return;
            double size = double.IsNaN(this.Width) ? 200 : this.Width;
            // The diameter is Width (200 if unset), reduced to Height when Height is smaller.
            // Example: Width 300 and Height 200 give size 200, r 100 and center (100,100).
            if (!double.IsNaN(this.Height) && this.Height < size) size = this.Height;
            double r = size / 2;
            Point center = new Point(r, r);
            double angle = 0;
            foreach (PieSegment segment in values)
            {
                // Non-positive segments are skipped without advancing angle, so they leave no gap.
                if (segment.Value <= 0) continue;
                // Example: values 1, 1 and 2 give total 4 and sweeps of 90, 90 and 180 degrees.
                double sweep = segment.Value / total * 360;
                Brush fill = new SolidColorBrush(segment.Color);
                if (sweep >= 360)
                {
                    // A single arc cannot close a full circle, so the whole pie is an ellipse.
                    Ellipse e = new Ellipse() { Width = size, Height = size, Fill = fill };
                    this.Children.Add(e);
                    break;
                }
                Point start = PointOn(center, r, angle);
                Point end = PointOn(center, r, angle + sweep);
                // Each wedge runs from the center out to start, along the arc to end, then closes
                // back to the center.
                PathFigure figure = new PathFigure() { StartPoint = center, IsClosed = true };
                figure.Segments.Add(new LineSegment(start, true));
                // isLargeArc is true past 180 degrees, so the longer of the two possible arcs
                // between start and end is drawn.
                figure.Segments.Add(new ArcSegment(end, new Size(r, r), 0, sweep > 180, SweepDirection.Clockwise, true));
                PathGeometry geometry = new PathGeometry();
                geometry.Figures.Add(figure);
                this.Children.Add(new Path() { Data = geometry, Fill = fill });
                angle += sweep;
            }
        }
        private static Point PointOn(Point center, double r, double angle)
        {
            // Subtracting 90 puts angle 0 at the top, and because screen Y points down, growing
            // angles move clockwise to match the arc direction. Angle 90 gives (center.X + r,
            // center.Y), the right edge.
            double rad = (angle - 90) * Math.PI / 180;
            return new Point(center.X + r * Math.Cos(rad), center.Y + r * Math.Sin(rad));
        }
    }
}
