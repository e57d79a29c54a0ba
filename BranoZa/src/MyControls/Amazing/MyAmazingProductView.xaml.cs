/*
 * Shows one discounted product as a card with a live countdown and raises a tap event carrying the
 * product. Assigning AmazingProduct, from code or a binding, runs the static change handler, which
 * calls InitData to fill the image, title, price labels and badge. InitData also copies the
 * product's remaining time into a field and starts a one-second device timer that counts that
 * field down. The timer reads the field on every tick, so a product assigned later changes the
 * countdown already running.
 */
using System;
using BranoZa.Library;
using BranoZa.Models.Amazing;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls.Amazing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAmazingProductView : ContentView
    {
        /// <summary>
        /// Becomes true only inside the first tick, so StartTimer returns early on any call after
        /// that tick has run.
        /// </summary>
        private bool _isStarted;
        private TimeSpan _remainingTime;

        public MyAmazingProductView()
        {
            InitializeComponent();
        }

        public static BindableProperty AmazingProductProperty = BindableProperty.Create(
            "AmazingProduct", typeof(AmazingProductNewDto), typeof(MyAmazingProductView),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: HandleAmazingProductPropertyChanged);

        public AmazingProductNewDto AmazingProduct
        {
            get =>
                (AmazingProductNewDto) GetValue(AmazingProductProperty);
            set => SetValue(AmazingProductProperty, value);
        }

        public event EventHandler<AmazingProductNewDto> Tapped;

        private static void HandleAmazingProductPropertyChanged(BindableObject bindable, object oldValue,
            object newValue)
        {
            var myAmazingProductView = (MyAmazingProductView) bindable;
            myAmazingProductView.AmazingProduct = (AmazingProductNewDto) newValue;
            myAmazingProductView.InitData();
        }

        private void InitData()
        {
            // Set before StartTimer so that the first tick subtracts from this product's remaining
            // time.
            _remainingTime = AmazingProduct.RemainingTime;
            StartTimer();
            ImgProductImage.Source = ImageSource.FromUri(new Uri(AmazingProduct.ImageUrl));
            LblProductTitle.Text = AmazingProduct.Title;
            LblPrice.Text = AmazingProduct.Price.ToString("N0").ToPersianString() + "تومان";
            LblPriceF.Text = AmazingProduct.FinalPrice.ToString("N0").ToPersianString() + "تومان";
            BdvOffPercent.BadgeText =  AmazingProduct.DiscountPercent.ToString("F0");
            // The original price label is hidden when there is no discount.
            LblPrice.IsVisible = AmazingProduct.DiscountPercent > 0;
        }

        private void StartTimer()
        {
            if (_isStarted)
            {
                return;
            }

            // Each tick subtracts one second: with 2 seconds left, the first tick shows "0:0:0:1",
            // and the second reaches zero, shows the end text and returns false to stop the timer.
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                _isStarted = true;
                _remainingTime = _remainingTime.Subtract(TimeSpan.FromSeconds(1));
                if (_remainingTime <= TimeSpan.Zero)
                {
                    LblRemainingTimer.Text = "اتمام شگفت انگیز";
                    return false;
                }

                // The parts are not zero-padded, so 1 day, 2 hours, 3 minutes and 4 seconds shows
                // as "1:2:3:4".
                LblRemainingTimer.Text = $"{_remainingTime.Days}:{_remainingTime.Hours}:{_remainingTime.Minutes}:{_remainingTime.Seconds}";
                return true;
            });
        }

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // Forwards the gesture's sender, not this view, together with the current product.
            Tapped?.Invoke(sender,AmazingProduct);
        }
    }
}
