/*
 * Builds in code the list cell for one order and handles taps on the page's orders. The cell holds
 * a rounded thumbnail, the name with a one-star rating, two lines of content, a dashed separator
 * and a nested list of the order's detail lines. Tapping the thumbnail fetches the order's status
 * from the repository and opens a status page. Button_Clicked deletes an order when a connection
 * is available and removes it from the view model's list. Both handlers set IsBusy on the view
 * model that the constructor stores in V, and both read the order from the sender's
 * BindingContext.
 */
using Com.OneSignal;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Repository;
using BranoZa.ViewModels.OrderVm;
using System;
using System.Collections.Generic;
using System.Linq;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Syncfusion.ListView.XForms;
using Syncfusion.SfRating.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BranoZa.Services;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderProductListPage : ContentPage
    {


        OrderDetailPageVm V;
        public OrderProductListPage()
        {
            InitializeComponent();
            // The same view model instance serves as the page's binding context and is kept in V,
            // so the handlers can reach its Repository, ListData and IsBusy.
            BindingContext = V = new OrderDetailPageVm(false);
        }

        private ViewCell LoadOrderTemplate()
        {
            var image = new CachedImage
            {
                HeightRequest = 70,
                WidthRequest = 70
            };
            image.SetBinding(Element.AutomationIdProperty, "ImagesList[0]");
            // The string format appends crop parameters to the first image URL, so "a.jpg" becomes
            // "a.jpg?w=70&h=70&mode=crop" and matches the 70 by 70 size requested above.
            image.SetBinding(CachedImage.SourceProperty, "ImagesList[0]", stringFormat: "{0}?w=70&h=70&mode=crop");
            image.Transformations.Add(new RoundedTransformation
            {
                BorderHexColor = "#000000",
                BorderSize = 1,
                CropHeightRatio = 70,
                CropWidthRatio = 70,
                Radius = 30
            });
            // The recognizer is attached to the image, so the tap handler's sender is the image
            // and its BindingContext is the order shown in this cell.
            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tap.Tapped += TapGestureRecognizer_Tapped;
            image.GestureRecognizers.Add(tap);

            var nameLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                MaxLines = 1,
                TextColor = Color.Black
            };
            nameLabel.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");
            nameLabel.SetBinding(Label.TextProperty, "Name");

            // Rate is shown on a single read-only star, and exact precision lets that star be
            // partly filled instead of rounded.
            var rating = new SfRating
            {
                StyleId = "RatProduct",
                FlowDirection = FlowDirection.LeftToRight,
                HorizontalOptions = LayoutOptions.End,
                ItemCount = 1,
                ItemSize = 20,
                ItemSpacing = 1,
                Precision = Precision.Exact,
                ReadOnly = true,
                VerticalOptions = LayoutOptions.Center,
                RatingSettings = new SfRatingSettings
                {
                    RatedFill = Color.Gold,
                    RatedStroke = Color.Gold
                }
            };
            rating.SetBinding(SfRating.ValueProperty, "Rate");

            var titleRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { nameLabel, rating }
            };

            var contentLabel = new Label
            {
                FontSize = 9,
                LineBreakMode = LineBreakMode.TailTruncation,
                MaxLines = 2
            };
            contentLabel.SetDynamicResource(Label.FontFamilyProperty, "NormalFont");
            contentLabel.SetBinding(Label.TextProperty, "Content");

            var contentRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { contentLabel }
            };

            // A horizontal line from x 500 to 0 at y 0, drawn as 5-unit dashes with 2-unit gaps.
            var separator = new Xamarin.Forms.Shapes.Line
            {
                Margin = new Thickness(5, 0),
                HeightRequest = 1,
                Stroke = new SolidColorBrush(Color.LightGray),
                StrokeDashArray = new double[] { 5, 2 },
                StrokeDashOffset = 4,
                X1 = 500,
                X2 = 0,
                Y1 = 0,
                Y2 = 0
            };

            var details = new StackLayout
            {
                Spacing = 4,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { titleRow, contentRow, separator }
            };
            // Only the details stack sets a column, so the image stays in column 0, which is 70
            // wide to match it.
            Grid.SetColumn(details, 1);

            var grid = new Grid
            {
                Padding = new Thickness(10, 10, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(70) },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            grid.Children.Add(image);
            grid.Children.Add(details);

            // Scrolling is off and the height fits the items, so the nested list grows with the
            // order's detail lines inside the outer cell and does not scroll on its own.
            var orderDetails = new SfListView
            {
                StyleId = "LvOrderDetails",
                AutoFitMode = AutoFitMode.Height,
                IsScrollBarVisible = false,
                IsScrollingEnabled = false,
                ItemSpacing = new Thickness(5),
                Orientation = Syncfusion.ListView.XForms.Orientation.Vertical,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                ItemTemplate = new DataTemplate(LoadOrderDetailTemplate)
            };
            orderDetails.SetBinding(SfListView.ItemsSourceProperty, "OrderDetails");

            var body = new StackLayout
            {
                Spacing = 0,
                Children = { grid, orderDetails }
            };

            var frame = new Frame
            {
                Margin = new Thickness(10, 2),
                Padding = new Thickness(5),
                BorderColor = Color.LightGray,
                CornerRadius = 8,
                HasShadow = true,
                Content = body
            };

            return new ViewCell { View = frame };
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            V.IsBusy = true;

            // The cast expects the tapped item to be a Models.Order and throws for anything else.
            var data = (Models.Order)(sender as View).BindingContext;
            OrderStatus data2;
            try
            {
                // Status ids below 3 are all requested as EnumStatus.Order, and ids of 3 or more
                // are cast straight to the enum, so an id of 4 is sent as (EnumStatus)4.
                if (data.OutboundStatusId < 3)
                    data2 = await V.Repository.UpdateDetailOrder(data.Id, EnumStatus.Order);
                else
                    data2 = await V.Repository.UpdateDetailOrder(data.Id, (EnumStatus)(data.OutboundStatusId));
            }
            catch (Exception)
            {
                // If the request fails, the busy flag is cleared and the page stays where it is.
                V.IsBusy = false;
                return;
            }


            // Busy is cleared before the push so the indicator does not stay on behind the status
            // page. If UpdateDetailOrder throws, the catch above clears it instead.
            V.IsBusy = false;
            // The status page receives both the fetched status and the order id.
            await Navigation.PushAsync(new OrderStatusPage(data2, data.Id));

        }

        private async void Button_Clicked(object sender, EventArgs e)
        {
            V.IsBusy = true;
            var data = (Models.Order)(sender as Button).BindingContext;
            // Without a connection nothing is deleted and the order stays in the list.
            if (ApiServices.IsConnected())
            {
                await V.Repository.DeleteOrder(data.Id);

                // The order leaves the list only after DeleteOrder has run on the server.
                V.ListData.Remove(data);
            }
            // The flag is cleared whether or not a connection was available.
            V.IsBusy = false;
        }
    }
}
