/*
 * Builds the page's XAML-defined UI on construction and supplies a list template showing each item
 * as a content-hidden MyCoupon.
 */
using BranoZa.Models;
using BranoZa.MyControls;
using BranoZa.ViewModels;
using Syncfusion.SfBadgeView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderProductListPage : ContentPage
	{
		public OrderProductListPage ()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// Each read of this property creates a new DataTemplate.
		/// </summary>
		private static DataTemplate CouponItemTemplate => new DataTemplate(() =>
		{
			var coupon = new MyCoupon { IsShowContent = false };
			// The "." path binds the whole list item (the cell's binding context), not one of its
			// properties.
			coupon.SetBinding(MyCoupon.OrderCouponProperty, new Binding("."));
			return new ViewCell { View = coupon };
		});
	}
}
