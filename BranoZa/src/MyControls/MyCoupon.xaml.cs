/*
 * A coupon card view that shows a title and a content label and restyles itself by rewriting
 * entries in its own resource dictionary. Setting OrderCoupon fills both labels from the coupon.
 * When the coupon is not null, it also picks the active or inactive colors and image names, then
 * applies the gold background if the coupon is selected. TitleText and ContentText also write
 * straight to the labels, so whichever of the three properties changes last decides the label
 * text.
 */
using BranoZa.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCoupon : ContentView
    {
        /// <summary>
        /// Parsed once in the constructor and reused by SetCouponState and SetSelectedStyle on
        /// every coupon change.
        /// </summary>
        private Color _couponColorBlack, _couponColorGold, _couponColorGray, _couponColorRed, _couponColorWhite;

        public MyCoupon()
        {
            InitializeComponent();

            _couponColorBlack = Color.FromHex("#000000");
            _couponColorGold = Color.FromHex("#ffdf00");
            _couponColorGray = Color.FromHex("#929497");
            _couponColorRed = Color.FromHex("#d6181f");
            _couponColorWhite = Color.FromHex("#FFFFFF");
        }

        #region Binding

        /// <summary>
        /// A plain property, not a bindable one: it reads and writes the content label's visibility
        /// directly and raises no change notification.
        /// </summary>
        public bool IsShowContent
        {
            get => LblContent.IsVisible;
            set => LblContent.IsVisible = value;
        }

        public static readonly BindableProperty TitleTextProperty = BindableProperty.Create(
            "TitleText",
            typeof(string),
            typeof(MyCoupon),
            "",
            BindingMode.OneWay,
            null,
            (bindable, _, newValue) =>
            {
                var myCouponControl = (MyCoupon) bindable;
                // A null new value clears the label, since null?.ToString() yields null.
                myCouponControl.LblTitle.Text = newValue?.ToString();
            });

        public string TitleText
        {
            get => GetValue(TitleTextProperty)?.ToString();
            set => SetValue(TitleTextProperty, value);
        }

        public static readonly BindableProperty ContentTextProperty = BindableProperty.Create(
            "ContentText",
            typeof(string),
            typeof(MyCoupon),
            "",
            BindingMode.OneWay,
            null,
            (bindable, _, newValue) =>
            {
                var myCouponControl = (MyCoupon) bindable;
                myCouponControl.LblContent.Text = newValue?.ToString();
            });

        public string ContentText
        {
            get => GetValue(ContentTextProperty)?.ToString();
            set => SetValue(ContentTextProperty, value);
        }

        public static readonly BindableProperty OrderCouponProperty = BindableProperty.Create(
            "OrderCoupon",
            typeof(OrderCoupon),
            typeof(MyCoupon),
            null,
            BindingMode.OneWay,
            null,
            (bindable, _, newValue) =>
            {
                var myCouponControl = (MyCoupon) bindable;
                var orderCoupon = (OrderCoupon) newValue;
                myCouponControl.OrderCoupon = orderCoupon;
                myCouponControl.LblTitle.Text = orderCoupon?.Title;
                myCouponControl.LblContent.Text = orderCoupon?.Content;
                // A null coupon clears both labels but leaves the colors and images from the
                // previous coupon in Resources.
                if (orderCoupon == null) return;
                myCouponControl.SetCouponState(orderCoupon.isActive
                    ? MyCouponState.Active
                    : MyCouponState.Inactive);

                // This must run after SetCouponState, because both states reset CouponBackColor to
                // white; in the other order the gold would be overwritten. An unselected coupon
                // gets white back through that same reset.
                if (orderCoupon.IsSelected) myCouponControl.SetSelectedStyle();
            });

        public OrderCoupon OrderCoupon
        {
            get => (OrderCoupon) GetValue(OrderCouponProperty);
            set => SetValue(OrderCouponProperty, value);
        }

        #endregion

        #region Private Methods

        private void SetSelectedStyle()
        {
            // Only the background changes; the border color, gift color and images keep the values
            // set for the coupon's state.
            Resources["CouponBackColor"] = _couponColorGold;
        }

        private void SetCouponState(MyCouponState myCouponState)
        {
            // Both cases write the same five keys, so switching state fully replaces the previous
            // look. Any value outside the two members, such as a cast integer, throws instead.
            switch (myCouponState)
            {
                case MyCouponState.Inactive:
                    Resources["CouponColor"] = _couponColorGray;
                    Resources["CouponBackColor"] = _couponColorWhite;
                    Resources["GiftColor"] = _couponColorGray;
                    Resources["ImgCouponRight"] = "imgCoupon_right_gray";
                    Resources["ImgCouponLeft"] = "imgCoupon_left_gray";
                    break;
                case MyCouponState.Active:
                    Resources["CouponColor"] = _couponColorRed;
                    Resources["CouponBackColor"] = _couponColorWhite;
                    Resources["GiftColor"] = _couponColorBlack;
                    Resources["ImgCouponRight"] = "imgCoupon_right_red";
                    Resources["ImgCouponLeft"] = "imgCoupon_left_red";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(myCouponState), myCouponState, null);
            }
        }

        #endregion
    }
}
