/*
 * Shows an icon, a title and an entry in one horizontal row. The entry's text is mirrored into the
 * bindable Text property in both directions. A tap anywhere on the row is reported only while
 * IsClickable is set.
 */
using System;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    /// <summary>
    /// A titled entry row with an icon. When IsClickable, a tap raises Tapped with the text.
    /// </summary>
    public class MyProEntry : ContentView
    {
        /// <summary>
        /// Two-way by default, so a bound source gets what the user types. The cycle between this
        /// property and the entry stops because setting an unchanged value raises no further
        /// change.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(MyProEntry), "",
            BindingMode.TwoWay, propertyChanged: (bindable, _, newValue) => ((MyProEntry)bindable)._entry.Text = (string)newValue);

        /// <summary>
        /// The AwasomeSolid key must be in the application resources and hold an
        /// OnPlatform&lt;string&gt;.
        /// </summary>
        private readonly Label _lblIcon = new Label { FontFamily = (OnPlatform<string>)Application.Current?.Resources["AwasomeSolid"] };
        private readonly Label _lblTitle = new Label();
        private readonly Entry _entry = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };

        public event EventHandler<string> Tapped;

        public MyProEntry()
        {
            _entry.TextChanged += (s, e) => Text = e.NewTextValue;
            var tap = new TapGestureRecognizer();
            // Tapped carries the current Text. Clearing IsClickable only mutes the event; the
            // recognizer stays attached.
            tap.Tapped += (s, e) => { if (IsClickable) Tapped?.Invoke(this, Text); };
            GestureRecognizers.Add(tap);
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _lblIcon, _lblTitle, _entry } };
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string IconText { get => _lblIcon.Text; set => _lblIcon.Text = value; }
        public string TitleText { get => _lblTitle.Text; set => _lblTitle.Text = value; }
        public bool ReadOnly { get => _entry.IsReadOnly; set => _entry.IsReadOnly = value; }
        public bool IsClickable { get; set; }
    }
}
