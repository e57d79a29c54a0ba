/*
 * Shows one slider image as a banner, and when its link is a product search with JSON data, shows
 * the first two products of that search beneath it. The constructor requests the image at the
 * view's pixel width, then either keeps the product list hidden or parses the search and starts
 * LoadProduct without awaiting it. Taps on the image or on the list log the click and pass the
 * stored link to a SliderLinkManager.
 */
using BranoZa.Library;
using BranoZa.Models;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MySliderWithProduct : ContentView
    {
        private readonly SliderImage _sliderImage;
        private readonly AppLink _appLink;

        public MySliderWithProduct(SliderImage sliderImage)
        {
            _sliderImage = sliderImage;
            InitializeComponent();
            if (sliderImage == null)
                return;
            // Margins are removed and the result is scaled to pixels, e.g. a width of 360 with
            // margins 10 and 10 at density 2 gives 680.
            var width = Convert.ToInt32((AppUtility.Width - Margin.Left - Margin.Right) * AppUtility.Density);
            AutoImageView1.Source = ImageSource.FromUri(new Uri(sliderImage.GetUrlWithReqWidth(width, Convert.ToInt32(Height))));
            SklProductList.IsVisible = false;
            Cardview1.BorderWidth = 0;
            // Returning here leaves _appLink null, so both tap handlers then ignore taps.
            if (sliderImage.AppLink.JsonData == null || sliderImage.AppLink.Part != LinkPart.ProductSearch)
                return;

            _appLink = sliderImage.AppLink;
            Cardview1.BorderWidth = 1;
            SklProductList.IsVisible = true;
            var searchPart = AppUtility.Deserialize<ProductSearch>(sliderImage.AppLink.JsonData);
            LoadProduct(searchPart);
        }

        private async void LoadProduct(ProductSearch productSearch)
        {
            if (productSearch != null)
            {
                // Three results are requested, but only the first two are shown.
                productSearch.Count = 3;
                var result = await App.ServiceManager.SearchProductAsync(productSearch);
                if (result != null)
                {
                    // With zero or one result the whole list is hidden instead of showing a single
                    // product.
                    if (result.Count < 2)
                    {
                        SklProductList.IsVisible = false;
                        return;
                    }

                    // A product with no images gets an empty source.
                    ImgPic1.Source = result[0].ImagesList.FirstOrDefault() ?? "";
                    ImgPic2.Source = result[1].ImagesList.FirstOrDefault() ?? "";
                    Mpp1.ProductPrice = new ProductPrice { Off = result[0].Off, Money = result[0].Money, EndBuild = result[0].EndBuild, EndInventory = result[0].EndInventory, Title = result[0].Title };
                    Mpp2.ProductPrice = new ProductPrice { Off = result[1].Off, Money = result[1].Money, EndBuild = result[1].EndBuild, EndInventory = result[1].EndInventory, Title = result[1].Title };
                }
            }
        }

        private void AutoImageView1_OnTapped(object sender, EventArgs e)
        {
            if (_appLink == null) return;
            var link = new SliderLinkManager(_appLink, Application.Current.MainPage.Navigation);
            // The click is logged with the slider image id before the link is followed.
            link.LogSliderClick(_sliderImage.id);
            link.Interpretation();
        }

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            if (_appLink == null) return;
            var link = new SliderLinkManager(_appLink, Application.Current.MainPage.Navigation);
            link.LogSliderClick(_sliderImage.id);
            link.Interpretation();
        }
    }
}
