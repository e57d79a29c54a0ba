/*
 * Builds the category list's cell templates in code and binds the shop list to its view model once
 * the XAML has loaded. Unselected categories get a whitesmoke card with default text colour, while
 * the selected one gets white text on black.
 */
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels.OrderVm;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Cards;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OrderCatPage : ContentPage
	{
		public OrderCatPage ()
		{
			InitializeComponent ();
			// Must follow InitializeComponent, since the list fields it uses are only assigned by
			// the XAML load.
			InitializeLayout ();
		}

		private void InitializeLayout ()
		{
			LvOrderCat.ItemTemplate = new DataTemplate (() => CreateOrderCatCell (Color.WhiteSmoke, null));
			LvOrderCat.SelectedItemTemplate = new DataTemplate (() => CreateOrderCatCell (Color.Black, Color.White));

			// nameof only supplies property names, so these bindings resolve against whatever
			// BindingContext the shop list inherits.
			LvOrderShops.SetBinding (SfListView.IsBusyProperty, nameof (OrderShopsViewModel.IsBusy));
			LvOrderShops.SetBinding (SfListView.ItemsSourceProperty, nameof (OrderShopsViewModel.OrderShopCollection));
			LvOrderShops.SetBinding (SfListView.LoadMoreCommandProperty, nameof (OrderShopsViewModel.LoadMoreItemsCommand));
		}

		private static ViewCell CreateOrderCatCell (Color cardColor, Color? textColor)
		{
			var label = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			label.SetDynamicResource (Label.FontFamilyProperty, "BoldFont");
			label.SetBinding (Label.TextProperty, nameof (OrderCat.Title));
			// A null colour leaves the label's default text colour in place.
			if (textColor.HasValue)
				label.TextColor = textColor.Value;

			var card = new SfCardView
			{
				BackgroundColor = cardColor,
				HasShadow = false,
				Content = label
			};
			// Gives 7 units of horizontal padding and none vertically.
			card.SetValue (Layout.PaddingProperty, new Thickness (7, 0));

			return new ViewCell { View = card };
		}
	}
}
