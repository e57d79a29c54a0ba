using Xamarin.Forms;

namespace BranoZa.MyControls.Buttons
{
    /// <summary>
    /// A button that a click selects, painted SelectedColor while selected. With IsEnableToggle
    /// a second click clears it again.
    /// </summary>
    public class MyToggleButton : Button
    {
        private Color _normalColor;
        private bool _isSelected;

        public MyToggleButton()
        {
            Clicked += (s, e) => IsSelected = !IsEnableToggle || !IsSelected;
        }

        public bool IsEnableToggle { get; set; }

        public Color SelectedColor { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value) return;
                if (value) _normalColor = BackgroundColor;
                _isSelected = value;
                BackgroundColor = value ? SelectedColor : _normalColor;
            }
        }

        public void ClearSelection() => IsSelected = false;
    }
}
