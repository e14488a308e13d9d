using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Designer.ViewModel;

namespace Designer.Controls
{
    /// <summary>
    /// The canvas of the second-screen and venue layouts. Every child is a DesignerItem. The user
    /// selects an item with a click (the selection mark is an adorner), drags it, resizes it by its
    /// handles and deletes it with the Delete key; the right-click menu adds a text or deletes the
    /// selected item. Images come in through ImagePath.
    /// </summary>
    public class DesignerCanvas : Canvas
    {
        public delegate void CheckedEventHandler(object sender);

        /// <summary>
        /// Raised when the user selects an item.
        /// </summary>
        public event CheckedEventHandler CheckedEvent;

        private DesignerItem selectedItem;
        private SelectionAdorner selectionAdorner;
        private Point menuPoint;

        public DesignerCanvas()
        {
            ContextMenu menu = new ContextMenu();
            MenuItem addText = new MenuItem() { Header = "添加文字" };
            addText.Click += (s, e) => AddText(menuPoint.X, menuPoint.Y);
            MenuItem delete = new MenuItem() { Header = "删除" };
            delete.Click += (s, e) => DeleteSelected();
            menu.Items.Add(addText);
            menu.Items.Add(delete);
            menu.Opened += (s, e) => delete.IsEnabled = selectedItem != null;
            ContextMenu = menu;
        }

        protected virtual void OnChecked()
        {
            CheckedEventHandler handler = CheckedEvent;
            if (handler != null) handler(this);
        }

        /// <summary>
        /// Places the item at x, y (Canvas.Left/Top, which saving reads back).
        /// </summary>
        public void AddItem(DesignerItem item, double x, double y)
        {
            SetLeft(item, x);
            SetTop(item, y);
            Children.Add(item);
        }

        /// <summary>
        /// Removes every item and the selection and gives the canvas back its AntiqueWhite background.
        /// </summary>
        public void Clrean()
        {
            SetSelected(null);
            Children.Clear();
            Background = new SolidColorBrush(Colors.AntiqueWhite);
        }

        /// <summary>
        /// get: the view model of the selected TextControl, else null. set: shows the view model on the
        /// selected TextControl (null clears the selection); raises nothing.
        /// </summary>
        public TextControlViewModel TextControlViewModel
        {
            get
            {
                if (selectedItem == null) return null;
                TextControl text = selectedItem.Content as TextControl;
                return text == null ? null : text.DataContext as TextControlViewModel;
            }
            set
            {
                if (value == null)
                {
                    SetSelected(null);
                    return;
                }
                if (selectedItem == null) return;
                TextControl text = selectedItem.Content as TextControl;
                if (text != null) text.DataContext = value;
            }
        }

        /// <summary>
        /// Adds an ImageControl showing the given image file and selects it.
        /// </summary>
        public string ImagePath
        {
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                ImageControl image = new ImageControl();
                image.SetImage(File.ReadAllBytes(value));
                image.IsHitTestVisible = false;
                DesignerItem item = new DesignerItem();
                // The picture keeps its proportions, at most half the canvas wide or high.
                double w = 200, h = 150;
                if (image.PixelWidth > 0 && image.PixelHeight > 0)
                {
                    w = image.PixelWidth;
                    h = image.PixelHeight;
                    double maxW = Math.Max(50, CanvasWidth / 2), maxH = Math.Max(50, CanvasHeight / 2);
                    double k = Math.Min(1, Math.Min(maxW / w, maxH / h));
                    w *= k;
                    h *= k;
                }
                item.Width = w;
                item.Height = h;
                item.Content = image;
                AddItem(item, 0, 0);
                Select(item);
            }
        }

        private double CanvasWidth
        {
            get { return double.IsNaN(Width) ? ActualWidth : Width; }
        }

        private double CanvasHeight
        {
            get { return double.IsNaN(Height) ? ActualHeight : Height; }
        }

        /// <summary>
        /// Adds a text item at x, y and selects it.
        /// </summary>
        private void AddText(double x, double y)
        {
            TextControl text = new TextControl();
            text.IsHitTestVisible = false;
            text.DataContext = new TextControlViewModel();
            DesignerItem item = new DesignerItem();
            item.Width = 300;
            item.Height = 60;
            item.Content = text;
            AddItem(item, Math.Max(0, x), Math.Max(0, y));
            Select(item);
        }

        private void DeleteSelected()
        {
            if (selectedItem == null) return;
            DesignerItem item = selectedItem;
            SetSelected(null);
            Children.Remove(item);
        }

        /// <summary>
        /// The user selected this item: mark it and raise CheckedEvent.
        /// </summary>
        internal void Select(DesignerItem item)
        {
            if (item != selectedItem) SetSelected(item);
            OnChecked();
        }

        private void SetSelected(DesignerItem item)
        {
            if (selectedItem != null && selectionAdorner != null)
            {
                AdornerLayer oldLayer = AdornerLayer.GetAdornerLayer(selectedItem);
                if (oldLayer != null) oldLayer.Remove(selectionAdorner);
            }
            selectionAdorner = null;
            selectedItem = item;
            if (item == null) return;
            if (!item.IsLoaded)
            {
                // A new item has no adorner layer until it is in the visual tree.
                item.Loaded += Item_Loaded;
                return;
            }
            ShowAdorner(item);
        }

        private void Item_Loaded(object sender, RoutedEventArgs e)
        {
            DesignerItem item = (DesignerItem)sender;
            item.Loaded -= Item_Loaded;
            if (item == selectedItem && selectionAdorner == null) ShowAdorner(item);
        }

        private void ShowAdorner(DesignerItem item)
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(item);
            if (layer == null) return;
            selectionAdorner = new SelectionAdorner(item);
            layer.Add(selectionAdorner);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // A click on the free canvas clears the selection.
            if (e.Source == this) SetSelected(null);
        }

        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonDown(e);
            menuPoint = e.GetPosition(this);
            // A right click on an item selects it, so the menu's delete acts on it.
            DependencyObject d = e.OriginalSource as DependencyObject;
            while (d != null && d != this && !(d is DesignerItem))
                d = d is Visual ? VisualTreeHelper.GetParent(d) : LogicalTreeHelper.GetParent(d);
            if (d is DesignerItem) Select((DesignerItem)d);
        }

        protected override void OnContextMenuOpening(ContextMenuEventArgs e)
        {
            base.OnContextMenuOpening(e);
            // A canvas shown in a Viewbox is a display of a layout (second screen, venue layout), not a designer.
            DependencyObject d = VisualTreeHelper.GetParent(this);
            while (d != null)
            {
                if (d is Viewbox)
                {
                    e.Handled = true;
                    return;
                }
                d = VisualTreeHelper.GetParent(d);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Delete && selectedItem != null)
            {
                DeleteSelected();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Without a set Width/Height (the venue layouts shown in a Viewbox) the canvas is as large as
        /// its items reach.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            Size size = new Size();
            foreach (UIElement element in InternalChildren)
            {
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                double left = GetLeft(element);
                double top = GetTop(element);
                left = double.IsNaN(left) ? 0 : left;
                top = double.IsNaN(top) ? 0 : top;
                size.Width = Math.Max(size.Width, left + element.DesiredSize.Width);
                size.Height = Math.Max(size.Height, top + element.DesiredSize.Height);
            }
            return size;
        }
    }
}
