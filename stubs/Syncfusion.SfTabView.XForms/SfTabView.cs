// Stand-in for Syncfusion's SfTabView (Syncfusion.SfTabView.XForms): a header button per visible
// SfTabItem above the selected item; tapping a header raises TabItemTapped and selects it, and each
// selection change raises SelectionChanging/SelectionChanged (the first one once the view is built).
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    public enum TabDisplayMode { Text, Image }
    public enum TabHeaderPosition { Top }
    public enum SelectionIndicatorPosition { Bottom }

    public class SelectionIndicatorSettings : BindableObject
    {
        public Color Color { get; set; }
        public SelectionIndicatorPosition Position { get; set; }
    }

    public class SfTabItem : ContentView
    {
        public string Title { get; set; }
        public bool IsSelected { get; internal set; }
        public Color SelectionColor { get; set; }
        public Color TitleFontColor { get; set; }
        public string TitleFontFamily { get; set; }
        public double TitleFontSize { get; set; }
        public Color FontIconFontColor { get; set; }
        public string FontIconFontFamily { get; set; }
        public string IconFont { get; set; }
    }

    public class TabItemCollection : ObservableCollection<SfTabItem> { }

    public class SelectionChangedEventArgs : EventArgs
    {
        public int Index { get; internal set; }
        public string Name { get; internal set; }
    }

    public class SelectionChangingEventArgs : EventArgs
    {
        public int SelectedTabIndex { get; internal set; }
    }

    public class TabItemTappedEventArgs : EventArgs
    {
        public SfTabItem TabItem { get; internal set; }
    }

    [ContentProperty(nameof(Items))]
    public class SfTabView : StackLayout
    {
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfTabView), 0, BindingMode.TwoWay,
            propertyChanging: (b, o, n) => ((SfTabView)b).SelectionChanging?.Invoke(b, new SelectionChangingEventArgs { SelectedTabIndex = (int)n }),
            propertyChanged: (b, o, n) => ((SfTabView)b).Show(true));

        readonly StackLayout _header = new StackLayout { Orientation = StackOrientation.Horizontal };
        bool _started;

        public SfTabView()
        {
            Children.Add(_header);
            Items.CollectionChanged += (s, e) => Build();
        }

        public TabItemCollection Items { get; } = new TabItemCollection();
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        /// <summary>
        /// VisibleHeaderCount, EnableSwiping, the header colours, DisplayMode, TabHeaderPosition,
        /// TabHeight and SelectionIndicatorSettings are only stored: the header is a plain row of
        /// buttons, and there is no swiping between tabs and no drawn selection indicator.
        /// </summary>
        public int VisibleHeaderCount { get; set; }
        public bool EnableSwiping { get; set; }
        public Color TabHeaderBackgroundColor { get; set; }
        public Color ScrollButtonBackgroundColor { get; set; }
        public TabDisplayMode DisplayMode { get; set; }
        public TabHeaderPosition TabHeaderPosition { get; set; }
        public double TabHeight { get; set; }
        public SelectionIndicatorSettings SelectionIndicatorSettings { get; set; }

        public event EventHandler<SelectionChangingEventArgs> SelectionChanging;
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<TabItemTappedEventArgs> TabItemTapped;

        void Build()
        {
            _header.Children.Clear();
            foreach (var item in Items)
            {
                // Each header button shows only the item's Title; IconFont and the item's font and
                // colour settings are not applied.
                var button = new Button { Text = item.Title, Command = new Command(() => Tap(item)) };
                button.SetBinding(IsVisibleProperty, new Binding(nameof(IsVisible), source: item));
                _header.Children.Add(button);
            }
            if (SelectedIndex >= Items.Count && Items.Count > 0) SelectedIndex = Items.Count - 1;
            else Show(false);
            if (_started || Items.Count == 0) return;
            _started = true;
            Device.BeginInvokeOnMainThread(() => Show(true));
        }

        void Tap(SfTabItem item)
        {
            TabItemTapped?.Invoke(this, new TabItemTappedEventArgs { TabItem = item });
            SelectedIndex = Items.IndexOf(item);
        }

        void Show(bool raise)
        {
            var index = SelectedIndex;
            var selected = index >= 0 && index < Items.Count ? Items[index] : null;
            foreach (var item in Items) item.IsSelected = item == selected;
            if (Children.Count > 1) Children.RemoveAt(1);
            if (selected == null) return;
            Children.Add(selected);
            if (raise) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs { Index = index, Name = selected.Title });
        }
    }
}

namespace Syncfusion.SfTabView.XForms
{
    // Namespace named by the app's using directives.
    internal static class Names { }
}
