// Stand-in for Xamarin.Forms: cells, DataTemplate, ListView (cells made from ItemTemplate per item, selection, taps, scrolling) and TableView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Xamarin.Forms
{
    public enum ScrollToPosition { MakeVisible }

    public enum TableIntent { Data }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem) { SelectedItem = selectedItem; }
        public object SelectedItem { get; }
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item) { Group = group; Item = item; }
        public object Group { get; }
        public object Item { get; }
    }

    public class Cell : Element
    {
        public event EventHandler Tapped;

        internal void OnTapped() => Tapped?.Invoke(this, EventArgs.Empty);
    }

    public class ViewCell : Cell
    {
        View view;

        public View View
        {
            get => view;
            set
            {
                if (view != null) view.Parent = null;
                view = value;
                if (value != null) value.Parent = this;
            }
        }

        public override IEnumerable<Element> LogicalChildren => view == null ? new Element[0] : new Element[] { view };
    }

    public class EntryCell : Cell
    {
        public string Label { get; set; }
        public string Text { get; set; }
        public Keyboard Keyboard { get; set; } = Keyboard.Default;

        public event EventHandler Completed;

        public void SendCompleted() => Completed?.Invoke(this, EventArgs.Empty);
    }

    public class DataTemplate
    {
        readonly Func<object> loadTemplate;

        public DataTemplate(Func<object> loadTemplate) { this.loadTemplate = loadTemplate; }

        public object CreateContent() => loadTemplate();
    }

    public class ListView : View
    {
        const double DefaultRowHeight = 40;
        readonly List<Cell> cells = new List<Cell>();
        IEnumerable itemsSource;
        DataTemplate itemTemplate;
        object selectedItem;
        double scrollY;

        public ListView() { VerticalOptions = LayoutOptions.FillAndExpand; }

        public IEnumerable ItemsSource
        {
            get => itemsSource;
            // Cells are built only when ItemsSource or ItemTemplate is assigned, so items later
            // added to or removed from an ObservableCollection give no new or dropped rows here,
            // unlike Xamarin.Forms, whose ListView follows INotifyCollectionChanged.
            set { itemsSource = value; CreateCells(); }
        }

        public DataTemplate ItemTemplate
        {
            get => itemTemplate;
            set { itemTemplate = value; CreateCells(); }
        }

        public object SelectedItem
        {
            get => selectedItem;
            set
            {
                if (Equals(selectedItem, value)) return;
                selectedItem = value;
                ItemSelected?.Invoke(this, new SelectedItemChangedEventArgs(value));
            }
        }

        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;
        public event EventHandler<ItemTappedEventArgs> ItemTapped;

        // One cell per item of ItemsSource, made from ItemTemplate with the item as BindingContext, in order.
        public IReadOnlyList<Cell> TemplatedItems => cells;

        public override IEnumerable<Element> LogicalChildren => cells;

        // A tap on row `index`: selects its item, then Tapped of the cell and ItemTapped.
        public void NotifyRowTapped(int index)
        {
            var cell = cells[index];
            var item = cell.BindingContext;
            SelectedItem = item;
            cell.OnTapped();
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item));
        }

        // Scrolls the least needed to bring the item's row into view (once the list has its size).
        public void ScrollTo(object item, ScrollToPosition position, bool animated)
        {
            // The position and animated arguments are ignored here and the row jumps into view at
            // once, while Xamarin.Forms animates the scroll when animated is true.
            int index = cells.FindIndex(c => Equals(c.BindingContext, item));
            if (index < 0 || Height < 0) return;
            double top = cells.Take(index).Sum(RowHeight), bottom = top + RowHeight(cells[index]);
            if (top < scrollY) scrollY = top;
            else if (bottom > scrollY + Height) scrollY = bottom - Height;
            Relayout();
        }

        protected override Size OnMeasure(double widthConstraint, double heightConstraint) =>
            new Size(widthConstraint, cells.Sum(RowHeight));

        // Rows one under the other, shifted by the scroll position.
        internal override void UpdateChildrenLayout()
        {
            double y = 0 - scrollY;
            foreach (var cell in cells)
            {
                double height = RowHeight(cell);
                (cell as ViewCell)?.View?.Layout(new Rectangle(0, y, Width, height));
                y += height;
            }
        }

        /// <summary>
        /// Each row here is as tall as its measured view, or 40 for a cell without one, while a
        /// Xamarin.Forms ListView gives all rows the same height unless HasUnevenRows is set, which
        /// this stub does not have.
        /// </summary>
        double RowHeight(Cell cell) =>
            cell is ViewCell viewCell && viewCell.View != null ? viewCell.View.Measure(Width, double.PositiveInfinity).Height : DefaultRowHeight;

        void CreateCells()
        {
            foreach (var cell in cells) cell.Parent = null;
            cells.Clear();
            scrollY = 0;
            if (itemsSource != null && itemTemplate != null)
            {
                foreach (var item in itemsSource)
                {
                    var cell = (Cell)itemTemplate.CreateContent();
                    cell.BindingContext = item;
                    cell.Parent = this;
                    cells.Add(cell);
                }
            }
            Relayout();
        }
    }

    public sealed class TableSection : Collection<Cell> { }

    public sealed class TableRoot : Collection<TableSection> { }

    public class TableView : View
    {
        public TableView() { VerticalOptions = LayoutOptions.FillAndExpand; }

        public TableIntent Intent { get; set; }

        public TableRoot Root { get; set; }

        public override IEnumerable<Element> LogicalChildren => Root == null ? Enumerable.Empty<Element>() : Root.SelectMany(section => section);
    }
}
