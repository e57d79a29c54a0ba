// Stand-in for Syncfusion's SfExpander (Syncfusion.Expander.XForms): shows its header and, while
// IsExpanded, its content; tapping the header toggles IsExpanded.
using Xamarin.Forms;

namespace Syncfusion.XForms.Expander
{
    public enum IconPosition { Start, End }

    [ContentProperty(nameof(Content))]
    public class SfExpander : StackLayout
    {
        View _header, _content;
        bool _isExpanded;

        public SfExpander() => Spacing = 0;

        /// <summary>
        /// No icon is drawn and this colour is only stored, while Syncfusion's expander paints the
        /// header and shows an icon at HeaderIconPosition.
        /// </summary>
        public Color HeaderBackgroundColor { get; set; }
        public IconPosition HeaderIconPosition { get; set; }

        public View Header
        {
            get => _header;
            set
            {
                _header = value;
                value?.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsExpanded = !IsExpanded) });
                Build();
            }
        }

        public View Content { get => _content; set { _content = value; Build(); } }

        public bool IsExpanded
        {
            get => _isExpanded;
            set { _isExpanded = value; if (_content != null) _content.IsVisible = value; }
        }

        void Build()
        {
            Children.Clear();
            if (_header != null) Children.Add(_header);
            if (_content == null) return;
            _content.IsVisible = _isExpanded;
            Children.Add(_content);
        }
    }
}
