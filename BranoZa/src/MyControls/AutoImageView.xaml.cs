/*
 * Wraps an inner cached image in a content view, exposing a bindable Source that is pushed into
 * that inner image whenever it changes. It also re-raises the XAML tap gesture as the view's own
 * Tapped event.
 */
using System;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AutoImageView : ContentView
    {
        public AutoImageView()
        {
            InitializeComponent();
        }

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create("Source", typeof(ImageSource),
                typeof(AutoImageView), default(ImageSource), propertyChanged: SourcePropertyChanged, defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Runs on every Source change, including changes that come from bindings. The cast expects
        /// the new value to be an ImageSource or null.
        /// </summary>
        private static void SourcePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var nowmodel = (AutoImageView)bindable;
            nowmodel.CachedImage1.Source = (ImageSource)newValue;
        }

        /// <summary>
        /// افزودن این ایونت به دلیل اضافه نمودن ژست شستن
        /// </summary>
        public event EventHandler Tapped;
        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
           
            // Raised with this control as the sender, so handlers receive the AutoImageView rather
            // than the gesture recognizer.
            Tapped?.Invoke(this,e);
        }
    }
}
