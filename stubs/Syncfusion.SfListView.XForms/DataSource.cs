// Stand-in for Syncfusion's DataSource (Syncfusion.DataSource, shipped with SfListView here): the
// items of a source that pass Filter, rebuilt on RefreshFilter and on the source's changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Syncfusion.DataSource
{
    public class DisplayItems : List<object> { }

    public class DataSource
    {
        IEnumerable _source;

        public Predicate<object> Filter { get; set; }
        public DisplayItems DisplayItems { get; } = new DisplayItems();

        internal event Action Changed;

        internal void SetSource(IEnumerable source)
        {
            if (_source is INotifyCollectionChanged old) old.CollectionChanged -= OnSourceChanged;
            _source = source;
            if (source is INotifyCollectionChanged now) now.CollectionChanged += OnSourceChanged;
            RefreshFilter();
        }

        public void RefreshFilter()
        {
            DisplayItems.Clear();
            if (_source != null)
                foreach (var item in _source)
                    if (Filter == null || Filter(item)) DisplayItems.Add(item);
            Changed?.Invoke();
        }

        void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e) => RefreshFilter();
    }
}

namespace Syncfusion.DataSource.Extensions
{
    // Namespace named by the app's using directives.
    internal static class Names { }
}
