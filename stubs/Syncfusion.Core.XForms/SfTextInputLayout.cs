// Stand-in for Syncfusion's SfTextInputLayout (Syncfusion.Core.XForms): shows its leading view and
// input view, and gives the input its Hint as placeholder.
using Xamarin.Forms;

namespace Syncfusion.XForms.TextInputLayout
{
    public enum ContainerType { Filled }
    public enum ViewPosition { Outside }

    public class LabelStyle : BindableObject
    {
        public string FontFamily { get; set; }
        public double FontSize { get; set; }
    }

    [ContentProperty(nameof(InputView))]
    public class SfTextInputLayout : StackLayout
    {
        View _inputView, _leadingView;
        string _hint;

        public SfTextInputLayout() => Orientation = StackOrientation.Horizontal;

        public ContainerType ContainerType { get; set; }
        public double OutlineCornerRadius { get; set; }
        public ViewPosition LeadingViewPosition { get; set; }
        public LabelStyle HintLabelStyle { get; set; }
        public string Hint { get => _hint; set { _hint = value; Build(); } }
        public View LeadingView { get => _leadingView; set { _leadingView = value; Build(); } }
        public View InputView { get => _inputView; set { _inputView = value; Build(); } }

        void Build()
        {
            Children.Clear();
            if (_leadingView != null) Children.Add(_leadingView);
            if (_inputView == null) return;
            // The hint only fills an empty placeholder, while Syncfusion's layout shows it as a
            // floating label of its own, styled by HintLabelStyle.
            if (_inputView is InputView input && string.IsNullOrEmpty(input.Placeholder)) input.Placeholder = _hint;
            Children.Add(_inputView);
        }
    }
}
