// Stand-in for Syncfusion's buttons (Syncfusion.Buttons.XForms): SfCheckBox and SfRadioButton are
// buttons whose tap toggles IsChecked (a radio button only checks, and unchecks the radio buttons
// beside it); SfSwitch is a switch whose IsOn is its toggle; SfSegmentedControl shows its
// SfSegmentItems as buttons, selects the tapped one and raises SelectionChanged.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public enum SegmentDisplayMode { Text }

    public class CheckedChangedEventArgs : EventArgs { }

    public class SfCheckBox : Button
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(SfCheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfCheckBox)b).OnCheckedChanged());

        View _content;

        public SfCheckBox() => Clicked += (s, e) => OnTapped();

        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        /// <summary>
        /// CheckedColor is only stored: the stub draws a plain button with no box or check mark,
        /// unlike Syncfusion's check box, which draws its checked box in this colour.
        /// </summary>
        public Color CheckedColor { get; set; }

        // The content's text is shown as the button's text.
        public View Content
        {
            get => _content;
            set { _content = value; if (value is Label label) Text = label.FormattedText?.ToString() ?? label.Text; }
        }

        public event EventHandler<CheckedChangedEventArgs> CheckedChanged;

        protected virtual void OnTapped() => IsChecked = IsChecked != true;

        protected virtual void OnCheckedChanged() => CheckedChanged?.Invoke(this, new CheckedChangedEventArgs());
    }

    public class SfRadioButton : SfCheckBox
    {
        protected override void OnTapped() => IsChecked = true;

        protected override void OnCheckedChanged()
        {
            if (IsChecked == true && Parent is Layout<View> layout)
                foreach (var other in layout.Children.OfType<SfRadioButton>().Where(r => r != this))
                    other.IsChecked = false;
            base.OnCheckedChanged();
        }
    }

    public class SfSwitch : Switch
    {
        /// <summary>
        /// Null sets the switch off and IsOn never reads null, whereas Syncfusion's switch can hold
        /// null as an indeterminate state.
        /// </summary>
        public bool? IsOn { get => IsToggled; set => IsToggled = value == true; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public int Index { get; set; }
    }

    public class SfSegmentItem : Button { }

    [ContentProperty(nameof(SegmentItems))]
    public class SfSegmentedControl : StackLayout
    {
        public static readonly BindableProperty BorderColorSelectionProperty = BindableProperty.Create(nameof(BorderColorSelection), typeof(Color), typeof(SfSegmentedControl), Color.Default);
        public static readonly BindableProperty IndicatorSelectedBackgroundColorProperty = BindableProperty.Create(nameof(IndicatorSelectedBackgroundColor), typeof(Color), typeof(SfSegmentedControl), Color.Default);

        public SfSegmentedControl()
        {
            Orientation = StackOrientation.Horizontal;
            SegmentItems.CollectionChanged += (s, e) =>
            {
                Children.Clear();
                foreach (var item in SegmentItems)
                {
                    item.Clicked -= OnItemClicked;
                    item.Clicked += OnItemClicked;
                    Children.Add(item);
                }
            };
        }

        public ObservableCollection<SfSegmentItem> SegmentItems { get; } = new ObservableCollection<SfSegmentItem>();
        /// <summary>
        /// Setting SelectedIndex in code only stores it and highlights nothing, while Syncfusion's
        /// control moves its selection to that segment.
        /// </summary>
        public int SelectedIndex { get; set; } = -1;
        public Color BorderColorSelection { get => (Color)GetValue(BorderColorSelectionProperty); set => SetValue(BorderColorSelectionProperty, value); }
        public Color IndicatorSelectedBackgroundColor { get => (Color)GetValue(IndicatorSelectedBackgroundColorProperty); set => SetValue(IndicatorSelectedBackgroundColorProperty, value); }
        public Color IndicatorSelectedForegroundColor { get; set; }
        public double BorderThickness { get; set; }
        public double CornerRadius { get; set; }
        public SegmentDisplayMode DisplayMode { get; set; }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        void OnItemClicked(object sender, EventArgs e)
        {
            SelectedIndex = SegmentItems.IndexOf((SfSegmentItem)sender);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs { Index = SelectedIndex });
        }
    }
}

namespace Syncfusion.Buttons.XForms
{
    // Namespace named by the app's using directives.
    internal static class Names { }
}
