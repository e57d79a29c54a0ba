/*
 * Shows one news item fetched by id. The constructor starts an async load that shows a loading
 * indicator, awaits the service call, then fills the labels and web view from the result. The item
 * is kept in a field so the location button can later open the platform's map app at its
 * coordinates.
 */
using System;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.CafeNews;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.News
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsPage
    {
        private CafeNews _cafeNews;
        private readonly MyLoading _loading = new MyLoading();

        public NewsPage(int newsId)
        {
            InitializeComponent();
            // This call is not awaited, so the constructor returns before the news arrives and the
            // page fills in later.
            LoadNewsWithId(newsId);
        }

        private async void LoadNewsWithId(int newsId)
        {
            _loading?.Show();
            _cafeNews = await App.ServiceManager.GetNewsWithIdAsync(new ServicesCall()
            {
                Cat = newsId,
            });
            _loading?.Dismiss();
            // InitNews reads _cafeNews, so it must run after the await has set it.
            InitNews();
        }

        private void InitNews()
        {
            LblNewsTitle.Text = _cafeNews.Title;
            LblPageTitle.Text = "خبر";
            LblDate.Text = _cafeNews.PersianDate.ToPersianString();
            LblWriter.Text = "نویسنده : " + _cafeNews.User?.FName + " " + _cafeNews.User?.LName;
            // The location button is shown only when both coordinates are set.
            if (_cafeNews.Lat != null)
                if (_cafeNews.Long != null)
                    BtnLocation.IsVisible = true;

            var source = new HtmlWebViewSource() {Html = _cafeNews.FullContent};
            WbvNewsContent.Source = source;
        }

        private void BtnMenuClose_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private async void BtnLocation_OnClicked(object sender, EventArgs e)
        {
            // On platforms other than iOS and Android, the click does nothing.
            if (Device.RuntimePlatform == Device.iOS)
            {
                await Launcher.OpenAsync($"http://maps.apple.com/?ll={_cafeNews.Lat.ToString().Replace('/', '.')},{_cafeNews.Long.ToString().Replace('/', '.')}");
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                // The geo URI uses 0,0 with a query, so Android drops a pin at the given
                // coordinates labelled with the title in parentheses.
                await Launcher.OpenAsync($"geo:0,0?q={_cafeNews.Lat.ToString().Replace('/', '.')},{_cafeNews.Long.ToString().Replace('/', '.')}({_cafeNews.Title})");
            }
        }
    }
}
