using System;
using System.Collections.Generic;
using BranoZa.BusinessLogic.Helpers;
using BranoZa.MyControls;
using Syncfusion.XForms.Cards;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.MyOrdersHistory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOrderDetailsHistoryPage : ContentPage
    {
        private Label LblPaymentType;
        private Label LblPaymentTypeDesc;
        private Label LblSendType;
        private Label LblSendTypeDesc;
        private Label LblDeliveryTitle;
        private Label LblDeliveryTime;
        /// <summary>
        /// Its Text binds to the whole BindingContext, so copying and tracking use whatever the
        /// page's context renders as.
        /// </summary>
        private Label LblTrackingCode;
        private Label LblReceiverName;
        private Label LblReceiverAddress;
        private SfCardView CrvHasPoint;
        private Label LblPointDesc;
        private Label LblPakageDesc;
        private Label LblStatusDot;
        private Label LblStatusDesc;
        private Label LblFactorId;
        /// <summary>
        /// Its ItemsSource binds to FactorDetailsCollection on the page's BindingContext, and each
        /// row comes from LoadFactorItemTemplate.
        /// </summary>
        private Syncfusion.ListView.XForms.SfListView LvFactorList;
        private Label LblFactorDesc;
        private MyProductCostList MyProductCostList;
        private Button BtnBuyAgain;

        public MyOrderDetailsHistoryPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the whole page in code: a 50-unit header row, a 1-unit divider row, then a body
        /// grid whose scrolling cards take the remaining height above a footer sized to its
        /// content.
        /// </summary>
        private void InitializeComponent()
        {
            var boldFont = (string)Application.Current.Resources["BoldFont"];
            var awasomeRegular = (string)Application.Current.Resources["AwasomeRegular"];
            var awasomeSolid = (string)Application.Current.Resources["AwasomeSolid"];

            Title = "جزئیات سفارش";
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            FlowDirection = FlowDirection.RightToLeft;
            NavigationPage.SetHasNavigationBar(this, false);

            // Header
            var btnSupportChat = new ImageButton
            {
                Margin = new Thickness(0),
                Padding = new Thickness(6),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Start,
                Source = new FontImageSource
                {
                    FontFamily = awasomeRegular,
                    Glyph = "\uF590",
                    Color = Color.Black,
                    Size = 20
                }
            };
            btnSupportChat.Clicked += BtnSupportChat_OnClicked;

            var lblHeaderTitle = new Label
            {
                FontFamily = boldFont,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Text = "سوابق سفارش",
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center
            };

            var btnPageBack = new ImageButton
            {
                Padding = new Thickness(6),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.End,
                Source = new FontImageSource
                {
                    FontFamily = awasomeRegular,
                    Glyph = "×",
                    Color = Color.Black,
                    Size = 20
                }
            };
            btnPageBack.Clicked += BtnPageBack_OnClicked;

            var headerLayout = new StackLayout
            {
                Padding = new Thickness(10, 0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { btnSupportChat, lblHeaderTitle, btnPageBack }
            };

            var headerLine = new BoxView { BackgroundColor = Color.LightGray };
            Grid.SetRow(headerLine, 1);

            // Payment and delivery card
            LblPaymentType = new Label
            {
                Margin = new Thickness(40, 5, 40, 0),
                FontFamily = boldFont,
                Text = "پرداخت آنلاین"
            };

            LblPaymentTypeDesc = new Label
            {
                Margin = new Thickness(40, 0, 40, 5),
                FontFamily = boldFont,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Text = "توضیحات پرداخت آنلاین"
            };

            LblSendType = new Label
            {
                Margin = new Thickness(40, 5, 40, 0),
                FontFamily = boldFont,
                Text = "ارسال عادی"
            };

            LblSendTypeDesc = new Label
            {
                Margin = new Thickness(40, 0, 40, 5),
                FontFamily = boldFont,
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                Text = "توضیحات پرداخت آنلاین"
            };

            LblDeliveryTitle = new Label
            {
                FontFamily = boldFont,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "زمان تحویل"
            };

            LblDeliveryTime = new Label
            {
                FontFamily = boldFont,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "یکشنبه  1/1/1400",
                TextColor = Color.Black
            };

            var paymentLayout = new StackLayout
            {
                Margin = new Thickness(0, 10),
                BackgroundColor = Color.White,
                Spacing = 0,
                Children =
                {
                    new Label
                    {
                        Margin = new Thickness(20, 0, 20, 5),
                        FontFamily = boldFont,
                        Text = "نحوه پرداخت و ارسال",
                        TextColor = Color.Black
                    },
                    new BoxView { BackgroundColor = Color.WhiteSmoke, HeightRequest = 1 },
                    LblPaymentType,
                    LblPaymentTypeDesc,
                    new BoxView { Margin = new Thickness(20, 0), BackgroundColor = Color.WhiteSmoke, HeightRequest = 1 },
                    LblSendType,
                    LblSendTypeDesc,
                    new BoxView { Margin = new Thickness(20, 0), BackgroundColor = Color.WhiteSmoke, HeightRequest = 1 },
                    new StackLayout
                    {
                        Padding = new Thickness(20, 5),
                        Orientation = StackOrientation.Horizontal,
                        Children = { LblDeliveryTitle, LblDeliveryTime }
                    }
                }
            };

            var paymentCard = new SfCardView
            {
                Margin = new Thickness(0, 10),
                CornerRadius = new Thickness(0),
                Content = paymentLayout
            };

            // Tracking code card
            LblTrackingCode = new Label
            {
                FontFamily = boldFont,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.Black
            };
            LblTrackingCode.SetBinding(Label.TextProperty, new Binding("."));
            var trackingCodeTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            trackingCodeTap.Tapped += LblTrackingCode_OnTapped;
            LblTrackingCode.GestureRecognizers.Add(trackingCodeTap);

            var trackingCard = new SfCardView
            {
                Margin = new Thickness(0, 0, 0, 10),
                CornerRadius = new Thickness(0),
                Content = new StackLayout
                {
                    BackgroundColor = Color.White,
                    Children =
                    {
                        new StackLayout
                        {
                            Margin = new Thickness(20, 5),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Orientation = StackOrientation.Horizontal,
                            Children =
                            {
                                new Label
                                {
                                    FontFamily = boldFont,
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    Text = "شماره رهگیری مرسوله"
                                },
                                LblTrackingCode
                            }
                        }
                    }
                }
            };

            // Receiver card
            LblReceiverName = new Label
            {
                FontFamily = boldFont,
                Text = " | ",
                TextColor = Color.Black
            };

            LblReceiverAddress = new Label
            {
                FontFamily = boldFont,
                Text = " ",
                TextColor = Color.Black
            };

            var receiverCard = new SfCardView
            {
                CornerRadius = new Thickness(0),
                Content = new StackLayout
                {
                    Padding = new Thickness(20, 10, 20, 20),
                    BackgroundColor = Color.White,
                    Children =
                    {
                        new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            Children =
                            {
                                new Label { FontFamily = awasomeSolid, Text = "\uF5A0" },
                                new Label { FontFamily = boldFont, Text = "تحویل گیرنده" }
                            }
                        },
                        LblReceiverName,
                        LblReceiverAddress
                    }
                }
            };

            // Points card
            LblPointDesc = new Label
            {
                BackgroundColor = Color.White,
                FontFamily = boldFont,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center
            };

            CrvHasPoint = new SfCardView
            {
                Margin = new Thickness(0, 10, 0, 0),
                CornerRadius = new Thickness(0),
                Content = new StackLayout
                {
                    BackgroundColor = Color.White,
                    Children =
                    {
                        new StackLayout
                        {
                            Margin = new Thickness(20, 5),
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            Orientation = StackOrientation.Horizontal,
                            Children =
                            {
                                new FFImageLoading.Forms.CachedImage
                                {
                                    HeightRequest = 25,
                                    Source = "img_coin",
                                    WidthRequest = 25
                                },
                                LblPointDesc
                            }
                        }
                    }
                }
            };

            // Package card
            LblPakageDesc = new Label
            {
                FontFamily = boldFont,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "مرسوله 1 از 1 (6 کالا)",
                TextColor = Color.Black
            };

            LblStatusDot = new Label
            {
                FontFamily = boldFont,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                Text = "● ",
                TextColor = Color.Blue
            };

            LblStatusDesc = new Label
            {
                FontFamily = boldFont,
                Text = "در حال بسته بندی و ارسال",
                TextColor = Color.Blue
            };

            LblFactorId = new Label
            {
                Margin = new Thickness(20, 0),
                FontFamily = boldFont,
                Text = "شماره مرسوله  CM-21444",
                TextColor = Color.Black
            };

            LvFactorList = new Syncfusion.ListView.XForms.SfListView
            {
                AutoFitMode = Syncfusion.ListView.XForms.AutoFitMode.Height,
                FlowDirection = FlowDirection.RightToLeft,
                HeightRequest = 250,
                IsScrollBarVisible = false,
                ItemSpacing = new Thickness(0),
                Orientation = Syncfusion.ListView.XForms.Orientation.Vertical,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                ItemTemplate = new DataTemplate(LoadFactorItemTemplate)
            };
            LvFactorList.SetBinding(Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, "FactorDetailsCollection");

            var packageCard = new SfCardView
            {
                Margin = new Thickness(0, 10),
                CornerRadius = new Thickness(0),
                Content = new StackLayout
                {
                    Margin = new Thickness(0, 10, 0, 0),
                    BackgroundColor = Color.White,
                    Spacing = 0,
                    Children =
                    {
                        new StackLayout
                        {
                            Margin = new Thickness(20, 0),
                            Orientation = StackOrientation.Horizontal,
                            Children =
                            {
                                LblPakageDesc,
                                new StackLayout
                                {
                                    HorizontalOptions = LayoutOptions.FillAndExpand,
                                    Orientation = StackOrientation.Horizontal,
                                    Spacing = 0,
                                    Children = { LblStatusDot, LblStatusDesc }
                                }
                            }
                        },
                        LblFactorId,
                        new BoxView { BackgroundColor = Color.LightGray, HeightRequest = 1 },
                        LvFactorList
                    }
                }
            };

            // Invoice description card
            var factorDescGrid = new Grid { BackgroundColor = Color.White };
            factorDescGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            factorDescGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            factorDescGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            factorDescGrid.Children.Add(new Label
            {
                FontFamily = boldFont,
                MinimumHeightRequest = 100,
                Text = "توضیحات فاکتور:"
            });

            LblFactorDesc = new Label
            {
                FontFamily = boldFont,
                LineBreakMode = LineBreakMode.WordWrap,
                MinimumHeightRequest = 100,
                Text = "",
                TextColor = Color.Black
            };
            Grid.SetColumn(LblFactorDesc, 1);
            factorDescGrid.Children.Add(LblFactorDesc);

            var factorDescCard = new SfCardView
            {
                Padding = new Thickness(20, 10),
                CornerRadius = new Thickness(0),
                Content = factorDescGrid
            };

            var scrollView = new ScrollView
            {
                Content = new StackLayout
                {
                    Spacing = 0,
                    Children = { paymentCard, trackingCard, receiverCard, CrvHasPoint, packageCard, factorDescCard }
                }
            };

            // Footer
            MyProductCostList = new MyProductCostList();

            BtnBuyAgain = new Button
            {
                BackgroundColor = Color.Black,
                CornerRadius = 0,
                FontFamily = boldFont,
                FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Button)),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = "خرید مجدد این سفارش",
                TextColor = Color.White
            };
            BtnBuyAgain.Clicked += BtnBuyAgain_OnClicked;

            var footerLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                Children = { MyProductCostList, BtnBuyAgain }
            };
            Grid.SetRow(footerLayout, 1);

            var bodyGrid = new Grid();
            Grid.SetRow(bodyGrid, 2);
            bodyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            bodyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            bodyGrid.Children.Add(scrollView);
            bodyGrid.Children.Add(footerLayout);

            var rootGrid = new Grid { RowSpacing = 0 };
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = 50 });
            rootGrid.RowDefinitions.Add(new RowDefinition { Height = 1 });
            rootGrid.RowDefinitions.Add(new RowDefinition());
            rootGrid.Children.Add(headerLayout);
            rootGrid.Children.Add(headerLine);
            rootGrid.Children.Add(bodyGrid);

            Content = rootGrid;
        }


        #region ۴- ButtonEvent Methods

        /// <summary>
        /// Hands the support address to the system launcher, which picks the app that opens it.
        /// </summary>
        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            var telegramCmd = AppHelpers.TelegramAddress;
            await Launcher.OpenAsync(telegramCmd);
        }

        private async void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private void BtnProductDetail_OnClicked(object sender, EventArgs e)
        {
        }

        private void SendStarRating(string prodCatId, string comment,
            decimal rateHardwareSpeed, decimal rateMediaQualityVoice,
            decimal rateMediaQualityImage, decimal rateAntiVirusSpeed,
            decimal rateVirusKillPower, decimal ratePrice,
            decimal rateHardwareSpeedWeight, decimal rateMediaQualityVoiceWeight,
            decimal rateMediaQualityImageWeight, decimal rateAntiVirusSpeedWeight,
            decimal rateVirusKillPowerWeight, decimal ratePriceWeight)
        {
            AppHelpers.RateProduct(prodCatId, comment, rateHardwareSpeed, rateMediaQualityVoice, rateMediaQualityImage,
                rateAntiVirusSpeed, rateVirusKillPower, ratePrice, rateHardwareSpeedWeight,
                rateMediaQualityVoiceWeight, rateMediaQualityImageWeight, rateAntiVirusSpeedWeight,
                rateVirusKillPowerWeight, ratePriceWeight);
        }

        private async void BtnBuyAgain_OnClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Offers track, copy and close; each command is handed the chosen id and acts only on its
        /// own.
        /// </summary>
        private async void LblTrackingCode_OnTapped(object sender, EventArgs e)
        {
            var actions = new List<ActionSheetButton>()
            {
                new ActionSheetButton() { Id = 1, Text = "مشاهده وضعیت مرسوله", Command = ShowInvoiceTrackingCommand },
                new ActionSheetButton() { Id = 2, Text = "کپی کردن", Command = CopyInvoiceTrackingCommand },
                new ActionSheetButton() { Id = 3, Text = "بستن" }
            };

            await AppHelpers.ShowActionSheet(actions, "مرسوله کد پیگیری");
        }

        private void CopyInvoiceTrackingCommand(object idSelected)
        {
            // The id is compared against a string, so a button only matches when the selection
            // arrives as "2".
            if (idSelected != ("2")) return;
            // The copy is not awaited, so the snackbar can show before the clipboard write has
            // finished.
            Clipboard.SetTextAsync(LblTrackingCode.Text);
            SnackbarMaker.ShowSnackbar("کد پیگیری کپی شد", 2000);
        }

        private async void ShowInvoiceTrackingCommand(object idSelected)
        {
            // Same id check as the copy command, here against "1".
            if (idSelected != ("1")) return;
            await Browser.OpenAsync(Helper.GetInvoiceTrackingUrl(LblTrackingCode.Text));
        }

        #endregion
    }
}
