/*
 * Wraps one Button in a ContentView. Each Btn and text property reads and writes the inner button
 * directly, so the wrapper keeps no state of its own. The inner button's Clicked is passed on as
 * OnClicked.
 */
using System;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    /// <summary>
    /// A coloured button inside a view; OnClicked is raised when it is clicked.
    /// </summary>
    public class MyButton : ContentView
    {
        /// <summary>
        /// Created with the view and never replaced, so every property always refers to the same
        /// inner button.
        /// </summary>
        private readonly Button _button = new Button();

        public event EventHandler OnClicked;

        public MyButton()
        {
            // The MyButton is passed as the sender, not the inner button, so handlers see the
            // control that the page declared.
            _button.Clicked += (s, e) => OnClicked?.Invoke(this, e);
            Content = _button;
        }

        public string BtnText { get => _button.Text; set => _button.Text = value; }
        public Color BtnColor { get => _button.BackgroundColor; set => _button.BackgroundColor = value; }
        public Color BtnBorderColor { get => _button.BorderColor; set => _button.BorderColor = value; }
        public double BtnHeight { get => _button.HeightRequest; set => _button.HeightRequest = value; }
        public Thickness TextPadding { get => _button.Padding; set => _button.Padding = value; }
        /// <summary>
        /// Lets XAML give a named size such as Large as well as a number.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double TextFontSize { get => _button.FontSize; set => _button.FontSize = value; }
        public FontAttributes FontAttributes { get => _button.FontAttributes; set => _button.FontAttributes = value; }
        public Color TextColor { get => _button.TextColor; set => _button.TextColor = value; }
    }
}
