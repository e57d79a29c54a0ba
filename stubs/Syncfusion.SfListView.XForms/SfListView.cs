// Stand-in for Syncfusion's SfListView (Syncfusion.SfListView.XForms): realizes each shown item
// through ItemTemplate as a child view bound to the item, follows the source's changes, filters
// through DataSource, raises ItemTapped/SelectionChanged when an item is tapped (TapItem) and shows
// RightSwipeTemplate on a swiped item (SwipeItem).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public enum SelectionMode { Single, SingleDeselect, Multiple, None }
    public enum Orientation { Vertical, Horizontal }
    public enum AutoFitMode { Height, DynamicHeight }
    public enum LoadMoreOption { AutoOnScroll }

    public abstract class LayoutManager : BindableObject { }

    public class GridLayout : LayoutManager
    {
        public int SpanCount { get; set; } = 1;
    }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object item) => ItemData = item;
        public object ItemData { get; }
    }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(IList<object> added, IList<object> removed)
        {
            AddedItems = added;
            RemovedItems = removed;
        }

        public IList<object> AddedItems { get; }
        public IList<object> RemovedItems { get; }
    }

    /// <summary>
    /// Every shown item is built at once as a cell of this grid, with no scrolling or reuse of
    /// rows, while Syncfusion's list view scrolls and builds rows only as they come into view;
    /// IsScrollingEnabled, IsScrollBarVisible, ItemSize, ItemSpacing and AutoFitMode are only
    /// stored.
    /// </summary>
    public class SfListView : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource),
            typeof(object), typeof(SfListView), null, propertyChanged: (b, o, n) => ((SfListView)b).DataSource.SetSource(n as IEnumerable));
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(SfListView), false);
        public static readonly BindableProperty LoadMoreCommandProperty = BindableProperty.Create(nameof(LoadMoreCommand), typeof(ICommand), typeof(SfListView));
        public static readonly BindableProperty LoadMoreCommandParameterProperty = BindableProperty.Create(nameof(LoadMoreCommandParameter), typeof(object), typeof(SfListView));

        readonly List<object> _selected = new List<object>();
        DataTemplate _itemTemplate, _selectedItemTemplate;
        Orientation _orientation;
        LayoutManager _layoutManager;
        bool _loading, _swiped;

        public SfListView()
        {
            DataSource = new Syncfusion.DataSource.DataSource();
            DataSource.Changed += Refresh;
        }

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public ICommand LoadMoreCommand { get => (ICommand)GetValue(LoadMoreCommandProperty); set => SetValue(LoadMoreCommandProperty, value); }
        public object LoadMoreCommandParameter { get => GetValue(LoadMoreCommandParameterProperty); set => SetValue(LoadMoreCommandParameterProperty, value); }

        public Syncfusion.DataSource.DataSource DataSource { get; }
        public DataTemplate ItemTemplate { get => _itemTemplate; set { _itemTemplate = value; Refresh(); } }
        public DataTemplate SelectedItemTemplate { get => _selectedItemTemplate; set { _selectedItemTemplate = value; Refresh(); } }
        public DataTemplate RightSwipeTemplate { get; set; }
        public Orientation Orientation { get => _orientation; set { _orientation = value; Refresh(); } }
        public LayoutManager LayoutManager { get => _layoutManager; set { _layoutManager = value; Refresh(); } }
        public SelectionMode SelectionMode { get; set; }
        public AutoFitMode AutoFitMode { get; set; }
        /// <summary>
        /// LoadMoreOption is only stored: nothing here runs LoadMoreCommand on reaching the end,
        /// unlike Syncfusion's AutoOnScroll, and only a call to LoadMore runs it.
        /// </summary>
        public LoadMoreOption LoadMoreOption { get; set; }
        public Thickness ItemSpacing { get; set; }
        public double ItemSize { get; set; }
        public bool IsScrollBarVisible { get; set; } = true;
        public bool IsScrollingEnabled { get; set; } = true;
        public bool AllowSwiping { get; set; }
        /// <summary>
        /// SelectionBackgroundColor is only stored, so a selected row looks different only through
        /// SelectedItemTemplate, while Syncfusion's list paints it in this colour.
        /// </summary>
        public Color SelectionBackgroundColor { get; set; }

        // The realized rows, or null while the list shows none.
        public IList<View> View => Children.Count > 0 ? Children : null;

        // True while the rows are being realized; its change notifies that the rows are ready.
        public bool IsLoadingDependingOnCachedItems
        {
            get => _loading;
            private set { _loading = value; OnPropertyChanged(); }
        }

        public object SelectedItem
        {
            get => _selected.LastOrDefault();
            set
            {
                _selected.Clear();
                if (value != null) _selected.Add(value);
                if (SelectedItemTemplate != null) Refresh();
            }
        }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

        // Taps the index-th shown item as a user would: raises ItemTapped, then selects per SelectionMode.
        public void TapItem(int index)
        {
            var item = DataSource.DisplayItems[index];
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(item));
            if (SelectionMode == SelectionMode.None) return;
            var added = new List<object>();
            var removed = new List<object>();
            if (!_selected.Contains(item))
            {
                if (SelectionMode != SelectionMode.Multiple) removed.AddRange(_selected);
                added.Add(item);
            }
            else if (SelectionMode != SelectionMode.Single)
                removed.Add(item);
            if (added.Count + removed.Count == 0) return;
            _selected.RemoveAll(removed.Contains);
            _selected.AddRange(added);
            if (SelectedItemTemplate != null) Refresh();
            SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(added, removed));
        }

        // Asks the bound LoadMoreCommand for more items, as reaching the list's end does.
        public void LoadMore()
        {
            if (LoadMoreCommand?.CanExecute(LoadMoreCommandParameter) == true)
                LoadMoreCommand.Execute(LoadMoreCommandParameter);
        }

        public void RefreshView() => Refresh();

        // Swipes the index-th shown item as a user would: its row shows RightSwipeTemplate, bound to the
        // item, until ResetSwipe.
        public void SwipeItem(int index)
        {
            if (!AllowSwiping || RightSwipeTemplate == null) return;
            var row = Children[index];
            // The swipe view replaces the whole row, while Syncfusion's list slides the item aside
            // to show the template next to it.
            var view = (View)RightSwipeTemplate.CreateContent();
            view.BindingContext = row.BindingContext;
            SetRow(view, GetRow(row));
            SetColumn(view, GetColumn(row));
            Children.RemoveAt(index);
            Children.Insert(index, view);
            _swiped = true;
        }

        /// <summary>
        /// The animate argument is ignored and the rows are rebuilt at once, while Syncfusion's
        /// list can animate the item back.
        /// </summary>
        public void ResetSwipe(bool animate)
        {
            if (_swiped) Refresh();
        }

        void Refresh()
        {
            IsLoadingDependingOnCachedItems = true;
            _swiped = false;
            Children.Clear();
            var span = Math.Max(1, (LayoutManager as GridLayout)?.SpanCount ?? 1);
            var horizontal = Orientation == Orientation.Horizontal;
            foreach (var item in DataSource.DisplayItems)
            {
                var template = _selected.Contains(item) && SelectedItemTemplate != null ? SelectedItemTemplate : ItemTemplate;
                if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, this);
                var content = template?.CreateContent();
                var view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = item?.ToString() };
                view.BindingContext = item;
                int i = Children.Count, line = i / span, cell = i % span;
                SetRow(view, horizontal ? cell : line);
                SetColumn(view, horizontal ? line : cell);
                Children.Add(view);
            }
            IsLoadingDependingOnCachedItems = false;
        }
    }
}

namespace Syncfusion.SfListView.XForms
{
    // Namespace named by the app's using directives.
    internal static class Names { }
}
