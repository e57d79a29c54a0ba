/*
 * Runs a search page with three result modes (orders, shops and news), pulling pages from a
 * web-service interface into two lists, SearchOrdersList and GpsOrdersList, and into a map marker
 * layer. Lifecycle handlers, tab changes, search-box events and the lists' load-more events mostly
 * route through hint methods that fetch a first page, fill a list and markers, and set the page
 * counters that the LazyLoad methods later advance. Order and news counters use -1 to mean no
 * further pages, while shops use the shopIsDone flag instead. GPS-neighbourhood searches are
 * serialized by a static semaphore and cancel the previous run through a token source, so a
 * superseded run leaves the GPS list alone. Spinner, not-found sign and search-bar visibility
 * flags are switched at each step to mirror the loading state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using BranoZa.Interfaces;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.NewsSearch;
using BranoZa.Models.OrderSearch;
using BranoZa.Models.ShopSearch;
using BranoZa.MyControls;
using BranoZa.Resources.Localization;
using Microsoft.AppCenter.Crashes;
using System.Threading;
using System.Threading.Tasks;
using BranoZa.Styles;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Syncfusion.XForms.Cards;
using Syncfusion.XForms.TabView;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BranoZa.Views.Search
{
    public partial class FullSearchPage : ContentPage
    {
        /// <summary>
        /// SearchBox_OnButtonClicked uses this to choose which hint method to run, and OnAppearing
        /// passes whether it equals Shop to Search.
        /// </summary>
        public enum SearchType
        {
            Order,
            Shop,
            News
        }

        /// <summary>
        /// Backing field for MapVisible; assign through the property so the change notification is
        /// raised.
        /// </summary>
        private bool _mapVisible;
        private IWebServices _webServices;
        /// <summary>
        /// Set once in the constructor: 48.5 when GPS is on and the location is accurate, 68.5 when
        /// GPS is on but inaccurate, and 118 when GPS is off.
        /// </summary>
        private double _addresHeight;
        private double _headerHeight;
        private bool _isNextPageLoading;
        /// <summary>
        /// Set to true by WaspOrderHint_Clicked before the shop list is reloaded.
        /// </summary>
        private bool _isWaspClick;
        /// <summary>
        /// Minimum query length for GetOrderHint and GetShopHint to call the service; with a value
        /// of 2, a one-character query such as "a" skips the request.
        /// </summary>
        private readonly int _orderHintThreshold;
        /// <summary>
        /// Filled by the callback passed to SearchPage and read by LoadQuery after the push
        /// returns.
        /// </summary>
        private string _query;
        private bool _rangeChanged;

        /// <summary>
        /// Forces OnAppearing to reload even when Settings.IsOrderClicked is false; OnAppearing
        /// resets it, and the search-icon handlers set it.
        /// </summary>
        public bool Always { get; set; } = false;
        /// <summary>
        /// When true at a reloading OnAppearing, the page waits 500 ms and runs Search again, then
        /// clears the flag.
        /// </summary>
        public bool RefreshMe { get; set; } = false;
        public bool IsRefreshing { get; set; } = false;

        /// <summary>
        /// Picks the neighbourhood field sent with GPS searches from Settings.Range and which city
        /// frame is showing. For example, range 20 with CityTehranFrame visible gives Tehran; range
        /// 40 with CityNoTehranFrame hidden gives Dolati.
        /// </summary>
        public OrderSearchGpsNeighbourhoodField GpsCity
        {
            get
            {
                if (Settings.Range <= 30)
                {
                    return CityTehranFrame.IsVisible ? OrderSearchGpsNeighbourhoodField.Tehran :
                        OrderSearchGpsNeighbourhoodField.Dolati;
                }

                return CityNoTehranFrame.IsVisible ? OrderSearchGpsNeighbourhoodField.NoTehran :
                    OrderSearchGpsNeighbourhoodField.Dolati;
            }
        }

        /// <summary>
        /// Raises OnPropertyChanged on every set so bindings against the page, which is its own
        /// BindingContext, update; OnRefreshing passes the value to Search.
        /// </summary>
        public bool MapVisible
        {
            get => _mapVisible;
            private set
            {
                _mapVisible = value;
                OnPropertyChanged();
            }
        }

        public SearchType CurrentSearchType { get; private set; }

        /// <summary>
        /// Binding to the page itself lets the markup bind directly to page properties such as
        /// MapVisible. The search bar stays hidden until OnAppearing's reload finishes.
        /// </summary>
        public FullSearchPage()
        {
            InitializeComponent();
            BindingContext = this;
            _orderHintThreshold = 2;
            _headerHeight = 44;
            // Picks the address area height from the GPS settings at construction; a later change
            // to those settings does not update it.
            _addresHeight = Settings.IsGpsOn ? (Settings.IsLocationAccurate ? 48.5 : 68.5) : 118;
            IsSearchBarVisible = false;
        }

        /// <summary>
        /// Each read builds a new DataTemplate whose rows bind a cached image and a two-line title
        /// to a SearchShopHintItemDto's Image and Title.
        /// </summary>
        private DataTemplate ShopHintItemTemplate => new DataTemplate(() =>
        {
            var image = new CachedImage
            {
                HeightRequest = 70,
                WidthRequest = 50
            };
            image.SetBinding(CachedImage.SourceProperty, nameof(SearchShopHintItemDto.Image));

            var title = new Label
            {
                MaxLines = 2,
                TextColor = Color.Black
            };
            // A dynamic resource, so the font follows later changes to the "BoldFont" resource.
            title.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");
            title.SetBinding(Label.TextProperty, nameof(SearchShopHintItemDto.Title));

            return new ViewCell
            {
                View = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { image, title }
                }
            };
        });

        /// <summary>
        /// Binds the label to the item itself ("."), so each item's string form becomes the card
        /// text on a light grey card with no shadow.
        /// </summary>
        private static DataTemplate CreateTextCardTemplate()
        {
            return new DataTemplate(() =>
            {
                var text = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                text.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");
                text.SetBinding(Label.TextProperty, ".");

                return new ViewCell
                {
                    View = new SfCardView
                    {
                        Padding = new Thickness(7, 0),
                        BackgroundColor = Color.WhiteSmoke,
                        HasShadow = false,
                        Content = text
                    }
                };
            });
        }

        /// <summary>
        /// Reloads only when an order click or Always asked for it, and clears both flags first so
        /// the next appearance does not repeat the load. It resolves _webServices here, which every
        /// later service call depends on. The order is: reset the order page, fetch order hints,
        /// optionally run a delayed refresh, then show the search bar and open the query page.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (Settings.IsOrderClicked || Always)
            {
                Settings.IsOrderClicked = false;
                Always = false;
                _webServices = DependencyService.Get<IWebServices>();
                Content.Focus();
                CurrentOrderPage = 0;
                await GetOrderHint();
                if (RefreshMe)
                {
                    RefreshMe = false;
                    IsRefreshing = true;
                    await Task.Delay(500);
                    // Passes true when the current mode is Shop; the delay before this call gives
                    // the page time to finish appearing.
                    await Search(CurrentSearchType == SearchType.Shop);
                    IsRefreshing = false;
                }

                IsSearchBarVisible = true;
                LoadQuery();
            }
        }

        /// <summary>
        /// Consumes the back press only when both the order-click and call-from-full flags are set,
        /// clearing them and showing the search bar again; returning false lets normal back
        /// navigation go ahead.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Settings.IsOrderClicked == true && Settings.CallFromFull == true)
            {
                Settings.IsOrderClicked = false;
                Settings.CallFromFull = false;
                IsSearchBarVisible = true;
                Content.Focus();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens SearchPage with a callback that stores the chosen text in _query. If _query is
        /// non-empty once the push finishes, it becomes the search text and MakeList rebuilds the
        /// results.
        /// </summary>
        private async void LoadQuery()
        {
            await Navigation.PushAsync(new SearchPage(g => _query = g));
            if (!string.IsNullOrEmpty(_query))
            {
                SearchBox.Text = _query;
                await MakeList();
            }
        }

        /// <summary>
        /// Stops at once when the order counter is -1. Otherwise it fetches that page, then moves
        /// the counter on: with CurrentPage 2 and Maxpage 3 the next page is 3; with CurrentPage 3
        /// and Maxpage 3 it becomes -1 and later calls return early.
        /// </summary>
        private async Task LazyLoadOrder()
        {
            if (CurrentOrderPage == -1)
            {
                return;
            }

            var list = await _webServices.SearchOrders(SearchBox.Text, CurrentOrderPage);
            if (list.Page.CurrentPage < list.Page.Maxpage)
            {
                CurrentOrderPage = list.Page.CurrentPage + 1;
            }
            else
            {
                CurrentOrderPage = -1;
            }

            var orders = list.data;

            // The GPS request uses the same page number as the order request, so both lists move
            // forward together.
            var gpsData = await _webServices.CheckNewSearchOrders(CurrentLocation.Latitude,
                CurrentLocation.Longitude, GpsCity, SearchBox.Text, list.Page.CurrentPage);
            // GPS results feed GpsOrdersList and OrderMarkerModels, while plain order results only
            // extend MarkerModels.
            MakeGpsList(gpsData.data);

            SearchOrdersList.LoadMore();
            GpsOrdersList.LoadMore();
            MarkerModels.AddRange(orders);
            OrderMarkerModels.AddRange(gpsData.data);

            // Rebuilds the map markers after both marker collections have been extended for this
            // page.
            MakeMarkers();
        }

        /// <summary>
        /// Replaces the order list's source and LoadedItems with this first page and reinitializes
        /// it. Removing the handler before adding it keeps exactly one subscription across repeated
        /// calls, so one scroll does not start several page loads; a single-page result turns lazy
        /// loading off.
        /// </summary>
        private void GetList(SearchOrderListDto orders)
        {
            SearchOrdersList.ItemsSource = orders.data;
            SearchOrdersList.LoadedItems = orders.data;
            SearchOrdersList.Initialize();
            if (orders.Page.Maxpage > 1)
            {
                SearchOrdersList.EnableLazyLoading = true;
                SearchOrdersList.LoadMoreItems -= SearchOrdersList_LoadMoreItems;
                SearchOrdersList.LoadMoreItems += SearchOrdersList_LoadMoreItems;
            }

            else { SearchOrdersList.EnableLazyLoading = false; }
        }

        /// <summary>
        /// Fetches the GPS page at the shared order counter for the current neighbourhood field,
        /// adds it to the GPS list and resets that list's lazy-loading state.
        /// </summary>
        private async Task NextGpsPage()
        {
            var gpsOrders = await _webServices.CheckNewSearchOrders(CurrentLocation.Latitude,
                CurrentLocation.Longitude, GpsCity, SearchBox.Text, CurrentOrderPage);
            MakeGpsList(gpsOrders.data);
            LazyInitGpsList();
        }

        /// <summary>
        /// Lazy loading stays on while CurrentOrderPage is not -1; the remove-then-add keeps one
        /// LoadMoreItems subscription however often this runs.
        /// </summary>
        private void LazyInitGpsList()
        {
            GpsOrdersList.Initialize();
            if (CurrentOrderPage == -1)
            {
                GpsOrdersList.EnableLazyLoading = false;
            }
            else
            {
                GpsOrdersList.EnableLazyLoading = true;
                GpsOrdersList.LoadMoreItems -= GpsOrdersList_LoadMoreItems;
                GpsOrdersList.LoadMoreItems += GpsOrdersList_LoadMoreItems;
            }
        }

        /// <summary>
        /// Fetches the next GPS page with the Dolati field, whatever GpsCity currently returns. It
        /// reads CurrentOrderPage without changing it; only LazyLoadOrder, the hint flow and the
        /// GPS search reset move that counter.
        /// </summary>
        private async Task LazyLoadDoOrders()
        {
            if (CurrentOrderPage == -1)
            {
                return;
            }

            var gpsOrders = await _webServices.CheckNewSearchOrders(CurrentLocation.Latitude,
                CurrentLocation.Longitude, OrderSearchGpsNeighbourhoodField.Dolati, SearchBox.Text, CurrentOrderPage);
            MakeGpsList(gpsOrders.data);
            OrderMarkerModels.AddRange(gpsOrders.data);
            GpsOrdersList.LoadMore();
            MakeMarkers();
        }

        private async Task LazyLoadShop()
        {
            // Shop paging stops once shopIsDone is set; CurrentShopPage itself is advanced
            // from the response.
            if (shopIsDone)
            {
                return;
            }

            // No shop page is requested while the location is unknown, and the counters stay as
            // they are.
            if (CurrentLocation != null)
            {
                var list = await _webServices.SearchShops(SearchBox.Text,
               new SearchLocationDto(CurrentLocation.Latitude, CurrentLocation.Longitude),
               false,
               CurrentShopPage);
                // With currentPage 2 and maxPage 2, CurrentShopPage becomes 3 and shopIsDone
                // becomes true, so the next call returns early.
                CurrentShopPage = list.page.currentPage + 1;
                shopIsDone = list.page.currentPage >= list.page.maxPage;
                LazyLoadSource(list.data);
            }
        }

        /// <summary>
        /// Same -1 end marker as orders. With CurrentPage 1 and Maxpage 1 the counter becomes -1
        /// after this page.
        /// </summary>
        private async Task LazyLoadNews()
        {
            if (CurrentNewsPage == -1)
            {
                return;
            }

            var list = await _webServices.SearchNews(SearchBox.Text, CurrentNewsPage);
            if (list.Page.CurrentPage < list.Page.Maxpage)
            {
                CurrentNewsPage = list.Page.CurrentPage + 1;
            }
            else
            {
                CurrentNewsPage = -1;
            }

            // Hands the page to LazyLoadNewsList, which replaces the list source on the UI thread.
            LazyLoadNewsList(list.Data);
        }

        /// <summary>
        /// Fills each neighbourhood frame with an enabled marker image and a white "select again"
        /// label, wires a tap recognizer on each, and hides the view that was tapped. The guard
        /// returns only when both frames already have children, so repeated calls after setup do
        /// not duplicate content.
        /// </summary>
        private void _initOnClick(View view)
        {
            if (NeighbourTehranFrame.Children.Count != 0 && NoTehranFrame.Children.Count != 0)
                return;

            var image1 = new Image
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = "ic_location_marker_enable"
            };

            var image2 = new Image
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = "ic_location_marker_enable"
            };

            var reselectTehran = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = Settings.FontName,
                Text = AppResources.SelectAgain,
                FontSize = 11,
                TextColor = Color.White
            };
            var reselectNoTehran = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = Settings.FontName,
                Text = AppResources.SelectAgain,
                FontSize = 11,
                TextColor = Color.White
            };

            var gesture1 = new TapGestureRecognizer();
            var gesture2 = new TapGestureRecognizer();
            gesture1.Tapped += InTehran_Tapped;
            gesture2.Tapped += NoTehran_Tapped;

            NeighbourTehranFrame.GestureRecognizers.Add(gesture1);
            NoTehranFrame.GestureRecognizers.Add(gesture2);

            NeighbourTehranFrame.Children.Add(image1);
            NeighbourTehranFrame.Children.Add(reselectTehran);

            NoTehranFrame.Children.Add(image2);
            NoTehranFrame.Children.Add(reselectNoTehran);

            view.IsVisible = false;
        }

        /// <summary>
        /// Switches the Tehran frame's first image to the off marker and replaces everything in the
        /// other frame with a single off marker, which removes its label.
        /// </summary>
        private void InTehran_Tapped(object sender, EventArgs e)
        {
            if (NeighbourTehranFrame.Children.FirstOrDefault() is Image dtImage)
            {
                dtImage.Source = "ic_location_marker_off";
            }

            NoTehranFrame.Children.Clear();
            NoTehranFrame.Children.Add(new Image
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = "ic_location_marker_off"
            });
            // The next GPS page is loaded, and the sign is hidden, on the UI thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await NextGpsPage();
            });
            // Queued after the page load; because the load's lambda yields at its await, the sign
            // is hidden before the GPS page has arrived.
            Device.BeginInvokeOnMainThread(() =>
            {
                GpsSign.IsVisible = false;
            });
        }

        /// <summary>
        /// Mirror of InTehran_Tapped: switches this frame's image to off, replaces the Tehran
        /// frame's content with one off marker, then loads the next GPS page and hides the sign on
        /// the UI thread.
        /// </summary>
        private void NoTehran_Tapped(object sender, EventArgs e)
        {
            if (NoTehranFrame.Children.FirstOrDefault() is Image ntImage)
            {
                ntImage.Source = "ic_location_marker_off";
            }

            NeighbourTehranFrame.Children.Clear();
            NeighbourTehranFrame.Children.Add(new Image
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = "ic_location_marker_off"
            });
            Device.BeginInvokeOnMainThread(async () =>
            {
                await NextGpsPage();
            });
            Device.BeginInvokeOnMainThread(() =>
            {
                GpsSign.IsVisible = false;
            });
        }


        /// <summary>
        /// Width is negative before the first layout pass, so the handler waits for a real size.
        /// Otherwise the not-found image keeps a 110-unit margin (width 400 gives 290), and the
        /// order list shows only while GpsSign is hidden.
        /// </summary>
        private void OrderPage_OnSizeChanged(object sender, EventArgs e)
        {
            if (Width < 0)
            {
                return;
            }

            WasapNotfoundImage.WidthRequest = this.Width - 110;
            WasapNotfoundImage.HorizontalOptions = LayoutOptions.CenterAndExpand;
            if (SearchOrdersList != null && GpsOrdersList != null)
            {
                SearchOrdersList.IsVisible = !GpsSign.IsVisible;
            }
        }

        /// <summary>
        /// Looks for a marker at exactly this position, and if none matches, compares each marker's
        /// position after To4326 to the location's X and Y. The row index is the count of items
        /// before the first one with the same Id: for Ids [5, 8, 9] and a marker for 8, TakeWhile
        /// yields one item, so index 1 is selected.
        /// </summary>
        private void MoveMarkerToList(Location location)
        {
            MarkerLayer.SelectedMarker = MarkerLayer.Markers.FirstOrDefault(g => g.Position == location) ??
                                         MarkerLayer.Markers.FirstOrDefault(g => g.Position.To4326().X == location.X &&
                                                                                 g.Position.To4326().Y ==
                                                                                 location.Y);
            if (MarkerLayer.SelectedMarker != null)
            {
                var currentMark = MarkerLayer.SelectedMarker.Metadata.FirstOrDefault();
                // Order hints live in GpsOrdersList, while shop and news items live in
                // SearchOrdersList, so the metadata type picks the list.
                if (currentMark is OrderSearchHintCatDto model)
                {
                    if (GpsOrdersList != null)
                    {
                        GpsOrdersList.SelectedIndex =
                            GpsOrdersList.ItemsSource.Cast<OrderSearchHintCatDto>().TakeWhile(item => model.Id != item.Id)
                                .Count();
                    }
                }
                else if (currentMark is SearchShopHintItemDto model2)
                {
                    if (SearchOrdersList != null)
                    {
                        SearchOrdersList.SelectedIndex =
                            SearchOrdersList.ItemsSource.Cast<SearchShopHintItemDto>().TakeWhile(item => model2.Id != item.Id)
                                .Count();
                    }
                }
                else if (currentMark is SearchNewsItemsDto model3)
                {
                    if (SearchOrdersList == null)
                    {
                        return;
                    }

                    SearchOrdersList.SelectedIndex =
                        SearchOrdersList.ItemsSource.Cast<SearchNewsItemsDto>().TakeWhile(item => model3.Id != item.Id).Count();
                }
            }
            else
            {
                // No marker was found, so both lists lose their selection (-1).
                if (GpsOrdersList != null)
                {
                    GpsOrdersList.SelectedIndex = -1;
                }

                if (SearchOrdersList != null)
                {
                    SearchOrdersList.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Chooses the loader by comparing the list title with fixed strings; any other title is
        /// treated as news. The returned task is discarded, so the handler returns before the page
        /// arrives.
        /// </summary>
        private void OrderList_LoadMore(object sender, EventArgs e)
        {
            if (SearchOrdersList.Title == "فعالیتهای کاری")
            {
                _ = LazyLoadShop();
            }
            else if (SearchOrdersList.Title == "سفارشها")
            {
                _ = LazyLoadOrder();
            }
            else
            {
                _ = LazyLoadNews();
            }
        }

        /// <summary>
        /// Loads only when the title matches the orders string. The -1 check reads the counter
        /// before the discarded load has changed anything.
        /// </summary>
        private void GpsOrdersList_LoadMore(object sender, EventArgs e)
        {
            if (GpsOrdersList.Title == "سفارشها")
            {
                _ = LazyLoadDoOrders();
            }

            if (CurrentOrderPage is -1)
            {
                GpsOrdersList.EnableLazyLoading = false;
            }
        }

        /// <summary>
        /// Replaces the source wholesale with this page, not an append. Distinct drops repeated
        /// items under the DTO's own equality before LoadMore runs.
        /// </summary>
        private void LazyLoadSource(List<SearchShopHintItemDto> shops)
        {
            // The list is cleared on the UI thread, and the new items are assigned in the same
            // queued call, so the clear always runs first.
            Device.BeginInvokeOnMainThread(() =>
            {
                SearchOrdersList.ItemsSource = SearchOrdersList.LoadedItems = new List<SearchShopHintItemDto>();
                SearchOrdersList.ItemsSource = SearchOrdersList.LoadedItems = shops.Distinct();
                SearchOrdersList?.LoadMore();
            });
        }

        /// <summary>
        /// Returns false when cancelled before starting, when CityNoTehranFrame is null, or when
        /// cancelled after the response; otherwise true. A non-null userLayout is hidden along with
        /// GpsSign while the GPS spinner shows.
        /// </summary>
        private async Task<bool> GetDoOrderHint(View userLayout = null, CancellationToken token = default)
        {
            if (token.IsCancellationRequested)
            {
                return false;
            }

            if (userLayout != null)
            {
                userLayout.IsVisible = GpsSign.IsVisible = false;
                GpsLoading.IsVisible = true;
            }

            try
            {
                if (CityNoTehranFrame == null)
                {
                    return false;
                }

                var list = await _webServices.SearchNewOrder(SearchBox.Text, CurrentLocation.Latitude,
                    CurrentLocation.Longitude, GpsCity);

                // A newer query or the timeout cancelled this run while it waited, so its results
                // are dropped and do not overwrite the newer list.
                if (token.IsCancellationRequested)
                {
                    return false;
                }

                // True only for an empty non-null list; a null response shows no sign and adds no
                // markers.
                if (list?.Count == 0)
                {
                    GpsSign.IsVisible = true;
                }

                MakeGpsList(list);
                if (list != null)
                {
                    OrderMarkerModels.AddRange(list);
                }
            }
            finally
            {
                // The spinner is left on for a cancelled run because the run that replaced it
                // still owns it. This also runs on the early return when the frame is null.
                if (token.IsCancellationRequested is false)
                {
                    GpsLoading.IsVisible = false;
                }
            }

            return true;
        }

        /// <summary>
        /// Shows both spinners and only calls the service when the text has at least
        /// _orderHintThreshold characters. A null response hides the spinners and returns early,
        /// leaving the markers untouched.
        /// </summary>
        private async Task GetOrderHint()
        {
            GpsSign.IsVisible = SearchOrderNotFound.IsVisible = false;
            GpsLoading.IsVisible = OrderNotFoundLoading.IsVisible = true;
            SearchOrderListDto list = null;
            if (!string.IsNullOrEmpty(SearchBox.Text) && SearchBox.Text.Length >= _orderHintThreshold)
            {
                list = await _webServices.SearchOrders(SearchBox.Text, CurrentOrderPage);

                if (list == null)
                {
                    GpsLoading.IsVisible = OrderNotFoundLoading.IsVisible = false;
                    return;
                }

                switch (list.data.Count)
                {
                    case 0:
                        GpsSign.IsVisible = true;
                        break;
                    default:
                        GetList(list);
                        break;
                }
            }

            // The markers are cleared even when the text was too short; list then stays null, so
            // the map ends up with no order markers.
            OrderMarkerModels.Clear();
            if (list?.data is { Count: not 0 })
            {
                OrderMarkerModels.AddRange(list.data);
            }

            MakeMarkers();

            GpsLoading.IsVisible = OrderNotFoundLoading.IsVisible = false;
            // Lazy loading is turned off at the end, unless GetList has just set it for this
            // result.
            SearchOrderNotFound.IsVisible = false;
            SearchOrdersList.EnableLazyLoading = list?.data is { Count: not 0 } && SearchOrdersList.EnableLazyLoading;
        }

        /// <summary>
        /// Hides the not-found sign, the GPS sign and the GPS spinner, shows the order spinner,
        /// then runs the cancellable GPS search.
        /// </summary>
        private async Task GpsOrderHint()
        {
            SearchOrderNotFound.IsVisible = GpsSign.IsVisible = GpsLoading.IsVisible = false;
            OrderNotFoundLoading.IsVisible = true;
            await LoadGpsOrderHintNoTimerInternal();
        }

        /// <summary>
        /// Resets shopIsDone to true and the page to 1 before the request, so LazyLoadShop stays
        /// idle unless the result has more pages. Returns false only on a null response; short text
        /// returns true without a request.
        /// </summary>
        private async Task<bool> GetShopHint()
        {
            SearchOrderNotFound.IsVisible = false;
            SearchOrderLoading.IsVisible = true;
            shopIsDone = true;
            CurrentShopPage = 1;
            if (!string.IsNullOrEmpty(SearchBox.Text) && SearchBox.Text.Length >= _orderHintThreshold)
            {
                var listFilledData = await _webServices.SearchShops(SearchBox.Text,
                    new SearchLocationDto(CurrentLocation), /*ismap=*/true);

                if (listFilledData is null)
                {
                    SearchOrderLoading.IsVisible = SearchOrderNotFound.IsVisible = false;
                    return false;
                }

                // Branches on the row count from the page info rather than on the data count.
                switch (listFilledData.page.rows)
                {
                    case 0:
                        SearchOrderNotFound.IsVisible = true;
                        break;
                    default:
                        SearchOrdersList.ItemsSource = SearchOrdersList.LoadedItems = listFilledData.data;
                        // Assigns shopIsDone and enables lazy loading with its inverse: with
                        // currentPage 1 and maxPage 4, shopIsDone is false, lazy loading turns on
                        // and CurrentShopPage becomes 2.
                        SearchOrdersList.EnableLazyLoading = !(shopIsDone = listFilledData.page.currentPage >= listFilledData.page.maxPage);
                        SearchOrdersList.Initialize();
                        CurrentShopPage = listFilledData.page.currentPage + 1;
                        break;
                }

                // Called for any non-null response, including zero rows.
                GetLocations();

                SearchOrderLoading.IsVisible = false;
                return true;
            }

            SearchOrderLoading.IsVisible = false;
            return true;
        }

        /// <summary>
        /// Fetches shop page 1 without the map flag and does not touch CurrentShopPage or
        /// shopIsDone. The finally block resets _isDataLoading on a null response or a thrown
        /// exception as well.
        /// </summary>
        private async Task GetShopHintNoTimer()
        {
            if (!string.IsNullOrEmpty(SearchBox.Text))
            {
                _isDataLoading = true;
                try
                {
                    var list = await _webServices.SearchShops(SearchBox.Text, new SearchLocationDto(CurrentLocation),
                        /*ismap=*/ false, /*page=*/ 1);

                    if (list is null)
                    {
                        return;
                    }

                    LazyLoadSource(list.data);
                }
                finally
                {
                    _isDataLoading = false;
                }
            }
        }


        /// <summary>
        /// Shows the full category text in the map search box and the category's query in the
        /// search box, then runs the loader for Settings.CategorySearch: "orders" or "address" for
        /// orders, "w" for shops, anything else for news. MakeList runs afterwards in every case.
        /// </summary>
        private async void SearchBox_OnCategoryClicked(object sender, FullCategoryClickedEventArg e)
        {
            MapContent.SearchBoxText = e.FullCategoryText;
            SearchBox.Text = e.SearchBoxText;


            if (Settings.CategorySearch == "orders" || Settings.CategorySearch == "address")
            {
                await GetOrderHint();
            }
            else if (Settings.CategorySearch == "w")
            {
                await GetShopHintNoTimer();
            }
            else
            {
                await GetNewsHintNoTimer();
            }

            await MakeList();
        }

        /// <summary>
        /// Fetches the first news page and sets CurrentNewsPage with the same -1 rule as
        /// LazyLoadNews. Unlike GetList, it leaves LoadedItems unchanged, and it sets the not-found
        /// sign from the item count.
        /// </summary>
        private async Task GetNewsHintNoTimer()
        {
            if (!string.IsNullOrEmpty(SearchBox.Text))
            {
                var list = await _webServices.SearchNews(SearchBox.Text);

                if (list == null)
                {
                    return;
                }

                if (list.Page.CurrentPage < list.Page.Maxpage)
                {
                    CurrentNewsPage = list.Page.CurrentPage + 1;
                }
                else
                {
                    CurrentNewsPage = -1;
                }

                SearchOrdersList.ItemsSource = list.Data;
                SearchOrdersList.Initialize();
                if (list.Page.Maxpage > 1)
                {
                    SearchOrdersList.EnableLazyLoading = true;
                    SearchOrdersList.LoadMoreItems -= SearchOrdersList_LoadMoreItems;
                    SearchOrdersList.LoadMoreItems += SearchOrdersList_LoadMoreItems;
                }

                else { SearchOrdersList.EnableLazyLoading = false; }

                if (list.Data.Count == 0)
                {
                    SearchOrderNotFound.IsVisible = true;
                }
                else
                {
                    SearchOrderNotFound.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Replaces the source with only the new page, then calls LoadMore on the UI thread.
        /// </summary>
        private void LazyLoadNewsList(List<SearchNewsItemsDto> items)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                SearchOrdersList.ItemsSource = items;
                SearchOrdersList.LoadMore();
            });
        }

        /// <summary>
        /// Sends the request message without awaiting it, so the confirmation alert appears
        /// whatever the send's outcome.
        /// </summary>
        private async void NotFound_Tapped(object sender, EventArgs e)
        {
            if (MapContent != null) MapContent.SearchBoxText = "درخواست جذب واسط";
            _ = _webServices.SendAbsorbingMessage(SearchBox.Text);
            const string message = "درخواست شما جهت اضافه شدن واسطه مورد نظر ثبت گردید.";
            await Messages.SimpleAlertAsync(string.Empty, message, AppResources.OK);
        }

        /// <summary>
        /// Uses the same category-to-tab mapping as the category click: "orders" or "address" gives
        /// 0, "w" gives 1, and anything else gives 2.
        /// </summary>
        private async void OrderPage_OnLoaded(object sender, EventArgs e)
        {
            await OrderTabView.SelectTab(Settings.CategorySearch == "orders" || Settings.CategorySearch == "address" ? 0 : Settings.CategorySearch == "w" ? 1 : 2);
        }

        /// <summary>
        /// While the search bar is hidden, the first selection change only shows it and loads
        /// nothing. For each tab, a visible not-found sign sends the event to the search-icon
        /// handler instead of loading.
        /// </summary>
        private async void OrderTabView_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            if (IsSearchBarVisible == false)
            {
                IsSearchBarVisible = true;
                return;
            }

            _orderAnimationCts = new CancellationTokenSource();

            switch (e.SelectedTabIndex)
            {
                case 0:
                    if (SearchOrderNotFound.IsVisible == true)
                        SearchBox.SearchIconClicked.Invoke(sender, e);
                    else
                    {
                        Settings.CategorySearch = "orders";
                        // Tab 0 records "orders" as the category, so CopyToClipboard and a later
                        // OnLoaded treat the page as in order mode.
                        Ststt.Title = "فعالیت ها";
                        await OrderHeaderTabAnimate(50);
                        if (search_for_shops.IsVisible == true)
                        {
                            search_for_news.IsVisible = false;
                            if (SearchBox.Text == null)
                            {
                                await GetShopHintNoTimer();
                            }
                        }
                        await GetOrderHint();
                        await MakeList();
                    }
                    break;
                case 1:
                    if (SearchOrderNotFound.IsVisible == true)
                        SearchBox.SearchIconClicked.Invoke(sender, e);
                    else
                    {
                        // Tab 1 records "w", and the animation index 2 is the one
                        // OrderHeaderTabAnimate uses to show the shop panel.
                        Settings.CategorySearch = "w";
                        Ststt.Title = "فعالیت ها";
                        await OrderHeaderTabAnimate(2);
                        if (search_for_shops.IsVisible == false)
                        {
                            search_for_shops.IsVisible = true;
                        }
                        await GetShopHintNoTimer();
                        await MakeList();
                    }
                    break;
                case 2:
                    if (SearchOrderNotFound.IsVisible == true)
                        SearchBox.SearchIconClicked.Invoke(sender, e);
                    else
                    {
                        // Tab 2 leaves Settings.CategorySearch unchanged, and GetNewsHint is not
                        // awaited, so the handler finishes before the news arrives.
                        Ststt.Title = "اخبار ";
                        await OrderHeaderTabAnimate(0);
                        GetNewsHint();
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs the search on the UI thread and passes the current map flag.
        /// </summary>
        private void OnRefreshing(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Search(MapVisible);
            });
        }

        /// <summary>
        /// Does nothing for null text; an empty string still dispatches by ActiveTab (0 for orders,
        /// 1 for shops, otherwise news), and the hint methods then skip short text themselves.
        /// </summary>
        private async Task Search(bool Ismap)
        {
            if (SearchBox.Text != null)
            {
                if (ActiveTab == 0)
                    await GetOrderHint();
                else if (ActiveTab == 1)
                {
                    await GetShopHint();
                }
                else
                    GetNewsHint();
            }
        }

        /// <summary>
        /// The two checks are independent, so both can fire for one call when the button query is
        /// the GPS search and the text is non-empty.
        /// </summary>
        private void GetNewsHint()
        {
            if (ButtonQuery == AppResources.GpsSearch)
            {
                GetNewsList();
            }

            if (!string.IsNullOrEmpty(SearchBox.Text))
            {
                GetNewsList();
            }
        }

        /// <summary>
        /// Shows the given news items and rewires the load-more handler once, without changing the
        /// lazy-loading flag or the page counter.
        /// </summary>
        private void GetNewsList(List<SearchNewsItemsDto> newses)
        {
            if (MapContent != null) MapContent.SearchBoxText = SearchBox.Text;
            SearchOrdersList.ItemsSource = newses;
            SearchOrdersList.Initialize();
            SearchOrdersList.LoadMoreItems -= SearchOrdersList_LoadMoreItems;
            SearchOrdersList.LoadMoreItems += SearchOrdersList_LoadMoreItems;
        }

        /// <summary>
        /// Unlike GetNewsHintNoTimer, this sets CurrentNewsPage to the next page without comparing
        /// it to Maxpage, so the -1 end marker is left for LazyLoadNews to set.
        /// </summary>
        private async void GetNewsList()
        {
            if (MapContent != null) MapContent.SearchBoxText = SearchBox.Text;
            var newsResultDto = await _webServices.SearchNews(SearchBox.Text);
            if (newsResultDto == null)
            {
                return;
            }

            switch (newsResultDto.Data.Count)
            {
                case 0:
                    SearchOrderNotFound.IsVisible = true;
                    break;
                default:
                    SearchOrdersList.ItemsSource = newsResultDto.Data;
                    CurrentNewsPage = newsResultDto.Page.CurrentPage + 1;
                    break;
            }
        }

        /// <summary>
        /// Chooses the loader by the selected tab index (2 for news, 0 for orders, otherwise
        /// shops), where OrderList_LoadMore goes by the list title.
        /// </summary>
        private void SearchOrdersList_LoadMoreItems(object sender, EventArgs e)
        {
            if (OrderTabView.SelectedTabIndex is 2)
            {
                _ = LazyLoadNews();
            }
            else if (OrderTabView.SelectedTabIndex is 0)
            {
                _ = LazyLoadOrder();
            }
            else
            {
                _ = LazyLoadShop();
            }
        }

        /// <summary>
        /// Turns off GPS lazy loading once the order counter reaches -1; otherwise it loads the
        /// next Dolati page.
        /// </summary>
        private void GpsOrdersList_LoadMoreItems(object sender, EventArgs e)
        {
            if (CurrentOrderPage is -1)
            {
                GpsOrdersList.EnableLazyLoading = false;
            }
            else
            {
                _ = LazyLoadDoOrders();
            }
        }

        /// <summary>
        /// When the button query is the map resource, it pushes HomePage without awaiting.
        /// Otherwise it sets Always so the next appearance reloads, offers the clipboard, and waits
        /// on the clipboard task's Result to copy its text into the search box.
        /// </summary>
        private void SearchBox_OnSearchIconClicked(object sender, EventArgs e)
        {
            if (ButtonQuery == AppResources.Map)
            {
                Navigation.PushAsync(new HomePage());
            }
            else
            {
                Always = true;
                CopyToClipboard();

                SearchBox.Text = Clipboard.GetTextAsync().Result;
                SearchOrderList.IsVisible = false;
            }
        }
        /// <summary>
        /// Replaced for each GPS search; cancelling the old one is how a newer query stops an
        /// earlier GetDoOrderHint.
        /// </summary>
        private CancellationTokenSource GpsTokenCancellationTokenSource { get; set; }
        /// <summary>
        /// Replaced on each search-button press; MakeList checks it before running.
        /// </summary>
        private CancellationTokenSource NoGpsTokenCancellationTokenSource { get; set; }
        /// <summary>
        /// Static with a count of 1, so GPS searches run one at a time across every instance of
        /// this page.
        /// </summary>
        private static readonly SemaphoreSlim GpsSearchLock = new(1, 1);
        private static readonly SemaphoreSlim OrderSearchLock = new(1, 1);

        /// <summary>
        /// Presses queue on OrderSearchLock and run in turn. Each cancels the previous NoGps source
        /// before making a new one, and the finally releases the lock even when a step throws, so
        /// later presses are not blocked.
        /// </summary>
        private async void SearchBox_OnSearchButtonPressed(object sender, EventArgs e)
        {
            SearchBox.SearchIconHasClicked(sender, e);

            await OrderSearchLock.WaitAsync();
            try
            {
                NoGpsTokenCancellationTokenSource?.Cancel();
                NoGpsTokenCancellationTokenSource = new();

                await OrderHeaderTabAnimate(50);


                await GetOrderHint();
                if (NoGpsTokenCancellationTokenSource.IsCancellationRequested is false)
                {
                    await MakeList();
                }
            }
            finally
            {
                OrderSearchLock.Release();
            }
        }

        /// <summary>
        /// Dispatches on CurrentSearchType rather than the selected tab, then resets the header
        /// with index 0 and rebuilds the list.
        /// </summary>
        private async void SearchBox_OnButtonClicked(object sender, EventArgs e)
        {
            if (CurrentSearchType == SearchType.Shop)
            {
                await GetShopHint();
            }
            else if (CurrentSearchType == SearchType.Order)
            {
                await GetOrderHint();
            }
            else
            {
                GetNewsHint();
            }

            await OrderHeaderTabAnimate(0);
            await MakeList();
        }

        private void OrderPage_OnDisappearing(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marks the click, reloads shop page 1, selects the first hint tab and hides the not-found
        /// image.
        /// </summary>
        private async void WaspOrderHint_Clicked()
        {
            _isWaspClick = true;
            await GetShopHintNoTimer();
            WaspHintTab.SelectedIndex = 0;
            WaspNotfoundImage.IsVisible = false;
        }

        /// <summary>
        /// Asks the location permission status, then updates both prompts on the UI thread:
        /// Disabled shows both, Granted shows InActiveGps and hides PermissionSupport, and Denied
        /// or Unknown hides InActiveGps and shows PermissionSupport. The location check runs
        /// afterwards whatever the status.
        /// </summary>
        private async void InActiveGps_Clicked(object sender, EventArgs e)
        {
            var gpsStatus = await _service.Statussecond();
            Device.BeginInvokeOnMainThread(() =>
            {
                InActiveGps.IsVisible = gpsStatus is not (PermissionStatus.Denied or PermissionStatus.Unknown);
                PermissionSupport.IsVisible = gpsStatus is PermissionStatus.Disabled
                    or PermissionStatus.Denied or PermissionStatus.Unknown;
            });

            await RunCheckCurrentLocation();
        }

        /// <summary>
        /// Same clipboard flow as the main search icon but for GpsSearchBox; it also hides the
        /// header and the search bar and shows the order list only while the GPS box is hidden.
        /// </summary>
        private void GpsSearchBox_OnSearchIconClicked(object sender, EventArgs e)
        {
            Always = true;

            CopyToClipboard();

            GpsSearchBox.Text = Clipboard.GetTextAsync().Result;
            ListHeaderLayout.IsVisible = IsSearchBarVisible = false;
            SearchOrderList.IsVisible = !GpsSearchBox.IsVisible;
        }

        private void GpsSearchBox_OnSearchButtonPressed(object sender, EventArgs e)
        {
            // Queues the GPS search on the UI thread so its view updates run there.
            Device.BeginInvokeOnMainThread(async () => await LoadGpsOrderHintNoTimerInternal());
        }

        /// <summary>
        /// Cancels any earlier run before making the new source, so that run drops its results at
        /// its next token check. With empty text nothing else happens. Otherwise it resets the
        /// order page to 0, which keeps GPS lazy loading enabled afterwards.
        /// </summary>
        private async Task LoadGpsOrderHintNoTimerInternal()
        {
            if (review is false)
            {
                return;
            }

            GpsTokenCancellationTokenSource?.Cancel();
            GpsTokenCancellationTokenSource = new CancellationTokenSource();
            var token = GpsTokenCancellationTokenSource.Token.CreatePerRunToken();

            if (!string.IsNullOrEmpty(SearchBox.Text))
            {
                CurrentOrderPage = 0;

                // 2 * 60 * 1000 is 120000 ms, two minutes; the linked token cancels on that
                // timeout or when a newer run cancels the page's source.
                CancellationTokenSource cts = new(2 * 60 * 1000);
                var linked = CancellationTokenSource.CreateLinkedTokenSource(cts.Token, token);
                token = linked.Token;
                var lockTaken = false;
                try
                {
                    // Cancellation while still waiting throws before lockTaken is set, so the
                    // finally releases only a lock this run actually holds.
                    await GpsSearchLock.WaitAsync(token);
                    lockTaken = true;
                    await GetDoOrderHint(MapPage, token);
                }
                catch (OperationCanceledException)
                {
                    Debug.WriteLine("five min passed or other query performed");
                }
                finally
                {
                    if (lockTaken)
                    {
                        GpsSearchLock.Release();
                    }
                }

                // A run cancelled by timeout or by a newer query returns here without touching the
                // GPS list or the markers.
                if (token.IsCancellationRequested)
                {
                    Debug.WriteLine("five minute passed or other query performed");
                    return;
                }

                LazyInitGpsList();
                MakeMarkers();
            }
        }

        /// <summary>
        /// Copies the search text into the map box and hides the GPS spinner.
        /// </summary>
        private void OnGpsCanceled(object sender, EventArgs e)
        {
            MapContent.SearchBoxText = SearchBox.Text;
            GpsLoading.IsVisible = false;
        }

        /// <summary>
        /// Selects the marker whose first metadata item is an order hint with the same Id and moves
        /// the map to it; a selection with no matching marker clears the map selection.
        /// </summary>
        private void GpsOrdersList_OnSelected(object sender, Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs e)
        {
            if (e.AddedItems?.FirstOrDefault() is OrderSearchHintCatDto model && MarkerLayer.Markers.FirstOrDefault(x => x.Metadata.FirstOrDefault() is OrderSearchHintCatDto dto && dto.Id == model.Id) is
                { } val)
            {
                MarkerLayer.SelectedMarker = val;
                MoveMarker2(val);
            }
            else
            {
                MarkerLayer.SelectedMarker = null;
            }
        }

        /// <summary>
        /// A shop item with no matching marker falls through to the default case and clears the
        /// selection, while a news item with no match leaves the current marker selected.
        /// </summary>
        private void SearchOrdersList_OnSelected(object sender, Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs e)
        {
            switch (e.AddedItems?.FirstOrDefault())
            {
                case SearchShopHintItemDto model when
                    MarkerLayer.Markers.FirstOrDefault(x => x.Metadata.FirstOrDefault() is SearchShopHintItemDto dto &&
                                                            dto.Id == model.Id) is { } val:
                    MarkerLayer.SelectedMarker = val;
                    MoveMarker2(val);
                    break;
                case SearchNewsItemsDto model:
                    {
                        if (MarkerLayer.Markers.FirstOrDefault(x => x.Metadata.FirstOrDefault() is SearchNewsItemsDto dto &&
                                                                    dto.Id == model.Id) is { } val2)
                        {
                            MarkerLayer.SelectedMarker = val2;
                            MoveMarker2(val2);
                        }

                        break;
                    }
                default:
                    MarkerLayer.SelectedMarker = null;
                    break;
            }
        }

        /// <summary>
        /// An expanded item hides the search bar; collapsing shows it again and clears the list
        /// selection. List visibility then follows GpsSign either way.
        /// </summary>
        private void OrderListView_ExpandChanged(object sender, Syncfusion.XForms.TabView.TabItemExpandChangedEventArgs e)
        {
            if (e.Value.IsExpanded)
            {
                IsSearchBarVisible = false;
            }

            if (e.Value.IsExpanded is false)
            {
                IsSearchBarVisible = true;
                SearchOrdersList.SelectedIndex = -1;
            }

            SearchOrdersList.IsVisible = !GpsSign.IsVisible;
        }

        /// <summary>
        /// Drops the GPS list's source and clears the animation collections when the page is
        /// unloaded.
        /// </summary>
        private void OrderPage_OnUnloaded(object sender, EventArgs e)
        {
            GpsOrdersList.ItemsSource = null;
            SearchTabsAnimations.Clear();
            GpsCardAnimation.Clear();
            NoGpsCardAnimation.Clear();
        }

        /// <summary>
        /// Hides the GPS prompt, wasp tab, permission prompt, search bar and not-found sign. The
        /// news panel shows only for index 0 and the shop panel only for index 2, so index 50 hides
        /// both. The animation runs, then the clipboard is checked.
        /// </summary>
        private async Task OrderHeaderTabAnimate(int tabIndex)
        {
            InActiveGps.IsVisible = WaspHintTab.IsVisible = PermissionSupport.IsVisible = IsSearchBarVisible = false;
            SearchOrderNotFound.IsVisible = false;
            if (search_for_news != null) search_for_news.IsVisible = tabIndex == 0;
            if (search_for_shops != null) search_for_shops.IsVisible = tabIndex == 2;
            await OrderTabAnimation(tabIndex);
            CopyToClipboard();
        }

        /// <summary>
        /// Declared async void, so callers continue before the clipboard has been read. With a null
        /// or empty search text it returns when the clipboard text is null or carries no version
        /// Id; with other text it goes on. The paste offer appears only in the "orders", "w" or
        /// "address" category and on tab 0 or 1.
        /// </summary>
        private async void CopyToClipboard()
        {
            if (Clipboard.HasText)
            {
                var copyText = await Clipboard.GetTextAsync();
                switch (SearchBox.Text)
                {
                    case null when copyText == null:
                    case "" when copyText == null:
                    case null when HasNoVersionId(copyText):
                    case "" when HasNoVersionId(copyText):
                        return;
                }
                if (Settings.CategorySearch != "orders" && Settings.CategorySearch != "w" && Settings.CategorySearch != "address")
                {
                    return;
                }
                if (OrderTabView.SelectedTabIndex == 0 || OrderTabView.SelectedTabIndex == 1)
                {
                    SearchBox.SearchBoxFillCopyText = copyText;
                    SearchBox.IsVisiblePaker();
                }
            }
        }

        /// <summary>
        /// True when the text deserializes to null or to a Version whose Id is null, or when
        /// parsing throws a JsonException; for example, plain text such as "hello" fails to parse
        /// and returns true.
        /// </summary>
        private static bool HasNoVersionId(string text)
        {
            try
            {
                return JsonConvert.DeserializeObject<Version>(text)?.Id == null;
            }
            catch (JsonException)
            {
                return true;
            }
        }

        /// <summary>
        /// All three tabs do the same thing: a visible list gets LoadedItems back, while a hidden
        /// list has LoadedItems reset to an empty shop list, which becomes its source. Other
        /// indices leave the list unchanged.
        /// </summary>
        private void WaspHintTab_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            switch (e.SelectedTabIndex)
            {
                case 0:
                    SearchOrdersList.ItemsSource = SearchOrdersList.IsVisible == true
                        ? SearchOrdersList.LoadedItems
                        : SearchOrdersList.LoadedItems = new List<SearchShopHintItemDto>();
                    break;
                case 1:
                    SearchOrdersList.ItemsSource = SearchOrdersList.IsVisible == true
                    ? SearchOrdersList.LoadedItems
                    : SearchOrdersList.LoadedItems = new List<SearchShopHintItemDto>();
                    break;
                case 2:
                    SearchOrdersList.ItemsSource = SearchOrdersList.IsVisible == true
                    ? SearchOrdersList.LoadedItems
                    : SearchOrdersList.LoadedItems = new List<SearchShopHintItemDto>();
                    break;
            }
        }
    }
}
