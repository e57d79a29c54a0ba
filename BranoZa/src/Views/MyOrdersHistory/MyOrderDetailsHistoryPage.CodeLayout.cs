/*
 * Builds the order-details page in code as a root grid with a fixed 50-unit header row, a 1-unit
 * divider row and a body grid. The body's star row scrolls a stack of cards, and its auto row pins
 * the cost summary and the buy-again button below them. Card labels are stored in fields so other
 * members can change them after construction, and they start with placeholder Persian text. The
 * invoice list takes its items from "FactorDetailsCollection" on the binding context and builds
 * each row with LoadFactorItemTemplate.
 */
using System;
using System.Collections.Generic;
using BranoZa.MyControls;
using Syncfusion.XForms.Cards;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.MyOrdersHistory
{
    public partial class MyOrderDetailsHistoryPage : ContentPage
    {
        private Label LblPaymentType;
        private Label LblPaymentTypeDesc;
        private Label LblSendType;
        private Label LblSendTypeDesc;
        private Label LblDeliveryTitle;
        private Label LblDeliveryTime;
        private Label LblTrackingCode;
        private Label LblReceiverName;
        private Label LblReceiverAddress;
        /// <summary>
        /// Holds the whole points card, so changing this one view affects the coin image and
        /// LblPointDesc together.
        /// </summary>
        private SfCardView CrvHasPoint;
        private Label LblPointDesc;
        private Label LblPakageDesc;
        private Label LblStatusDot;
        private Label LblStatusDesc;
        private Label LblFactorId;
        private Syncfusion.ListView.XForms.SfListView LvFactorList;
        private Label LblFactorDesc;
        private MyProductCostList MyProductCostList;
        private Button BtnBuyAgain;

        /// <summary>
        /// Every field above stays null until this runs, so it must be called before any member
        /// touches them.
        /// </summary>
        private void InitializeComponent()
        {
            var boldFont = (string)(OnPlatform<string>)Application.Current.Resources["BoldFont"];
            var awasomeRegular = (string)(OnPlatform<string>)Application.Current.Resources["AwasomeRegular"];
            var awasomeSolid = (string)(OnPlatform<string>)Application.Current.Resources["AwasomeSolid"];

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


        /// <summary>
        /// One invoice line: the product image (tapping it opens the product), title, price, count,
        /// first chosen item and seller, then a separator.
        /// </summary>
        private object LoadFactorItemTemplate()
        {
            // The placeholder image is shown while the bound Image source loads.
            var image = new FFImageLoading.Forms.CachedImage { Aspect = Aspect.AspectFit, HeightRequest = 100, WidthRequest = 100, LoadingPlaceholder = "noImage.png" };
            image.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "Image");
            // Copies the item's Id onto the image, so the view that raises the tap carries its
            // row's Id.
            image.SetBinding(AutomationIdProperty, "Id");
            var imageTap = new TapGestureRecognizer();
            imageTap.Tapped += Img_OnTapped;
            image.GestureRecognizers.Add(imageTap);

            var price = new Label { FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["BoldFont"], TextColor = Color.Red };
            // The converter runs first and its result fills the format, so the price ends with the
            // currency word.
            price.SetBinding(Label.TextProperty, new Binding("Price", converter: new ValueConverters.ToPersianMoneyConverter(), stringFormat: "{0:N0} تومان"));
            var count = new Label { FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["BoldFont"], HorizontalTextAlignment = TextAlignment.End, TextColor = Color.Black };
            // For example, a Count of 3 becomes "x " followed by the converter's output.
            count.SetBinding(Label.TextProperty, new Binding("Count", converter: new ValueConverters.ToPersianNumberConverter(), stringFormat: "x {0}"));

            var info = new StackLayout { Margin = new Thickness(20, 0, 0, 0), HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand };
            // Each path gets its own label; "Item[0]" shows only the first element of the item's
            // Item collection.
            foreach (var path in new[] { "Title", "Item[0]", "Seller" })
            {
                var label = new Label { FontFamily = (string)(OnPlatform<string>)Application.Current.Resources["NormalFont"] };
                label.SetBinding(Label.TextProperty, path);
                info.Children.Add(label);
            }
            info.Children.Add(price);
            info.Children.Add(count);

            return new ViewCell
            {
                View = new StackLayout
                {
                    Spacing = 0,
                    Children =
                    {
                        new StackLayout { Orientation = StackOrientation.Horizontal, Children = { image, info } },
                        new BoxView { BackgroundColor = Color.LightGray, HeightRequest = 1 }
                    }
                }
            };
        }
    }
}
