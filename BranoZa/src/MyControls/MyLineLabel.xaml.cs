/*
 * A view made of a title label and a line box, both created from XAML, whose look is driven from
 * outside. Four bindable properties (title text, font size, title color, line color) keep their
 * values in the bindable store. Each one copies a new value onto Label1 or BoxView1 in its change
 * callback. Because that callback runs only when the value changes, children keep their XAML
 * settings until a value different from the default is assigned. TitleBackgroundColor and
 * LineHeight are not bindable and read and write the children directly.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyLineLabel : ContentView
    {
        /// <summary>
        /// Bindings to these four properties default to TwoWay, so a bound source is updated when
        /// the control's value is set.
        /// </summary>
        public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(propertyName: nameof(TitleText), defaultValue: "", returnType: typeof(string), declaringType: typeof(MyLineLabel), defaultBindingMode: BindingMode.TwoWay, propertyChanged: TitleTextPropertyChanged);
        public static readonly BindableProperty TitleFontSizeProperty = BindableProperty.Create(propertyName: nameof(TitleFontSize), defaultValue: 16.0, returnType: typeof(double), declaringType: typeof(MyLineLabel), defaultBindingMode: BindingMode.TwoWay, propertyChanged: TitleFontSizePropertyChanged);
        public static readonly BindableProperty TitleColorProperty = BindableProperty.Create(propertyName: nameof(TitleColor), defaultValue: Color.White, returnType: typeof(Color), declaringType: typeof(MyLineLabel), defaultBindingMode: BindingMode.TwoWay, propertyChanged: TitleColorPropertyChanged);
        public static readonly BindableProperty LineColorProperty = BindableProperty.Create(propertyName: nameof(LineColor), defaultValue: Color.White, returnType: typeof(Color), declaringType: typeof(MyLineLabel), defaultBindingMode: BindingMode.TwoWay, propertyChanged: LineColorPropertyChanged);

        public MyLineLabel()
        {
            // Creates Label1 and BoxView1; the change callbacks and pass-through properties
            // dereference them, so they need this to have run.
            InitializeComponent();

        }

        public string TitleText
        {
            get
            {
                // A null stored value reads back as an empty string.
                return GetValue(TitleTextProperty)?.ToString() ?? "";
            }
            set
            {
                SetValue(TitleTextProperty, value);
            }
        }

        private static void TitleTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (MyLineLabel)bindable;
            // Assigning null shows an empty title rather than null text.
            control.Label1.Text = (String)newValue ?? "";
        }

        public double TitleFontSize
        {
            get
            {
                return Convert.ToDouble(GetValue(TitleFontSizeProperty));
            }
            set
            {
                SetValue(TitleFontSizeProperty, value);
            }
        }

        private static void TitleFontSizePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (MyLineLabel)bindable;
            control.Label1.FontSize = Convert.ToDouble(newValue);
        }

        public Color TitleColor
        {
            get
            {
                return (Color)GetValue(TitleColorProperty);
            }
            set
            {
                SetValue(TitleColorProperty, value);
            }
        }

        private static void TitleColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (MyLineLabel)bindable;
            // The cast assumes newValue is a Color; the property's return type is Color.
            control.Label1.TextColor = (Color)newValue;
        }

        public Color LineColor
        {
            get
            {
                return (Color)GetValue(LineColorProperty);
            }
            set
            {
                SetValue(LineColorProperty, value);
            }
        }

        private static void LineColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (MyLineLabel)bindable;
            control.BoxView1.BackgroundColor = (Color)newValue;
        }

        /// <summary>
        /// Not bindable, so it cannot be a binding target; the value lives only on Label1.
        /// </summary>
        public new Color TitleBackgroundColor
        {
            get
            {
                return Label1.BackgroundColor;
            }
            set
            {
                Label1.BackgroundColor = value;
            }
        }

        /// <summary>
        /// Reads and writes BoxView1.HeightRequest directly, so before any set it returns the box's
        /// own request.
        /// </summary>
        public double LineHeight
        {
            get
            {
                return BoxView1.HeightRequest;
            }
            set
            {
                BoxView1.HeightRequest = (Double)value;
            }
        }
    }
}
