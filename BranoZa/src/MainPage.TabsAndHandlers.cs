/*
 * Handles the main page's tab switches and taps. Selecting a tab builds that tab's sliders and
 * list view models, while buttons and list selections send the user to other pages, showing the
 * sign-in page first where an account is needed. The first tab selection of any kind also loads
 * user data and settings once, guarded by _isFirstLoad. Back presses use _maybeExit, which a
 * two-second timer resets, so the app closes only on a second press inside that window. List
 * handlers clear the selection before navigating so the same item can be picked again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.CafeNews;
using BranoZa.ViewModels.NewsVm;
using BranoZa.ViewModels.OrderVm;
using BranoZa.Views;
using BranoZa.Views.Adviser;
using BranoZa.Views.Comment;
using BranoZa.Views.News;
using BranoZa.Views.Order;
using BranoZa.Views.OnlinePayment;
using BranoZa.Views.Profile;
using BranoZa.Views.Shops;
using BranoZa.Views.SingUpIn;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.TabView;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
// ReSharper disable InconsistentNaming
// ReSharper disable RedundantCast

namespace BranoZa
{
    public partial class MainPage
    {
        /// <summary>
        /// The first selection event loads user data and settings, then clears the flag so later
        /// tab switches skip that work.
        /// </summary>
        private void ServiceTabView_OnSelectionChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
            if (_isFirstLoad)
            {
                LoadUserData();
                GetSetting();
                _isFirstLoad = false;
            }

            // The Product and Orders tabs are matched by title against e.Name. Their sliders and
            // view model are rebuilt on every selection, so returning to a tab reloads it.
            if (e.Name == TabItemProduct.Title)
            {
                InitSliderInf();
                InitSlider();
                LoadAmazing();
                LoadProductHeadCat();
            }
            if (e.Name == TabItemOrders.Title)
            {
                InitSliderOrder();
                LvOrderCat2.BindingContext = new OrderHeadCatViewModel();
            }
        }

        private void SfTabViewNew_OnSelectionChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
            // Each news tab gets a fresh view model when selected. Index 0 passes null, and
            // indexes 1 and 2 pass fixed ids. Any other index does nothing.
            if (e.Index == 0)
            {
                LvNewsCat.BindingContext = new CafeNewsCatViewModel(null);
            }
            else if (e.Index == 1)
            {
                LvAccommodationCat.BindingContext = new CafeNewsCatViewModel(1130);
            }
            else if (e.Index == 2)
            {
                LvTourismCat.BindingContext = new CafeNewsCatViewModel(1072);
            }
        }

        private async void BtnMyComments_OnClicked(object sender, EventArgs e)
        {
            // Signed-in users see their own comments, and everyone else gets the sign-in modal
            // instead.
            if (AppUtility.IsUserLogin())
            {
                await Navigation.PushModalAsync(new MyCommentsPage(), true);
            }
            else
            {
                await Navigation.PushModalAsync(new SingInUpPage(), true);
            }
        }

        private async void LblUserFullName_OnTapped(object sender, EventArgs e)
        {
            // Acts only when signed out. Tapping the name of a signed-in user does nothing.
            if (!AppUtility.IsUserLogin())
            {
                 await Navigation.PushModalAsync(new SingInUpPage(), true);
            }   
        }

        private async void BtnOnlinePayment_OnTapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new OnlinePaymentPage(null), true);
        }

        protected override bool OnBackButtonPressed()
        {
            // A press inside the two-second window after the first one ends the process on iOS or
            // Android. On any other platform it only returns true, which keeps the page.
            if (_maybeExit)
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    Process.GetCurrentProcess().Kill();
                }
                else if (Device.RuntimePlatform == Device.Android)
                {
                    Process.GetCurrentProcess().Kill();
                }
                return true;
            }

            // The first press shows a toast and arms the flag. Returning true stops the default
            // back navigation.
            AppUtility.Toast("برای خروج مجدد ضربه بزنید");
            _maybeExit = true;
            // The callback returns false, so the timer fires only once and clears the flag two
            // seconds later.
            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
                _maybeExit = false;
                return false;
            });

            return true;
        }

        private async void LvShopCat_OnSelectionChanged(object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            // Only a ProductCat selection navigates. A selection that has just been cleared has no
            // such item and falls through.
            if (e.CurrentSelection?.FirstOrDefault() is ProductCat item)
            {
                // Clearing the selection lets the same category be tapped again after coming back.
                LvShopCat.SelectedItem = null;
                await Navigation.PushAsync(new ShopListPage(item), true);
            }
        }

        private void LvShop_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
        }

        private void LvShop_OnSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            if (e.AddedItems?.FirstOrDefault() is Shop item)
            {
                // The sender is cast to the list view so its selection can be cleared, which lets
                // the same shop be chosen again. The shop page opens by the shop's id.
                SfListView listView = (SfListView) sender;
                listView.SelectedItem = null;
                Navigation.PushAsync(new ShopPage(item.id), true);
            }
        }

        private async void LvNewsCat_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // All three news lists open the same news page with the tapped item's id. Items of any
            // other type are ignored.
            if (e.ItemData is Models.CafeNews.CafeNews catId)
            {
                await Navigation.PushAsync(new NewsPage(catId.id), true);
            }
        }

        private async void LvAccommodationCat_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (e.ItemData is Models.CafeNews.CafeNews catId)
            {
                await Navigation.PushAsync(new NewsPage(catId.id), true);
            }
        }

        private async void LvTourismCat_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (e.ItemData is Models.CafeNews.CafeNews catId)
            {
                await Navigation.PushAsync(new NewsPage(catId.id), true);
            }
        }

        private void LvAds_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (e.ItemData is SliderImage slider)
            {
                // The manager uses the application's main page navigation rather than this page's.
                // The click is logged by slider id before the link is interpreted and followed.
                SliderLinkManager sliderLinkManager = new SliderLinkManager(slider.AppLink, Application.Current.MainPage.Navigation);
                sliderLinkManager.LogSliderClick(slider.id);
                sliderLinkManager.Interpretation();
            }
        }

        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (!AppUtility.IsUserLogin())
            {
                // ReSharper disable once Xamarin.ModalAppPageModal
                await Navigation.PushModalAsync(new SingInUpPage(),true);
            }
        }

        private async void AdviceImage_OnTapped(object sender, EventArgs e)
        {
            // The tapped view's automation id is read as an int and placed in the address that the
            // browser opens.
            int id = AppUtility.GetAutomationId<int>(sender);

            await AppUtility.Tools.OpenBrowser($"https://portal.example/AdviserGroup/Index/{id}");
        }

        private async void BtnMyAdviser_OnClicked(object sender, EventArgs e)      
        {
            // There are three outcomes. A signed-out user gets sign-in, a signed-in adviser gets
            // the adviser page, and any other user only sees a toast.
            if (AppUtility.IsUserLogin())
            {
                if (AppUtility.MyUser.IsAdviser)
                {
                    await Navigation.PushModalAsync(new MyAdviserPage(), true);
                }
                else
                {
                    AppUtility.Toast("این بخش مخصوص مشاوران نمونه‌گستر می باشد");
                }
            }
            else
            {
                await Navigation.PushModalAsync(new SingInUpPage(), true);
            }
        }

        private async void LvOrderCat2_OnSelectionChanged(object sender, Xamarin.Forms.SelectionChangedEventArgs e)
        {
            // Leaves early unless the first selected item is an OrderCat, which includes the case
            // where the selection was just cleared.
            if (!(e.CurrentSelection?.FirstOrDefault() is OrderCat item))
                return;
            LvOrderCat2.SelectedItem = null;
            await Navigation.PushAsync(new OrderCatPage(item), true);
        }

        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            // The browser opens only when the settings hold a non-blank chat address. Otherwise
            // the tap does nothing.
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl))
            {
                await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
            }
        }

        private void InitSlider()
        {
            // Each rotator loads images for its own fixed slider id, with null passed as the
            // second argument.
            MyRotator4.LoadImage(StaticSliderId.ServiceProductRotational4, null);
            MyRotator1.LoadImage(StaticSliderId.ServiceProductDiscount1, null);
            MyRotator2.LoadImage(StaticSliderId.ServiceProductOccasions2, null);
            MyRotator3.LoadImage(StaticSliderId.ServiceProduct3, null);
            MyRotator5.LoadImage(StaticSliderId.ServiceProductSpSell5, null);
            MyRotator6.LoadImage(StaticSliderId.ServiceProductFixed6, null);
            MyRotator7.LoadImage(StaticSliderId.ServiceProductFixed27, null);
        }

        private void InitSliderOrder()
        {
            MyRotatorOrder1.LoadImage(StaticSliderId.ServiceOrderTop1, null);
            MyRotatorOrder2.LoadImage(StaticSliderId.ServiceOrderTop2, null);
            MyRotatorOrder3.LoadImage(StaticSliderId.ServiceOrderMid1, null);
        }
        
        // ReSharper disable once AsyncConverter.AsyncMethodNamingHighlighting
        private async void InitSliderInf()
        {
            // Fetches up to 10 slides of category 43 while a loading indicator shows. It then
            // replaces the stack's children with one slider-with-product control per slide, each
            // with a 10-unit margin on every side.
            MyLoading loading = new MyLoading();
            ServicesCall getParams = new ServicesCall()
            {
                Cat = 43,
                Count = 10
            };

            loading.Show();
            List<SliderImage> slides = await App.ServiceManager.GetSlidesAsync(getParams);
            loading.Dismiss();

            // A null result returns early and leaves the existing children untouched. An empty
            // list still clears the stack.
            if (slides == null)
            {
                return;
            }

            SklSliderList.Children.Clear();

            List<BranoZa.MyControls.MySliderWithProduct> list = slides.Select((SliderImage sliderImage) => new MyControls.MySliderWithProduct(sliderImage)
            {
                Margin = new Thickness(10, 10, 10, 10),
            }).ToList();

            foreach (BranoZa.MyControls.MySliderWithProduct mySliderWithProduct in list)
            {
                SklSliderList.Children.Add(mySliderWithProduct);
            }
        }
        
        private async void BtnMyAddress_OnClicked(object sender, EventArgs e)
        {
            if (!AppUtility.IsUserLogin())
            {
                await Navigation.PushModalAsync(new SingInUpPage(), true);
            }
            else
            {
                // Signed-in users get their address list in normal page mode.
                await Navigation.PushModalAsync(new MyAddressListPage(AddressListViewMode.NormalPageMode), true);
            }
        }
    }
}
