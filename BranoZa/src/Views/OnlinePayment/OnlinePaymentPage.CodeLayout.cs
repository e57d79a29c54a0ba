/*
 * Builds the online payment page's whole view tree in code: page options, a 50-unit header row
 * whose icon buttons are wired to click handlers, and a body with a background image under a
 * scroll view. The scroll view holds a merchant-search expander, a hidden merchant-details grid,
 * four input entries and a submit button. The fields keep references to controls that other parts
 * of the partial class read or change, so they stay null until InitializeComponent has run.
 */
using System;
using BranoZa.Models;
using BranoZa.MyControls;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Syncfusion.XForms.Expander;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.OnlinePayment
{
    public partial class OnlinePaymentPage : ContentPage
    {
        /// <summary>
        /// Created with IsVisible false, so the merchant details stay hidden until other code shows
        /// the grid.
        /// </summary>
        private Grid GrdShop;
        private CachedImage ImgShop;
        private Label LblTotalAmount, LblShopCode, LblShopName, LblShopAdmin, LblShopTel, LblShopAddress;
        private MyEntryBorderless TxtMab, TxtFullName, TxtTel, TxtDesc;
        /// <summary>
        /// Both buttons are taken from Children[1] of their option layouts, which depends on
        /// CreateSearchOption adding the title, then the button, then the hint.
        /// </summary>
        private ImageButton ImgBtnScanBarcode, ImgBtnSearchCode;

        #region InitializeComponent

        private void InitializeComponent()
        {
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<iOS>(), true);
            BackgroundColor = Color.FromHex("#F6F6F6");
            FlowDirection = FlowDirection.RightToLeft;
            Xamarin.Forms.NavigationPage.SetHasNavigationBar(this, false);

            var rootGrid = new Grid { RowSpacing = 0 };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            // Top bar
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
                Source = CreateIcon("\uF590")
            };
            btnSupportChat.Clicked += BtnSupportChat_OnClicked;
            headerLayout.Children.Add(btnSupportChat);

            var btnOpenMyPaymentList = new ImageButton
            {
                Margin = new Thickness(0),
                Padding = new Thickness(6),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Start,
                Source = CreateIcon("\uF03A")
            };
            btnOpenMyPaymentList.Clicked += BtnOpenMyPaymentList_OnClicked;
            headerLayout.Children.Add(btnOpenMyPaymentList);

            headerLayout.Children.Add(new Label
            {
                FontFamily = GetFontResource("BoldFont"),
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = "پرداخت آنلاین",
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center
            });

            var btnPageBack = new ImageButton
            {
                Padding = new Thickness(6),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.End,
                Source = CreateIcon("×")
            };
            btnPageBack.Clicked += BtnPageBack_OnClicked;
            headerLayout.Children.Add(btnPageBack);

            rootGrid.Children.Add(headerLayout);

            // Body
            var contentGrid = new Grid { Padding = new Thickness(0) };
            Grid.SetRow(contentGrid, 1);

            contentGrid.Children.Add(new Image
            {
                Aspect = Aspect.AspectFill,
                Source = ImageSource.FromUri(new Uri("https://cdn.example/Content/files/app2/khadamat/onlin/backonline.jpg"))
            });

            var scrollView = new ScrollView();
            var mainLayout = new StackLayout();

            // Merchant selection
            var expander = new SfExpander
            {
                Margin = new Thickness(10),
                BackgroundColor = Color.White,
                HeaderBackgroundColor = Color.White,
                HeaderIconPosition = IconPosition.End,
                IsExpanded = true
            };

            var expanderHeader = new Grid();
            expanderHeader.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            var expanderHeaderLayout = new StackLayout { Orientation = StackOrientation.Vertical };
            LblTotalAmount = new Label
            {
                Padding = new Thickness(5, 0),
                FontFamily = GetFontResource("BoldFont"),
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HeightRequest = 30,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "انتخاب پذیرنده",
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center
            };
            expanderHeaderLayout.Children.Add(LblTotalAmount);
            expanderHeaderLayout.Children.Add(new BoxView
            {
                HeightRequest = 1,
                Color = Color.WhiteSmoke
            });
            expanderHeader.Children.Add(expanderHeaderLayout);
            expander.Header = expanderHeader;

            var searchGrid = new Grid();
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            searchGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            searchGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var scanLayout = CreateSearchOption(0, "جستجو با اسکن بارکد",
                "https://cdn.example/Content/files/app2/khadamat/onlin/scan.jpg",
                " دوربین گوشی را روی بارکد مورد نظر نگه دارید.", BtnScanBarcode_OnClicked);
            searchGrid.Children.Add(scanLayout);
            ImgBtnScanBarcode = (ImageButton)scanLayout.Children[1];

            var codeLayout = CreateSearchOption(1, "جستجو با کد پذیرنده",
                "https://cdn.example/Content/files/app2/khadamat/onlin/cod.jpg",
                "کد پذیرنده را وارد کنید.", BtnSearchCode);
            searchGrid.Children.Add(codeLayout);
            ImgBtnSearchCode = (ImageButton)codeLayout.Children[1];

            var nameLayout = CreateSearchOption(2, "جستجو با نام پذیرنده",
                "https://cdn.example/Content/files/app2/khadamat/onlin/name.jpg",
                "پذیرنده مورد نظر را مشخص کنید.", null);
            searchGrid.Children.Add(nameLayout);

            expander.Content = searchGrid;
            mainLayout.Children.Add(expander);

            // Selected merchant
            GrdShop = new Grid
            {
                Padding = new Thickness(20, 0),
                IsVisible = false
            };
            GrdShop.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            GrdShop.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120) });
            GrdShop.RowDefinitions.Add(new RowDefinition { Height = new GridLength(120) });

            ImgShop = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                BackgroundColor = Color.LightGray,
                HeightRequest = 100,
                WidthRequest = 100
            };
            Grid.SetColumn(ImgShop, 1);
            GrdShop.Children.Add(ImgShop);

            var shopInfoLayout = new StackLayout { Spacing = 0 };
            Grid.SetColumn(shopInfoLayout, 0);

            LblShopCode = new Label
            {
                FontFamily = GetFontResource("BoldFont"),
                VerticalTextAlignment = TextAlignment.Center
            };
            shopInfoLayout.Children.Add(LblShopCode);

            LblShopName = new Label
            {
                FontFamily = GetFontResource("BoldFont"),
                VerticalTextAlignment = TextAlignment.Center
            };
            shopInfoLayout.Children.Add(LblShopName);

            LblShopAdmin = new Label
            {
                FontFamily = GetFontResource("BoldFont"),
                VerticalTextAlignment = TextAlignment.Center
            };
            shopInfoLayout.Children.Add(LblShopAdmin);

            LblShopTel = new Label
            {
                FontFamily = GetFontResource("NormalFont"),
                VerticalTextAlignment = TextAlignment.Center
            };
            shopInfoLayout.Children.Add(LblShopTel);

            LblShopAddress = new Label
            {
                FontFamily = GetFontResource("NormalFont"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                MaxLines = 2,
                VerticalTextAlignment = TextAlignment.Center
            };
            shopInfoLayout.Children.Add(LblShopAddress);

            GrdShop.Children.Add(shopInfoLayout);
            mainLayout.Children.Add(GrdShop);

            // Payment form
            TxtMab = CreateEntry(Keyboard.Numeric, "*مبلغ (به ریال)");
            mainLayout.Children.Add(TxtMab);

            TxtFullName = CreateEntry(Keyboard.Text, "*نام و نام خانوادگی");
            mainLayout.Children.Add(TxtFullName);

            TxtTel = CreateEntry(Keyboard.Telephone, "شماره تماس*");
            mainLayout.Children.Add(TxtTel);

            TxtDesc = CreateEntry(Keyboard.Text, "توضیحات");
            mainLayout.Children.Add(TxtDesc);

            var btnSave = new Button
            {
                Margin = new Thickness(0, 10),
                Padding = new Thickness(20, 0),
                BackgroundColor = Color.Black,
                FontFamily = GetFontResource("BoldFont"),
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                HorizontalOptions = LayoutOptions.Center,
                Text = "تایید و پرداخت",
                TextColor = Color.White
            };
            btnSave.Clicked += BtnSave_OnClicked;
            mainLayout.Children.Add(btnSave);

            var whyOnlinePayFrame = new Frame
            {
                Padding = new Thickness(10, 3),
                BackgroundColor = Color.Transparent,
                BorderColor = Color.Black,
                CornerRadius = 30f,
                HorizontalOptions = LayoutOptions.Center
            };
            var btnWhyOnlinePay = new MyClickableLabel
            {
                FontFamily = GetFontResource("BoldFont"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.Center,
                Text = "چرا پرداخت آنلاین؟",
                TextColor = Color.Black
            };
            btnWhyOnlinePay.Clicked += BtnWhyOnlinePay_OnClicked;
            whyOnlinePayFrame.Content = btnWhyOnlinePay;
            mainLayout.Children.Add(whyOnlinePayFrame);

            mainLayout.Children.Add(new CachedImage
            {
                HeightRequest = 200,
                HorizontalOptions = LayoutOptions.Center,
                Source = ImageSource.FromUri(new Uri("https://cdn.example/Content/files/app2/khadamat/onlin/pardakht-online.png")),
                WidthRequest = 200
            });

            scrollView.Content = mainLayout;
            contentGrid.Children.Add(scrollView);
            rootGrid.Children.Add(contentGrid);

            Content = rootGrid;
        }

        private static string GetFontResource(string key)
        {
            // The cast gives null, not an exception, when the stored resource is not a string.
            return Xamarin.Forms.Application.Current.Resources[key] as string;
        }

        private static FontImageSource CreateIcon(string glyph)
        {
            return new FontImageSource
            {
                FontFamily = GetFontResource("AwasomeRegular"),
                Glyph = glyph,
                Color = Color.Black,
                Size = 20
            };
        }

        private static StackLayout CreateSearchOption(int column, string title, string imageUrl, string hint, EventHandler clicked)
        {
            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            // This only sets the attached column; the layout is placed in that column once the
            // caller adds it to a grid.
            Grid.SetColumn(layout, column);

            layout.Children.Add(new Label
            {
                Padding = new Thickness(5, 0),
                FontFamily = GetFontResource("BoldFont"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = title,
                TextColor = Color.Gray,
                VerticalTextAlignment = TextAlignment.Center
            });

            var button = new ImageButton
            {
                HeightRequest = 80,
                HorizontalOptions = LayoutOptions.Center,
                Source = ImageSource.FromUri(new Uri(imageUrl)),
                WidthRequest = 80
            };
            // With a null handler, as for the name option, the button shows but does nothing when
            // tapped.
            if (clicked != null)
                button.Clicked += clicked;
            layout.Children.Add(button);

            layout.Children.Add(new Label
            {
                Padding = new Thickness(5, 0),
                FontFamily = GetFontResource("NormalFont"),
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Center,
                Text = hint,
                VerticalTextAlignment = TextAlignment.Center
            });

            return layout;
        }

        /// <summary>
        /// Text is set to an empty string so a field the user never touches reads as empty rather
        /// than null.
        /// </summary>
        private static MyEntryBorderless CreateEntry(Keyboard keyboard, string placeholder)
        {
            return new MyEntryBorderless
            {
                Margin = new Thickness(20, 5),
                BackgroundColor = Color.FromHex("#F0F0F0"),
                FontFamily = GetFontResource("NormalFont"),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Entry)),
                HeightRequest = 40,
                Keyboard = keyboard,
                Placeholder = placeholder,
                Text = ""
            };
        }

        #endregion
    }
}
