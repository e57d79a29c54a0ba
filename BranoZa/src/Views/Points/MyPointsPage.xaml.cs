/*
 * Shows the user's points page: the constructor loads three image rotators and binds a new points
 * view model to the list. The buttons open the chat URL in a browser when one is set, pop this
 * page, or push the use-points page modally.
 */
using System;
using BranoZa.Library;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Points
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyPointsPage : ContentPage
    {
        public MyPointsPage()
        {
            InitializeComponent();
            LoadSlider();
            RefreshData();
        }

        private void LoadSlider()
        {
            MyRotator2.LoadImage(StaticSliderId.PointTop);
            // Both middle rotators get half the app width, rounded to an int; for example, a width
            // of 375 gives 187.5, which becomes 188.
            MyRotator3.LoadImage(StaticSliderId.PointMidLeft,Convert.ToInt32((AppUtility.Width/2)));
            MyRotator4.LoadImage(StaticSliderId.PointMidRight, Convert.ToInt32((AppUtility.Width / 2)));
        }

        private void RefreshData()
        {
            var vm = new ViewModels.PointsVm.PointsViewModel();
            // Each call builds a fresh view model and binds it to the list only, not to the whole
            // page.
            LvMyPoints.BindingContext = vm;
        }

        private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            // A null, empty or whitespace chat URL makes the button do nothing.
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl))
            {
                await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void BtnUsePoints_OnClicked(object sender, EventArgs e)
        {
            // The push is not awaited, so the handler returns before the modal page is shown.
            Navigation.PushModalAsync(new UsePointPage());
        }
    }
}
