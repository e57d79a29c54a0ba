/*
 * Sets up a full-screen search page, tracks which shop hint category the user picks, and builds
 * the row template for the hint list. The constructor loads the XAML, hides navigation bars, sets
 * the ad flags, starts the overlay engine and then requests the hint option data. The selection
 * handler stores the chosen row in HintType for later use. Errors anywhere are reported to App
 * Center and end the overlay.
 */
using Acr.UserDialogs;
using BranoZa.Library.Constants;
using BranoZa.Library.Enums;
using BranoZa.Library.WebserviceHelper;
using BranoZa.Models;
using BranoZa.Models.NewsSearch;
using BranoZa.Models.OrderSearch;
using BranoZa.Models.ShopSearch;
using BranoZa.MyControls;
using BranoZa.Services;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FullSearchPage : ContentPage
    {
        public FullSearchPage()
        {
            // InitializeComponent must run first, because the rest of the page's code relies on
            // the XAML-created controls.
            try
            {
                InitializeComponent();

                // On<Android>() is Android-only configuration, so it is applied only on that
                // platform.
                if (Device.RuntimePlatform == Device.Android)
                {
                    On<Android>().SetHardwareAccelerated(true);
                }

                // Both the NavigationPage bar and the Shell bar are hidden, so neither appears
                // whichever of the two hosts this page.
                NavigationPage.SetHasNavigationBar(this, false);

                Shell.SetNavBarIsVisible(this, false);

                // The page flag is cleared, and AdsId takes the user setting's HideInBelnerixAds
                // value.
                HideInBelnerixAds = false;

                AdsId = AppSettingsManager._userSetting.HideInBelnerixAds;


                // Init runs before ActAv; the null-conditional call skips ActAv when no action is
                // assigned.
                OverlayRenderEngine.Init();
                OverlayRenderEngine.ActAv?.Invoke();

                // The hint data is requested last, after the overlay has started.
                GetHintOptionData();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex); OverlayRenderEngine.OverlayRenderEngineEnd();
            }
        }
        private void lstVHit_SelectionChanged(object sender, Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs e)
        {
            try
            {
                // AddedItems is empty on deselection, and HintType then keeps its previous value.
                if (e.AddedItems.Count > 0)
                {
                    if (lstVHit.SelectedItem != null)
                    {
                       
                        // The as cast gives null for any item that is not a SearchShopHintCatDto,
                        // which then overwrites HintType.
                        HintType = lstVHit.SelectedItem as SearchShopHintCatDto;

                    }
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex); OverlayRenderEngine.OverlayRenderEngineEnd();
            }
        }

        
        private DataTemplate LoadDataTemplate()
        {
            // The factory runs once per created cell. Each row is a search glyph, the bound title
            // and an arrow glyph.
            return new DataTemplate(() =>
            {
                StackLayout ItemLayout = new StackLayout() { Orientation = StackOrientation.Horizontal };

                ViewCell viewCell = new ViewCell()
                {
                    View = ItemLayout
                };
                Label label = new Label();
                label.FontFamily = (OnPlatform<string>)App.Current.Resources["AwasomeRegular"];
                label.FontSize = Device.GetNamedSize(NamedSize.Medium, label);
                label.Text = "\xf002";
                label.VerticalTextAlignment = TextAlignment.Center;
                ItemLayout.Children.Add(label);

                Label lblCat;
                lblCat = new Label
                {
                    FontFamily = (OnPlatform<string>)App.Current.Resources["BoldFont"],
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),

                };
                // Title is resolved against each row's BindingContext, that is, its
                // SearchShopHintCatDto.
                lblCat.SetBinding(Label.TextProperty, nameof(SearchShopHintCatDto.Title));
                lblCat.TextColor = (Xamarin.Forms.Color.Black);
                lblCat.VerticalTextAlignment = TextAlignment.Center;
                ItemLayout.Children.Add(lblCat);

                Label lblArr;
                lblArr = new Label
                {
                    FontFamily = (OnPlatform<string>)App.Current.Resources["AwasomeRegular"],
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                };
                // EndAndExpand pushes the arrow to the row's right edge.
                lblArr.HorizontalOptions = LayoutOptions.EndAndExpand;
                lblArr.Text = "\uE09F";
                lblArr.VerticalTextAlignment = TextAlignment.Center;
                ItemLayout.Children.Add(lblArr);
                return viewCell;
            });
        }
    }
    
}
