/*
 * Builds in code the DataTemplate used for each payment record: a right-to-left card whose rows
 * each pair a fixed bold title with a value bound to the item's ShopName, InsertDateTime, Amount,
 * StatusName, SaleRefId or Comment. The template factory calls static row, title-label,
 * value-label and separator helpers, which keep no shared state. The constructor sets the
 * translated page title, then loads the XAML.
 */
using System.Collections.Generic;
using Syncfusion.XForms.Cards;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.Views.OnlinePayment
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MyOnlinePaymentPage : ContentPage
	{
		public List<GeneralSectionsSplited> OnlinePayment { get; set; }
		public MyOnlinePaymentPage ()
		{
			Title = General.GetTranselate("OnlinePayment");
			InitializeComponent ();
		}

		// Card shown for each PayGrid item of the payment list.
		private static DataTemplate CreatePaymentTemplate()
		{
			// The lambda runs once per created cell, so every cell gets its own layout and labels.
			return new DataTemplate(() =>
			{
				var content = new StackLayout
				{
					Padding = new Thickness(20, 0),
					Orientation = StackOrientation.Vertical,
					Spacing = 3
				};

				var shopTitle = CreateTitleLabel("دریافت کننده");
				shopTitle.TextColor = Color.Black;
				var shopValue = CreateValueLabel(new Binding("ShopName"));
				shopValue.TextColor = Color.Black;
				var shopRow = CreateRow(shopTitle, shopValue);
				shopRow.Margin = new Thickness(0, 5, 0, 0);
				content.Children.Add(shopRow);
				content.Children.Add(CreateSeparator());

				content.Children.Add(CreateRow(CreateTitleLabel("زمان"), CreateValueLabel(new Binding("InsertDateTime"))));
				content.Children.Add(CreateSeparator());

				// N0 adds group separators and drops decimals, so an Amount of 1500000 shows as
				// 1,500,000 (separator per current culture), followed by the fixed unit text.
				content.Children.Add(CreateRow(CreateTitleLabel("مبلغ"), CreateValueLabel(new Binding("Amount", stringFormat: "{0:N0} تومان"))));
				content.Children.Add(CreateSeparator());

				var statusValue = CreateValueLabel(new Binding("StatusName"));
				// Only the status text takes its colour from the item, via StatusColor.
				statusValue.SetBinding(Label.TextColorProperty, new Binding("StatusColor"));
				content.Children.Add(CreateRow(CreateTitleLabel("وضعیت تراکنش"), statusValue));
				content.Children.Add(CreateSeparator());

				content.Children.Add(CreateRow(CreateTitleLabel("کد رهگیری"), CreateValueLabel(new Binding("SaleRefId"))));
				content.Children.Add(CreateSeparator());

				content.Children.Add(CreateRow(CreateTitleLabel("توضیحات"), CreateValueLabel(new Binding("Comment"))));
				content.Children.Add(CreateSeparator());

				// RightToLeft flow puts each row's title at the right edge and its value toward
				// the left.
				var card = new SfCardView
				{
					BackgroundColor = Color.White,
					CornerRadius = new Thickness(0),
					FlowDirection = FlowDirection.RightToLeft,
					HasShadow = false,
					Content = content
				};

				return new ViewCell { View = card };
			});
		}

		private static StackLayout CreateRow(Label title, Label value)
		{
			var row = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 0
			};
			row.Children.Add(title);
			row.Children.Add(value);
			return row;
		}

		private static Label CreateTitleLabel(string text)
		{
			var label = new Label { Text = text };
			label.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");
			return label;
		}

		private static Label CreateValueLabel(BindingBase textBinding)
		{
			// FillAndExpand gives the value the row width the title leaves, and End alignment
			// pushes its text to the row's far end.
			var label = new Label
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.End
			};
			label.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");
			label.SetBinding(Label.TextProperty, textBinding);
			return label;
		}

		private static BoxView CreateSeparator()
		{
			// A one-unit-high WhiteSmoke box draws the thin divider under each row.
			return new BoxView
			{
				HeightRequest = 1,
				Color = Color.WhiteSmoke
			};
		}
	}
}
