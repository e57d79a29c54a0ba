/*
 * Shows news search results: the constructor that takes search text copies it into the search box,
 * fills a filter with either a title search or a category, and binds a view model built from that
 * filter to the list. When the view model reports a finished load, the total count is shown as
 * text. Tapping a result opens its news page, and both buttons close this page.
 */
using System;
using BranoZa.Library;
using BranoZa.Models.NewsSearch;
using BranoZa.ViewModels.NewsVm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.ListView.XForms;

namespace BranoZa.Views.News
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsSearchPage
    {
        private readonly AdvancedSearchCafeNewsFilter _advancedSearchCafeNewsFilter = new AdvancedSearchCafeNewsFilter();
        /// <summary>
        /// No view model is created here, so the list gets no binding context.
        /// </summary>
        public NewsSearchPage()
        {
            InitializeComponent();
        }

        public NewsSearchPage(string searchText, int? catId = null)
        {
            InitializeComponent();
            TxtSearch.Text = searchText;
            // With a category, Title is emptied so results are filtered by category alone; catId 5
            // gives Title "" and CatId 5.
            _advancedSearchCafeNewsFilter.Title = catId == null ? searchText : "";
            _advancedSearchCafeNewsFilter.CatId = catId;
            var advancedSearchCafeNewsVm = new AdvancedSearchCafeNewsViewModel(_advancedSearchCafeNewsFilter);
            advancedSearchCafeNewsVm.LoadDataCompleted += AdvancedSearchCafeNewsVm_LoadDataCompleted;
            LvAdvancedSearchCafeNews.BindingContext= advancedSearchCafeNewsVm;
        }

        private void AdvancedSearchCafeNewsVm_LoadDataCompleted(object sender, Models.Paging.PagingResultDto e)
        {
            // N0 groups digits and drops decimals, and the result is then passed through
            // ToPersianString before the fixed label is appended.
            LblResultTotalCount.Text = $"{e.TotalCount:N0}".ToPersianString()+" خبر";
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void BtnClearSearch_OnClicked(object sender, EventArgs e)
        {
            // Clearing the search closes the page exactly as the back button does.
            AppUtility.PopPage(this);
        }

        private void LvAdvancedSearchCafeNews_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Only items of this DTO type open a news page.
            if (e.ItemData is AdvancedSearchCafeNewsDto news)
            {
                Navigation.PushAsync(new NewsPage(news.Id));
            }
        }
    }
}
