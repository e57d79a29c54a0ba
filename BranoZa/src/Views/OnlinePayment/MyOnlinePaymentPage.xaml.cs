/*
 * Builds the payment-history page in code: a header with chat, payment and back buttons, then two
 * tabs, each holding a list and a hidden no-data panel; the constructor binds each list only after
 * this assigns those fields.
 */
using BranoZa.Library;
using BranoZa.Models;
using Microsoft.AppCenter.Crashes;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;

namespace BranoZa.Views.OnlinePayment
{
     public partial class MyOnlinePaymentPage
    {
        /// <summary>
        /// Builds the page in code; both tabs bind to the same IsBusy, MyOnlinePaymentCollection
        /// and LoadMoreItemsCommand names.
        /// </summary>
        private void InitializeComponent()
        {
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            BackgroundColor = Color.FromRgb(246, 246, 246);
            FlowDirection = FlowDirection.RightToLeft;
            NavigationPage.SetHasNavigationBar(this, false);

            var rootGrid = new Grid { RowSpacing = 0 };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            rootGrid.RowDefinitions.Add(new RowDefinition());

            // Header bar
            var headerLayout = new StackLayout
            {
                Padding = new Thickness(10, 0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var btnSupportChat = new ImageButton
            {
                Margin = new Thickness(0),
                Padding = new Thickness(6),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Start,
                Source = new FontImageSource
                {
                    FontFamily = GetResourceString("AwasomeRegular"),
                    Glyph = "\uF590",
                    Color = Color.Black,
                    Size = 20
                }
            };
            btnSupportChat.Clicked += BtnSupportChat_OnClicked;
            headerLayout.Children.Add(btnSupportChat);

            var btnOpenOnlinePay = new ImageButton
            {
                Margin = new Thickness(0),
                Padding = new Thickness(6),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Start,
                Source = new FontImageSource
                {
                    FontFamily = GetResourceString("AwasomeRegular"),
                    Glyph = "\uF389",
                    Color = Color.Black,
                    Size = 20
                }
            };
            btnOpenOnlinePay.Clicked += BtnOpenOnlinePay_OnClicked;
            headerLayout.Children.Add(btnOpenOnlinePay);

            var lblTitle = new Label
            {
                FontFamily = GetResourceString("BoldFont"),
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = "سوابق پرداخت آنلاین",
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center
            };
            headerLayout.Children.Add(lblTitle);

            var btnPageBack = new ImageButton
            {
                Padding = new Thickness(6),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.End,
                Source = new FontImageSource
                {
                    FontFamily = GetResourceString("AwasomeRegular"),
                    Glyph = "×",
                    Color = Color.Black,
                    Size = 20
                }
            };
            btnPageBack.Clicked += BtnPageBack_OnClicked;
            headerLayout.Children.Add(btnPageBack);

            rootGrid.Children.Add(headerLayout);

            // Tabs
            var tabView = new SfTabView
            {
                DisplayMode = TabDisplayMode.Image,
                EnableSwiping = false,
                FlowDirection = FlowDirection.LeftToRight,
                TabHeaderBackgroundColor = Color.White,
                TabHeaderPosition = TabHeaderPosition.Top,
                TabHeight = 30,
                VisibleHeaderCount = 2,
                SelectionIndicatorSettings = new SelectionIndicatorSettings { Color = Color.Black }
            };
            Grid.SetRow(tabView, 1);

            // Successful payments tab
            var okTab = new SfTabItem
            {
                Title = "\u200Cموفق",
                FontIconFontColor = Color.Gray,
                FontIconFontFamily = GetResourceString("AwasomeRegular"),
                IconFont = "\uF015",
                SelectionColor = Color.Black,
                TitleFontColor = Color.Gray,
                TitleFontFamily = GetResourceString("BoldFont"),
                TitleFontSize = 14
            };

            var okGrid = new Grid();
            okGrid.RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Star } };

            LvMyPaymentListOk = new SfListView
            {
                Margin = new Thickness(0, 10, 0, 0),
                AutoFitMode = AutoFitMode.Height,
                FlowDirection = FlowDirection.RightToLeft,
                IsScrollBarVisible = false,
                ItemSpacing = new Thickness(5),
                LoadMoreOption = LoadMoreOption.AutoOnScroll,
                Orientation = Syncfusion.ListView.XForms.Orientation.Vertical,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            LvMyPaymentListOk.SetBinding(SfListView.IsBusyProperty, "IsBusy");
            LvMyPaymentListOk.SetBinding(SfListView.ItemsSourceProperty, "MyOnlinePaymentCollection");
            LvMyPaymentListOk.SetBinding(SfListView.LoadMoreCommandProperty, "LoadMoreItemsCommand");
            LvMyPaymentListOk.SetBinding(SfListView.LoadMoreCommandParameterProperty, new Binding { Source = LvMyPaymentListOk });
            var okItemTemplate = new OkPaymentItemTemplate { root = this };
            LvMyPaymentListOk.ItemTemplate = new DataTemplate(okItemTemplate.LoadDataTemplate);
            okGrid.Children.Add(LvMyPaymentListOk);

            SklNoDataOk = new StackLayout
            {
                Margin = new Thickness(0, 0, 0, 2),
                IsVisible = false,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            SklNoDataOk.Children.Add(new Image
            {
                Margin = new Thickness(0),
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Source = new FontImageSource
                {
                    FontFamily = GetResourceString("AwasomeSolid"),
                    Glyph = "\uF06A",
                    Color = Color.DarkGray,
                    Size = 40
                }
            });
            SklNoDataOk.Children.Add(new Label
            {
                Margin = new Thickness(10, 2),
                FontFamily = GetResourceString("NormalFont"),
                FontSize = 16,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "پرداخت آنلاین موفق ای ثبت نشده",
                TextColor = Color.DarkGray
            });
            okGrid.Children.Add(SklNoDataOk);

            okTab.Content = okGrid;
            tabView.Items.Add(okTab);

            // Failed payments tab
            var notOkTab = new SfTabItem
            {
                Title = "\u200Cناموفق",
                FontIconFontColor = Color.Gray,
                FontIconFontFamily = GetResourceString("AwasomeRegular"),
                IconFont = "\uF015",
                SelectionColor = Color.Black,
                TitleFontColor = Color.Gray,
                TitleFontFamily = GetResourceString("BoldFont"),
                TitleFontSize = 14
            };

            var notOkGrid = new Grid();
            notOkGrid.RowDefinitions = new RowDefinitionCollection { new RowDefinition { Height = GridLength.Star } };

            LvMyPaymentListNotOk = new SfListView
            {
                Margin = new Thickness(0, 10, 0, 0),
                AutoFitMode = AutoFitMode.Height,
                FlowDirection = FlowDirection.RightToLeft,
                IsScrollBarVisible = false,
                ItemSpacing = new Thickness(5),
                LoadMoreOption = LoadMoreOption.AutoOnScroll,
                Orientation = Syncfusion.ListView.XForms.Orientation.Vertical,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            LvMyPaymentListNotOk.SetBinding(SfListView.IsBusyProperty, "IsBusy");
            LvMyPaymentListNotOk.SetBinding(SfListView.ItemsSourceProperty, "MyOnlinePaymentCollection");
            LvMyPaymentListNotOk.SetBinding(SfListView.LoadMoreCommandProperty, "LoadMoreItemsCommand");
            LvMyPaymentListNotOk.SetBinding(SfListView.LoadMoreCommandParameterProperty, new Binding { Source = LvMyPaymentListNotOk });
            var notOkItemTemplate = new NotOkPaymentItemTemplate { root = this };
            LvMyPaymentListNotOk.ItemTemplate = new DataTemplate(notOkItemTemplate.LoadDataTemplate);
            notOkGrid.Children.Add(LvMyPaymentListNotOk);

            SklNoDataNotOk = new StackLayout
            {
                Margin = new Thickness(0, 0, 0, 2),
                IsVisible = false,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            SklNoDataNotOk.Children.Add(new Image
            {
                Margin = new Thickness(0),
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Source = new FontImageSource
                {
                    FontFamily = GetResourceString("AwasomeSolid"),
                    Glyph = "\uF06A",
                    Color = Color.DarkGray,
                    Size = 40
                }
            });
            SklNoDataNotOk.Children.Add(new Label
            {
                Margin = new Thickness(10, 2),
                FontFamily = GetResourceString("NormalFont"),
                FontSize = 16,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "پرداخت آنلاین ناموفق ای ثبت نشده",
                TextColor = Color.DarkGray
            });
            notOkGrid.Children.Add(SklNoDataNotOk);

            notOkTab.Content = notOkGrid;
            tabView.Items.Add(notOkTab);

            rootGrid.Children.Add(tabView);

            Content = rootGrid;
        }

        /// <summary>
        /// Each value is cast through OnPlatform&lt;string&gt;, so a resource stored as a plain
        /// string throws InvalidCastException.
        /// </summary>
        private string GetResourceString(string key)
        {
            // Page resources take precedence; otherwise the application resources must contain the
            // key, or the indexer throws.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (string)(OnPlatform<string>)value;
            return (string)(OnPlatform<string>)Application.Current.Resources[key];
        }
    }
}
